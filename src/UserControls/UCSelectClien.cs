/*
 * Gathers client search criteria from the form's fields and turns them into a SQL-style filter
 * string that is handed to MainHandle.QueryClientInfo. On load, a background thread copies the
 * client types and departments from MainHandle into the two combo boxes, with each add marshalled
 * back to the UI thread. The birthday filter is on only while the checkbox is ticked, which the
 * checkbox handler records in _birthday and GetWhere reads. Clicking the query button reads every
 * field on the UI thread, starts the query on a worker thread, and then closes the parent form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;
using System.Threading;
using System.Text.RegularExpressions;

namespace DiectMaketing.UserControls
{
    public partial class UCSelectClien : UserControl
    {
        /// <summary>
        /// Holds the picked birthday as yyyy-MM-dd while the birthday checkbox is ticked, and is
        /// empty otherwise; GetWhere adds a birthday condition only when it is non-empty.
        /// </summary>
        private string _birthday = string.Empty;
        public UCSelectClien()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // Loading runs off the UI thread, and the designer skips it because MainHandle
                // data is not available at design time.
                new Thread(new ThreadStart(GetTypeAndDepartmentKeyin)).Start();
            }
        }
        /// <summary>
        /// 获取客户类别和工作部门
        /// </summary>
        private void GetTypeAndDepartmentKeyin()
        {
            foreach (KeyValuePair<int, ClientType> key in MainHandle.ClientTypes)
            {
                // Invoke blocks until the UI thread has added the item, because the combo boxes
                // may only be touched from the thread that created them.
                this.Invoke((MethodInvoker)delegate
                {
                    ADDClinetType(key.Value);
                });
            }
            foreach (KeyValuePair<int, DepartmentKeyin> key in MainHandle.DepartmentKeyin)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ADDDepartment(key.Value);
                });

            }
        }
        private void ADDClinetType(ClientType cintype)
        {
            // The control can be closed while the loader thread is still running, so adds that
            // arrive after disposal are dropped.
            if (this.IsDisposed)
            {
                return;
            }
            cbType.Items.Add(cintype);
        }

        private void ADDDepartment(DepartmentKeyin dtk)
        {
            if (this.IsDisposed)
            {
                return;
            }
            cbDepartmentKeyin.Items.Add(dtk);
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The filter is built here on the UI thread, because the worker thread below must not
            // read the controls.
            string where = GetWhere();

            new Thread(new ThreadStart(delegate {
                MainHandle.QueryClientInfo(where);
           })).Start();
            // The form is closed right after the thread starts, so it does not wait for the query
            // to finish.
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }           
        }

        private static string Quote(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, e.g. a'b
            // becomes a''b.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Each non-empty criterion adds one condition, joined by " and ", so an empty string means
        /// no filter. For example, name "li  ming" with client type ID 3 gives [ClientName] like
        /// '%li%ming%' and [ClientTypeID] = 3.
        /// </summary>
        private string GetWhere()
        {
            string where = string.Empty;
             if(txtClientName.Text!=string.Empty)
            {
                // In the free-text fields, each run of spaces becomes %, so the words match in
                // order with anything between them.
                if (where != string.Empty) { where += " and "; }
                where += string.Empty != txtClientName.Text.Trim() ?
                     string.Format("[ClientName] like '%{0}%'", Quote(Regex.Replace(txtClientName.Text.Trim(), @"[ ]+", "%"))) :
                     string.Empty;
            }
            if (cbDepartmentKeyin.SelectedItem != null)
            {
                DepartmentKeyin dtk = cbDepartmentKeyin.SelectedItem as DepartmentKeyin;
                // Only an item with a positive ID adds a filter.
                if (dtk != null && dtk.DepartmentID > 0)
                {
                    if (string.Empty != where) { where += " and "; }
                    where += string.Format("[DepartmentID]= {0}", dtk.DepartmentID);
                }
            }
            if (cbType.SelectedItem != null)
            {
                ClientType cty = cbType.SelectedItem as ClientType;
                if (cty != null && cty.ClientTypeID > 0)
                {
                    if (string.Empty != where) { where += " and "; }
                    where += string.Format("[ClientTypeID] = {0}", cty.ClientTypeID);
                }
            }
            if (string.Empty != txtCompany.Text.Trim())
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("[Company] like '%{0}%'", Quote(Regex.Replace(txtCompany.Text.Trim(), @"[ ]+", "%")));
            }
            // Only month and day are compared, so a birthday matches in any year. The date is
            // written as a #-delimited literal.
            if (string.Empty != _birthday)
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("month([Birthday])=month(#{0}#) and day([Birthday]) = day(#{1}#) ",
                    dtpBirthday.Value.ToString("yyyy-MM-dd"), dtpBirthday.Value.ToString("yyyy-MM-dd"));
            }
            if (string.Empty != txtPopsinger.Text.Trim())
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("[Popsinger] like '%{0}%'", Quote(Regex.Replace(txtPopsinger.Text.Trim(), @"[ ]+", "%")));
            }
            if (cbSex.SelectedItem != null)
            {
                // The selected item is used as is; it can only be one of the two fixed entries
                // from the designer.
                if (string.Empty != where) { where += " and "; }
                where += string.Format("[Sex] = '{0}'", cbSex.SelectedItem as string);
            }
            if (string.Empty != txtMobileNumber.Text.Trim())
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("[MobileNumber] like '%{0}%'", Quote(Regex.Replace(txtMobileNumber.Text.Trim(), @"[ ]+", "%")));
            }
            // One address term is matched against both address columns. Unlike the other text
            // fields, spaces here are kept and not turned into %.
            if (string.Empty != txtAddress.Text.Trim())
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("([CompanyAddress] like '%{0}%' or [CAddress] like '%{1}%')", 
                     Quote(txtAddress.Text.Trim()),Quote(txtAddress.Text.Trim()));
            }

            // The keyword is matched against many columns inside one parenthesised OR group, which
            // is then joined to the other criteria with " and ". Only the ClientName part turns
            // spaces into %; the other columns use the trimmed text as typed.
            if (txtGuanJianZi.Text != string.Empty)
            {
                if (string.Empty != where) { where += " and "; }
                where += string.Format("([ClientName] like '%{0}%' or ", Quote(Regex.Replace(txtGuanJianZi.Text.Trim(), @"[ ]+", "%")));
                where += string.Format("[Sex] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Marital] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[MobileNumber] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[PostCode] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Fax] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[CompanyTel] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[CompanyAddress] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Popsinger] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Company] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Phone] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Address] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Email] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[QQ] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[MSN] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[HomePage] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[FamilyMember] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Character] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Hobbies] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Event] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[CAddress] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[IncomeLevel] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[EducationalLevel] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[GraduateSchool] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Specialty] like '%{0}%' or ", Quote(txtGuanJianZi.Text.Trim()));
                where += string.Format("[Remark] like '%{0}%')", Quote(txtGuanJianZi.Text.Trim()));
            }
            return where;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Updates the stored birthday when the picker changes. The picker is enabled only while
        /// the checkbox is ticked.
        /// </summary>
        private void dtpBirthday_ValueChanged(object sender, EventArgs e)
        {
            _birthday = dtpBirthday.Value.ToString("yyyy-MM-dd");
        }

        private bool isKeypress;
        private void dtpBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace (char 8) pass silently. Any other key shows a warning, but
            // because Handled is not set, the key still reaches the picker.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar == 8) { return; }
                MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
            }
        }

        private void dtpBirthday_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
            // Sets the picker's input-method mode when focus leaves it.
            dtpBirthday.ImeMode = System.Windows.Forms.ImeMode.Hangul;
        }

        private void cbischeck_CheckedChanged(object sender, EventArgs e)
        {
            if (cbischeck.Checked)
            {
                // Ticking the box takes the picker's current value at once, so the filter is
                // active even if the date is never changed.
                _birthday = dtpBirthday.Value.ToString("yyyy-MM-dd");
                dtpBirthday.Enabled = true;
            }
            else
            {
                dtpBirthday.Enabled = false;
                // Clearing the string turns the birthday condition in GetWhere off.
                _birthday = string.Empty;
            }
        }

        /// <summary>
        /// Shared by the name, company and occupation boxes. It blocks a typed %, so the user
        /// cannot type the LIKE wildcard and spaces stay the only way to add one.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '%')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtMobileNumber_Leave(object sender, EventArgs e)
        {
            txtMobileNumber.ImeMode = System.Windows.Forms.ImeMode.Hangul;
        }

        /// <summary>
        /// Same check as the birthday picker: a non-digit other than backspace shows a warning but
        /// is not blocked. The box's MaxLength of 11 limits its length.
        /// </summary>
        private void txtMobileNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar == 8) { return; }
                MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
            }
        }
    }
}
