/*
 * Edits one client record, either creating a new one or changing the one passed in through Model.
 * Assigning Model copies its fields into the controls through SetValue and switches the main
 * button to its edit caption. On Load a worker thread fills the client-type and department lists,
 * handing each entry back to the UI thread and selecting the ones whose IDs match the current
 * model. On the main button, btnAdd_Click checks lengths and dates, SetModel copies every control
 * into a fresh ClientInfo, and the result goes to MainHandle as an add or an update before the
 * parent form closes with OK. Key and leave handlers keep phone-style boxes to digits and warn
 * about short entries, and four check boxes gate the optional relative birthdays, which are stored
 * as 0001-01-01 when not given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiectMaketing.Model;
using DiectMaketing.Common;
using System.Threading;
using System.IO;

namespace DiectMaketing.UserControls
{
    public partial class UCInfo : UserControl
    {
        /// <summary>
        /// Each of these four flags is empty until the matching relative's picker raises
        /// ValueChanged, and is reset to empty when its check box is cleared; SetModel only tests
        /// for emptiness, so the yyyy-MM-dd text itself is never read back.
        /// </summary>
        private string _fdate=string.Empty ;
        private string _mdate = string.Empty;
        private string _pdate = string.Empty;
        private string _cdate = string.Empty;
        /// <summary>
        /// Current record: replaced by the Model setter, and on update its ClientID is the one sent
        /// to MainHandle.
        /// </summary>
        ClientInfo _model;
        public UCInfo()
        {
            InitializeComponent();

            // Creates the default empty model and the two delegates that the loader thread started
            // in UCInfo_Load needs.
            Initialize();
        }

        /// <summary>
        /// Hidden from the designer so it neither shows the property nor serializes a ClientInfo
        /// into the designer file.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ClientInfo Model
        {
            set
            {
                // Stored before SetValue runs because SetValue reads everything from _model. If
                // this happens before the lists are filled, the type and department are selected
                // later by ADDClinetType and ADDDepartment as their entries arrive.
                _model=value;
                SetValue();
            }
            get { return _model; }
        }
        /// <summary>
        /// Delegates passed to Control.Invoke so the loader thread adds items on the UI thread that
        /// owns the combo boxes.
        /// </summary>
        ClientTypeEventHandler _addClientType;
        DepartmentKeyinEventHandler _addDtk;
        void Initialize()
        {
            _model = new ClientInfo();
            _addClientType = new ClientTypeEventHandler(ADDClinetType);
            _addDtk = new DepartmentKeyinEventHandler(ADDDepartment);
        }

        private void UCInfo_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the designer does not start the loader thread or touch
            // MainHandle.
            if (this.DesignMode)
                return;
            txtClientName.ImeMode = ImeMode.Hangul;
            // Caps six date pickers at the current moment; later SetValue calls only assign stored
            // dates that fall strictly below this bound.
            dtpBirthday.MaxDate = dtpBodyFat.MaxDate = dtpFatherBirthday.MaxDate = dtpMotherBirthday.MaxDate
                = dtpSpouseBirthday.MaxDate = dtpChildrenBirthday.MaxDate = DateTime.Now;
            // Cleared so the loader's additions start from empty lists, and every selectable entry
            // is one of the loader's objects.
            cbType.Items.Clear();
            cbDepartmentKeyin.Items.Clear();
         
            // List contents are read from MainHandle on a separate thread; each entry is then
            // handed back to this control through Invoke.
            Thread threadInitializeData =  new Thread (new ThreadStart(GetTypeAndDepartmentKeyin));
            threadInitializeData.Start();
        }       
    

        /// <summary>
        /// Runs on the worker thread. It walks ClientTypes and then DepartmentKeyin, and for every
        /// value makes a blocking Invoke so the add runs on the UI thread. Dictionary keys are
        /// ignored, and items appear in the dictionaries' enumeration order.
        /// </summary>
        void GetTypeAndDepartmentKeyin()
        {
            foreach (KeyValuePair<int,ClientType> item in MainHandle.ClientTypes)
            {
                this.Invoke(_addClientType, item.Value);
            }
            foreach (KeyValuePair<int, DepartmentKeyin> item in MainHandle.DepartmentKeyin)
            {
                this.Invoke(_addDtk, item.Value);
            }
        }
        void ADDClinetType(ClientType cintype)
        {
            // Returns early if the control has been disposed while the loader was still running.
            if (this.IsDisposed)
                return;
            cbType.Items.Add(cintype);

            // Reselects the model's type as soon as its entry arrives, which covers a Model
            // assigned before the list was filled. Setting SelectedItem raises
            // cbType_SelectedIndexChanged, so the department box's enabled state follows.
            if (_model != null && cintype.ClientTypeID == _model.ClientTypeID)
            {
                cbType.SelectedItem = cintype;
            }
        }
        void ADDDepartment(DepartmentKeyin dtk)
        {
            if (this.IsDisposed)
                return;
            cbDepartmentKeyin.Items.Add(dtk);
            // Same matching for departments; a model with DepartmentID -1 matches no entry and
            // leaves nothing selected.
            if (_model != null && dtk.DepartmentID == _model.DepartmentID)
            {
                cbDepartmentKeyin.SelectedItem = dtk;
            }
        }

        /// <summary>
        /// Validation runs top to bottom and stops at the first failure, showing a message and
        /// focusing the offending control; nothing is saved in that case.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only a completely empty name is rejected; a name made of spaces passes.
            if (string.Empty==txtClientName.Text)
            {
                MsgBox.Show("客户名称不能为空,请输入客户名称", "提示");
                txtClientName.Focus();
                return ;
            }         
            // Compares against the clock at click time.
            if (dtpBirthday.Value > System.DateTime.Now)
            {
                MsgBox.Show("生日不能大于今天的时间了", "提示");
                dtpBirthday.Focus();
                return;
            }
            // Optional fields follow one pattern: empty is allowed, and anything shorter than the
            // minimum is refused. For example, a mobile number of 7 digits fails here, while 0 or
            // 11 digits pass; MaxLength caps the box at 11.
            if (txtMobileNumber.Text.Length < 11 && txtMobileNumber.Text.Length > 0)
            {
                MsgBox.Show("手机号码不能小于11位", "提示");
                txtMobileNumber.Focus();
                return;
            }
            if (dtpBodyFat.Value > System.DateTime.Now)
            {
                MsgBox.Show("初次认识时间大于今天的时间了", "提示");
                dtpBodyFat.Focus();
                return;
            }
            // Area codes need 3 or 4 digits and local numbers 7 or 8; the upper limits come from
            // the boxes' MaxLength of 4 and 8.
            if (txtCompanyTel.Text.Length < 3 && txtCompanyTel.Text.Length != 0)
            {
                MsgBox.Show("区号不能小于3位", "提示");
                txtCompanyTel.Focus();
                return;
            }
            if (tb_phone.Text.Length < 7 && tb_phone.Text.Length != 0)
            {
                MsgBox.Show("电话号码为7-8位数,请重新输入", "提示");
                tb_phone.Focus();
                return;
            }
            if (txtPhone.Text.Length < 3 && txtPhone.Text.Length != 0)
            {
                MsgBox.Show("区号不能小于3位", "提示");
                txtPhone.Focus();
                return;
            }
            if (tbphones.Text.Length < 7 && tbphones.Text.Length != 0)
            {
                MsgBox.Show("电话号码为7-8位数,请重新输入", "提示");
                tbphones.Focus();
                return;
            }
            if (txtFax.Text.Length < 3 && txtFax.Text.Length!=0)
            {
                MsgBox.Show("传真区号不能小于3位", "提示");
                txtFax.Focus();
                return;
            }
            if (tbfax.Text.Length < 7 && tbfax.Text.Length!=0)
            {
                MsgBox.Show("传真号码不能小于7位", "提示");
                tbfax.Focus();
                return;
            }
       
            // A fresh object is filled rather than _model, so any ClientInfo member that SetModel
            // does not assign keeps the default of a new instance.
            ClientInfo model = new ClientInfo();
            SetModel(model);
            // The button caption picks the path. It stays the designer's add caption until
            // SetValue changes it, so a control whose Model was never assigned always adds.
            if ("添加" == btnAdd.Text)
            {
                MainHandle.AddClientInfo(model);
            }
            else
            {
                // On update the identity comes from the record originally passed in through Model.
                model.ClientID=_model.ClientID;
                MainHandle.UpdateClientInfo(model);
            }
            // When hosted in a form, closing with OK lets the caller tell a save from a cancel.
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
        }
        /// <summary>
        /// Copies every control into the given model; btnAdd_Click calls it only after all
        /// validation has passed.
        /// </summary>
        void SetModel(ClientInfo model)
        {
            model.ClientName = txtClientName.Text;
            if (cbDepartmentKeyin.SelectedItem!= null)
            {
                DepartmentKeyin dtk = cbDepartmentKeyin.SelectedItem as DepartmentKeyin;
                model.DepartmentID = dtk.DepartmentID;
            }
            else
            {
               
                // -1 marks no department. This is what gets stored whenever
                // cbType_SelectedIndexChanged has cleared and disabled the box.
                model.DepartmentID = -1;
            }

            // With no type selected, ClientTypeID keeps the new instance's default.
            if (cbType.SelectedItem != null)
            {
                ClientType clientType = cbType.SelectedItem as ClientType;
                model.ClientTypeID = clientType.ClientTypeID ;
            }
            if (cbSex.SelectedItem!=null)
            {
                // cbSex is a drop-down list, so the selection is one of the designer's two
                // strings; with nothing chosen, the first of them is stored.
                model.Sex = cbSex.SelectedItem as string;
            }
            else
            {
                model.Sex = "男";
            }
            model.Birthday = dtpBirthday.Value;
            // The picture is converted with Common.ImageToBytes only when one is shown; otherwise
            // Pric keeps the new instance's default.
            if (picbox.Image != null)
            {
                model.Pric = Common.Common.ImageToBytes(picbox.Image);
            }
            if (cbMarital.SelectedItem != null)
            {
                model.Marital = cbMarital.SelectedItem as string;
            }
            else
            {
                // With no selection, the first item of the designer's marital list is stored.
                model.Marital = "未婚";
                model.SpouseBirthday=System.DateTime.Parse ("0001-01-01");
                model.ChildrenBirthday = System.DateTime.Parse("0001-01-01");
            }
            model.MobileNumber = txtMobileNumber.Text;
            model.PostCode = txtPostCode.Text;

            
            
            // Phone-style numbers are stored as area code, a dash, then the local number; for
            // example "010" and "12345678" give "010-12345678", and two empty boxes give "-".
            // SetValue splits them back at the dash. The fax area code is not trimmed, unlike the
            // other parts.
            model.Fax = txtFax.Text+"-"+tbfax.Text.Trim();
            model.CompanyTel = txtCompanyTel.Text.Trim() + "-" +tb_phone.Text.Trim();
            model.Phone = txtPhone.Text.Trim() + "-" + tbphones.Text.Trim();
            
            model.Popsinger = txtPopsinger.Text;
            model.Company = txtCompany.Text;
            // The two address boxes cross over: txtAddress feeds CompanyAddress and
            // txtCompanyAddress feeds Address, matching the label beside each box rather than the
            // box name. SetValue mirrors this mapping.
            model.CompanyAddress = txtAddress.Text;
            model.Address = txtCompanyAddress.Text;
            model.Email = txtEmail.Text;
            model.MSN = txtMSN.Text;
            model.QQ = txtQQ.Text;
            model.HomePage = txtHomePage.Text;
            model.Hobbies = txtHobbies.Text;
            // These pickers show only HH:mm, but the full DateTime, date part included, is stored.
            model.WorkTime = dtpWorkTime.Value;
            model.ContactTime = dtpContactTime.Value;
            model.IncomeLevel = cbIncomeLevel.Text;
            model.FamilyMember = txtFamilyMember.Text;
            // A relative's birthday is taken from its picker only if that picker raised
            // ValueChanged since its check box was last cleared. Otherwise 0001-01-01, which
            // equals DateTime.MinValue, is stored as not given; SetValue tests for exactly this
            // value.
            if (_fdate != string.Empty)
            {
                model.FatherBirthday = dtpFatherBirthday.Value;
            }
            else
            {
                model.FatherBirthday = System.DateTime.Parse("0001-01-01");
            }
            if (_mdate != string.Empty)
            {
                model.MotherBirthday = dtpMotherBirthday.Value;
            }
            else
            {
                model.MotherBirthday=System.DateTime.Parse("0001-01-01");
            }
            if (_pdate != string.Empty)
            {
                model.SpouseBirthday = dtpSpouseBirthday.Value;
            }
            else
            {
                model.SpouseBirthday = System.DateTime.Parse("0001-01-01");
            }
            if (_cdate != string.Empty)
            {
                model.ChildrenBirthday = dtpChildrenBirthday.Value;
            }
            else
            {
                model.ChildrenBirthday = System.DateTime.Parse("0001-01-01");
            }
            // The education box is editable, so free text typed in is kept when no list item is
            // selected.
            if (cbEducationalLevel.SelectedItem != null)
            {
                model.EducationalLevel = cbEducationalLevel.SelectedItem as string;
            }
            else
            {
                model.EducationalLevel = cbEducationalLevel.Text;
            }
            model.GraduateSchool = txtGraduateSchool.Text;
            model.Specialty = txtSpecialty.Text;
            model.GraduateTime = dtpGraduateTime.Value;
            // CDate comes from dtpBodyFat, the same picker that btnAdd_Click bounds by the current
            // time.
            model.CDate = dtpBodyFat.Value;
            model.Character = txtCharacter.Text;
            model.Event = txtEvent.Text;
            model.Remark = txtRemark.Text;
            model.Begindate = dtpbegin.Value;
            model.Enddate = dtpEnd.Value;
            model.Jiguang = txtJiguan.Text.Trim();

        }
        
        /// <summary>
        /// Loads _model into the controls and switches the button to its edit caption, so a later
        /// btnAdd_Click updates instead of adding.
        /// </summary>
        void SetValue()
        {
            btnAdd.Text = "修改";
            txtClientName.Text = _model.ClientName;
            // These loops only find something if the lists are already filled; otherwise
            // ADDClinetType and ADDDepartment select the match as entries arrive.
            foreach (DepartmentKeyin item in cbDepartmentKeyin.Items)
            {
                if (item.DepartmentID == _model.DepartmentID)
                {
                    cbDepartmentKeyin.SelectedItem = item;
                    break;
                }
            }
            foreach (ClientType item in cbType.Items)
            {
                if (item.ClientTypeID ==_model.ClientTypeID)
                {
                    cbType.SelectedItem = item;
                    break;
                }
            }
            // Selects the list entry equal to the stored string.
            cbSex.SelectedItem = _model.Sex;
            // Empty or missing picture data leaves whatever image picbox already shows.
            if (_model.Pric != null && _model.Pric.Length > 0)
            {
                Image img = Common.Common.BytesToImage(_model.Pric);
                if (img != null)
                {
                    picbox.Image = img;
                }
            }

            // Dates are assigned only when strictly inside the picker's range, because
            // DateTimePicker throws for values outside MinDate..MaxDate; a stored 0001-01-01
            // therefore leaves the picker at its current value.
            if (_model.Birthday > dtpBirthday.MinDate && _model.Birthday < dtpBirthday.MaxDate)
            {
                dtpBirthday.Value = _model.Birthday;
            }
            // Setting the marital item runs cbMarital_SelectedIndexChanged, which may untick the
            // spouse and children boxes. That happens before those boxes are restored below, so
            // the stored dates still win.
            cbMarital.SelectedItem = _model.Marital;
            txtMobileNumber.Text = _model.MobileNumber;
            txtPostCode.Text = _model.PostCode;
            string[] arrayFax;
            // Splitting rules: with a dash, the part before it goes to the area box and the part
            // after it to the number box. Without a dash, text longer than 4 characters is taken
            // as a local number and shorter text as an area code; for example "12345678" fills
            // only tbfax.
            if (_model.Fax != string.Empty)
            {
                if (_model.Fax.IndexOf('-') != -1)
                {
                    arrayFax = _model.Fax.Split('-');
                    txtFax.Text = arrayFax[0].ToString();
                    tbfax.Text = arrayFax[1].ToString();
                }
                else if (_model.Fax.Length>4)
                {
                    tbfax.Text = _model.Fax;
                }
                else
                {
                    txtFax.Text = _model.Fax;
                }
 
            }
            string[] arrCompanyTel;
            // Same splitting for the company phone, between txtCompanyTel and tb_phone.
            if (_model.CompanyTel != string.Empty)
            {
                if (_model.CompanyTel.IndexOf('-') != -1)
                {
                    arrCompanyTel = _model.CompanyTel.Split('-');
                    txtCompanyTel.Text = arrCompanyTel[0];
                    tb_phone.Text = arrCompanyTel[1];
                }
                else if (_model.CompanyTel.Length > 4)
                {
                    tb_phone.Text = _model.CompanyTel;
                }
                else
                {
                    txtCompanyTel.Text =_model.CompanyTel; ;
                }
               
            }           
            txtPopsinger.Text = _model.Popsinger;
            txtCompany.Text = _model.Company;
            string[] arrayPhone;
            // Same splitting for the home phone, between txtPhone and tbphones.
            if (_model.Phone != string.Empty)
            {
                if (_model.Phone.IndexOf('-') != -1)
                {
                    arrayPhone = _model.Phone.Split('-');
                    txtPhone.Text = arrayPhone[0].ToString();
                    tbphones.Text = arrayPhone[1].ToString();
                }
                else if (_model.Phone.Length > 4)
                {
                    tbphones.Text = _model.Phone;
                }
                else
                {
                    txtPhone.Text = _model.Phone;
                }
               
            }
           
            txtEmail.Text = _model.Email;
            txtMSN.Text = _model.MSN;
            txtQQ.Text = _model.QQ;
            txtHomePage.Text = _model.HomePage;
            txtHobbies.Text = _model.Hobbies;

            // The HH:mm pickers get the same strict range guard as the date pickers.
            if (_model.WorkTime > dtpWorkTime.MinDate && _model.WorkTime < dtpWorkTime.MaxDate)
            {
                dtpWorkTime.Value = _model.WorkTime;
            }
            if (_model.ContactTime > dtpContactTime.MinDate && _model.ContactTime < dtpContactTime.MaxDate)
            {
                dtpContactTime.Value = _model.ContactTime;
            }
            cbIncomeLevel.Text = _model.IncomeLevel;
            txtFamilyMember.Text = _model.FamilyMember;
            // A non-sentinel birthday first ticks its check box, whose handler enables the picker,
            // and then sets the value. If that value differs from the picker's current one,
            // ValueChanged fills the flag that SetModel checks.
            if (_model.FatherBirthday != System.DateTime.Parse("0001-01-01"))
            {
                checkBox1.Checked = true;
                dtpFatherBirthday.Value = _model.FatherBirthday;

            }
            if (_model.MotherBirthday != System.DateTime.Parse("0001-01-01"))
            {
                checkBox2.Checked = true;
                dtpMotherBirthday.Value = _model.MotherBirthday;
            }
            if (_model.SpouseBirthday != System.DateTime.Parse("0001-01-01"))
            {
                checkBox3.Checked = true;
                dtpSpouseBirthday.Value = _model.SpouseBirthday;
            }
            if (_model.ChildrenBirthday != System.DateTime.Parse("0001-01-01"))
            {
                checkBox4.Checked = true;
                dtpChildrenBirthday.Value = _model.ChildrenBirthday;
            }
            // Uses Text rather than SelectedItem so free-typed education values come back as well.
            cbEducationalLevel.Text = _model.EducationalLevel;
            txtGraduateSchool.Text = _model.GraduateSchool;
            txtSpecialty.Text = _model.Specialty;
            if (_model.GraduateTime > dtpGraduateTime.MinDate && _model.GraduateTime < dtpGraduateTime.MaxDate)
            {
                dtpGraduateTime.Value = _model.GraduateTime;
            }
            if (_model.CDate > dtpBodyFat.MinDate && _model.CDate < dtpBodyFat.MaxDate)
            {
                dtpBodyFat.Value = _model.CDate;
            }
            txtCharacter.Text = _model.Character;
            txtEvent.Text = _model.Event;
            txtRemark.Text = _model.Remark;

            if (_model.Begindate > dtpbegin.MinDate && _model.Begindate < dtpbegin.MaxDate)
            {
                dtpbegin.Value = _model.Begindate;
            }
            if (_model.Enddate > dtpEnd.MinDate && _model.Enddate < dtpEnd.MaxDate)
            {
                dtpEnd.Value = _model.Enddate;
            }
            txtJiguan.Text = _model.Jiguang;
            // Mirrors SetModel's crossed address mapping.
            txtAddress.Text = _model.CompanyAddress;
            txtCompanyAddress.Text = _model.Address;
        }        

        /// <summary>
        /// Shows the chosen file as a thumbnail sized to picbox through Common.MakeThumbnail; the
        /// dialog filter offers jpg, bmp, gif and png. Cancelling or picking a missing file keeps
        /// the current picture.
        /// </summary>
        private void btnChoice_Click(object sender, EventArgs e)
        {
            DialogResult result= openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                FileInfo info = new FileInfo(openFileDialog1.FileName);
                if (info.Exists)
                {
                    picbox.Image = Common.Common.MakeThumbnail(openFileDialog1.FileName, picbox.Width, picbox.Height, ThumbnailMode.WidthHeight);

                }
            }
        }

        /// <summary>
        /// Only one client type, matched by its display text, allows a department. Any other type
        /// clears the department selection and disables the box, so SetModel then stores -1.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedItem != null)
            {

                if ("伙伴" == cbType.Text)

              
                {
                    cbDepartmentKeyin.Enabled = true;
                }
                else
                {
                    cbDepartmentKeyin.SelectedIndex = -1;
                    cbDepartmentKeyin.Enabled = false; 
                }
            }
        }

        /// <summary>
        /// Mirror of the save path: closes the host form with Cancel so the caller knows nothing
        /// was saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }
        /// <summary>
        /// Shared by all date-picker key handlers so the wrong-character warning appears once per
        /// visit; each Leave handler resets it so the next field can warn again.
        /// </summary>
        bool isKeypress = false;
        /// <summary>
        /// Digits and backspace pass silently. Any other key shows the warning once but still
        /// reaches the picker, since e.Handled is never set.
        /// </summary>
        private void dtpBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            dtpBirthday.ImeMode = ImeMode.Hangul;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
           
        }

        /// <summary>
        /// Same one-time warning for the father's birthday picker; the handlers below repeat it for
        /// the other date pickers.
        /// </summary>
        private void dtpFatherBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
          
        }
        private void dtpMotherBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
        
        }

        private void dtpSpouseBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
           
        }
        private void dtpChildrenBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9')  && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
        
        }
        private void dtpGraduateTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
          
        }

        private void dtpBodyFat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && ( e.KeyChar != '\b'))
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
           
        }

        /// <summary>
        /// Text-box filter: digits and backspace pass, and every other key is swallowed by setting
        /// Handled.
        /// </summary>
        private void tb_phone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtCompanyTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checked when the box loses focus: non-empty text must pass Common.IsEmail and fail
        /// Common.IsHasCHZN, or a message is shown and focus returns to the box.
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            if (txtEmail.Text.Length != 0)
            {
                if (!Common.Common.IsEmail(txtEmail.Text) || Common.Common.IsHasCHZN(txtEmail.Text))
                {
                    MsgBox.Show("邮箱格式不对,请重新填写邮箱", "提示");
                    txtEmail.Focus();
                   
                }
            }
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbphones_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

     
        /// <summary>
        /// Clears the warning flag so the next date field can warn again.
        /// </summary>
        private void dtpBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
            dtpBirthday.ImeMode = ImeMode.Hangul;
          
        }

        private void dtpFatherBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void dtpMotherBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void dtpSpouseBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void dtpChildrenBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void dtpGraduateTime_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void dtpBodyFat_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
        }

        private void txtQQ_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
           
        }

        private void txtPostCode_Leave(object sender, EventArgs e)
        {
            isKeypress = false;

            // The postcode only warns; unlike the phone boxes, it does not pull focus back.
            if (txtPostCode.Text.Length != 0 && txtPostCode.Text.Length < 6)
            {
                MsgBox.Show("请输入6位的邮编号码", "提示");
            }
        }

        private void txtFax_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
           
            // Area-code boxes warn below 3 digits and return focus, so the user stays on the field
            // until it is emptied or completed.
            if (txtFax.Text.Length != 0 && txtFax.Text.Length < 3)
            {
                MsgBox.Show("请输入3-4位的区号", "提示");
                txtFax.Focus();
               
            }
        }

        private void tb_phone_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
          
            // Local numbers under 7 digits warn and keep focus.
            if (tb_phone.Text.Length != 0 && tb_phone.Text.Length < 7)
            {
                MsgBox.Show("电话号码为7-8位数,请重新输入", "提示");
                tb_phone.Focus();
                tb_phone.ImeMode = ImeMode.Hangul;
            }
        }

        private void txtCompanyTel_Leave(object sender, EventArgs e)
        {

            isKeypress = false;
            if (txtCompanyTel.Text.Length!=0 && txtCompanyTel.Text.Length < 3)
            {
                MsgBox.Show("请输入3-4位的区号", "提示");
                txtCompanyTel.Focus();
                txtCompanyTel.ImeMode = ImeMode.Hangul;
            }
        }

        private void txtPhone_Leave(object sender, EventArgs e)
        {

            isKeypress = false;
            if (txtPhone.Text.Length != 0 && txtPhone.Text.Length < 3)
            {
                MsgBox.Show("请输入3-4位的区号", "提示");
                txtPhone.Focus();
                txtPhone.ImeMode = ImeMode.Hangul;
            }
        }

        private void tbphones_Leave(object sender, EventArgs e)
        {
            tbphones.ImeMode = ImeMode.Hangul;
            isKeypress = false;
            if (tbphones.Text.Length != 0 && tbphones.Text.Length < 7)
            {
                MsgBox.Show("电话号码为7-8位数,请重新输入", "提示");
                tbphones.Focus();
                tbphones.ImeMode = ImeMode.Hangul;
            }
        }

        private void txtMobileNumber_Leave(object sender, EventArgs e)
        {

            isKeypress = false;
            
            // A partly typed mobile number keeps focus until it reaches 11 digits or is cleared.
            if (txtMobileNumber.Text.Length != 0 && txtMobileNumber.Text.Length < 11)
            {
                MsgBox.Show("请输入11位的手机号码", "提示");
                txtMobileNumber.Focus();
              
            }
        }

        private void tbfax_Leave(object sender, EventArgs e)
        {

            isKeypress = false;
            if (tbfax.Text.Length != 0 && tbfax.Text.Length < 7)
            {
                MsgBox.Show("传真号码为7-8位数,请重新输入", "提示");
                tbfax.Focus();
                
            }
        }

        /// <summary>
        /// Shared KeyPress filter that the designer wires to txtQQ, txtPhone, txtPostCode,
        /// txtMobileNumber, txtFax and tbfax. It also sets txtEmail's IME mode, whichever box
        /// raised the event.
        /// </summary>
        private void txtQQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtEmail.ImeMode = ImeMode.Hangul;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void cbMarital_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares references. This works because SelectedItem returns the instance held in
            // Items, which is the same interned literal as in the designer list. Choosing that
            // status unticks spouse and children, whose handlers disable those pickers and clear
            // their flags.
            if (cbMarital.SelectedItem == (object)"未婚")
            {
                checkBox3.Checked = false;
                checkBox4.Checked = false;
            }
        }

        /// <summary>
        /// Unticking disables the picker and clears the flag, so SetModel stores the 0001-01-01
        /// sentinel even though the picker keeps its value; ticking only enables the picker.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
                dtpFatherBirthday.Enabled = true;
            else
            {
                dtpFatherBirthday.Enabled = false;
                _fdate = string.Empty;
            }
            
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                dtpMotherBirthday.Enabled = true;
            }
            else
            {
                dtpMotherBirthday.Enabled = false;
                _mdate = string.Empty;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                dtpSpouseBirthday.Enabled = true;
            }
            else 
            {
                dtpSpouseBirthday.Enabled = false;
                _pdate = string.Empty;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                dtpChildrenBirthday.Enabled = true;
            }
            else
            {
                dtpChildrenBirthday.Enabled = false;
                _cdate = string.Empty;
            }
        }

        /// <summary>
        /// Any change, including one made by SetValue, marks the father's birthday as given; the
        /// three handlers below do the same for the other relatives.
        /// </summary>
        private void dtpFatherBirthday_ValueChanged(object sender, EventArgs e)
        {
            _fdate = dtpFatherBirthday.Value.ToString("yyyy-MM-dd");
        }

        private void dtpMotherBirthday_ValueChanged(object sender, EventArgs e)
        {
            _mdate = dtpMotherBirthday.Value.ToString("yyyy-MM-dd");
        }

        private void dtpSpouseBirthday_ValueChanged(object sender, EventArgs e)
        {
                _pdate = dtpSpouseBirthday.Value.ToString("yyyy-MM-dd");
        }

        private void dtpChildrenBirthday_ValueChanged(object sender, EventArgs e)
        {
            _cdate = dtpChildrenBirthday.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Only sets the IME mode; characters are not filtered here, and the address is checked in
        /// txtEmail_Leave.
        /// </summary>
        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtEmail.ImeMode = ImeMode.Hangul;
        }  
      
    }
}
