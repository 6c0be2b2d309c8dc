namespace DiectMaketing.UserControls
{
    partial class UCInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtQQ = new System.Windows.Forms.TextBox();
            this.txtHomePage = new System.Windows.Forms.TextBox();
            this.txtMSN = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtCompanyTel = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.txtMobileNumber = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtPopsinger = new System.Windows.Forms.TextBox();
            this.cbMarital = new System.Windows.Forms.ComboBox();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.lbHomePage = new System.Windows.Forms.Label();
            this.lbMSN = new System.Windows.Forms.Label();
            this.lbEmail = new System.Windows.Forms.Label();
            this.lbQQ = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbCompany = new System.Windows.Forms.Label();
            this.lbMobileNumber = new System.Windows.Forms.Label();
            this.lbFax = new System.Windows.Forms.Label();
            this.lbPopsinger = new System.Windows.Forms.Label();
            this.lbCompanyTel = new System.Windows.Forms.Label();
            this.lbPostCode = new System.Windows.Forms.Label();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.lbMarital = new System.Windows.Forms.Label();
            this.lbsex = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtJiguan = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbDepartmentKeyin = new System.Windows.Forms.ComboBox();
            this.lbDepartmentKeyin = new System.Windows.Forms.Label();
            this.lbtype = new System.Windows.Forms.Label();
            this.picbox = new System.Windows.Forms.PictureBox();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpbegin = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.tbfax = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbEducationalLevel = new System.Windows.Forms.ComboBox();
            this.tbphones = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_phone = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCompanyAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCharacter = new System.Windows.Forms.TextBox();
            this.dtpContactTime = new System.Windows.Forms.DateTimePicker();
            this.txtEvent = new System.Windows.Forms.TextBox();
            this.dtpWorkTime = new System.Windows.Forms.DateTimePicker();
            this.txtGraduateSchool = new System.Windows.Forms.TextBox();
            this.txtSpecialty = new System.Windows.Forms.TextBox();
            this.dtpBodyFat = new System.Windows.Forms.DateTimePicker();
            this.cbIncomeLevel = new System.Windows.Forms.ComboBox();
            this.dtpGraduateTime = new System.Windows.Forms.DateTimePicker();
            this.txtHobbies = new System.Windows.Forms.TextBox();
            this.dtpChildrenBirthday = new System.Windows.Forms.DateTimePicker();
            this.dtpSpouseBirthday = new System.Windows.Forms.DateTimePicker();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.dtpMotherBirthday = new System.Windows.Forms.DateTimePicker();
            this.dtpFatherBirthday = new System.Windows.Forms.DateTimePicker();
            this.txtFamilyMember = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.btnAdd = new DiectMaketing.Skin.ButtonEx();
            this.btnChoice = new DiectMaketing.Skin.ButtonEx();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRemark.Location = new System.Drawing.Point(87, 398);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemark.Size = new System.Drawing.Size(406, 45);
            this.txtRemark.TabIndex = 41;
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtEmail.Location = new System.Drawing.Point(330, 20);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(156, 21);
            this.txtEmail.TabIndex = 13;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
            // 
            // txtQQ
            // 
            this.txtQQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQQ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtQQ.Location = new System.Drawing.Point(330, 45);
            this.txtQQ.MaxLength = 20;
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(156, 21);
            this.txtQQ.TabIndex = 16;
            this.txtQQ.Leave += new System.EventHandler(this.txtQQ_Leave);
            this.txtQQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // txtHomePage
            // 
            this.txtHomePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHomePage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHomePage.Location = new System.Drawing.Point(330, 95);
            this.txtHomePage.MaxLength = 50;
            this.txtHomePage.Name = "txtHomePage";
            this.txtHomePage.Size = new System.Drawing.Size(156, 21);
            this.txtHomePage.TabIndex = 21;
            // 
            // txtMSN
            // 
            this.txtMSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMSN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtMSN.Location = new System.Drawing.Point(330, 70);
            this.txtMSN.MaxLength = 20;
            this.txtMSN.Name = "txtMSN";
            this.txtMSN.Size = new System.Drawing.Size(156, 21);
            this.txtMSN.TabIndex = 18;
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPhone.Location = new System.Drawing.Point(87, 45);
            this.txtPhone.MaxLength = 4;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(40, 21);
            this.txtPhone.TabIndex = 14;
            this.txtPhone.Leave += new System.EventHandler(this.txtPhone_Leave);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.Location = new System.Drawing.Point(193, 118);
            this.txtAddress.MaxLength = 125;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 21);
            this.txtAddress.TabIndex = 8;
            // 
            // txtCompanyTel
            // 
            this.txtCompanyTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyTel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtCompanyTel.Location = new System.Drawing.Point(87, 20);
            this.txtCompanyTel.MaxLength = 4;
            this.txtCompanyTel.Name = "txtCompanyTel";
            this.txtCompanyTel.Size = new System.Drawing.Size(40, 21);
            this.txtCompanyTel.TabIndex = 11;
            this.txtCompanyTel.Leave += new System.EventHandler(this.txtCompanyTel_Leave);
            this.txtCompanyTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompanyTel_KeyPress);
            // 
            // txtPostCode
            // 
            this.txtPostCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPostCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPostCode.Location = new System.Drawing.Point(87, 70);
            this.txtPostCode.MaxLength = 6;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(156, 21);
            this.txtPostCode.TabIndex = 17;
            this.txtPostCode.Leave += new System.EventHandler(this.txtPostCode_Leave);
            this.txtPostCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobileNumber.Location = new System.Drawing.Point(372, 66);
            this.txtMobileNumber.MaxLength = 11;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(121, 21);
            this.txtMobileNumber.TabIndex = 5;
            this.txtMobileNumber.Leave += new System.EventHandler(this.txtMobileNumber_Leave);
            this.txtMobileNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Location = new System.Drawing.Point(372, 42);
            this.txtCompany.MaxLength = 125;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(121, 21);
            this.txtCompany.TabIndex = 3;
            // 
            // txtPopsinger
            // 
            this.txtPopsinger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPopsinger.Location = new System.Drawing.Point(372, 17);
            this.txtPopsinger.MaxLength = 50;
            this.txtPopsinger.Name = "txtPopsinger";
            this.txtPopsinger.Size = new System.Drawing.Size(121, 21);
            this.txtPopsinger.TabIndex = 1;
            // 
            // cbMarital
            // 
            this.cbMarital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarital.Items.AddRange(new object[] {
            "未婚",
            "已婚",
            "其他"});
            this.cbMarital.Location = new System.Drawing.Point(193, 94);
            this.cbMarital.MaxLength = 10;
            this.cbMarital.Name = "cbMarital";
            this.cbMarital.Size = new System.Drawing.Size(121, 20);
            this.cbMarital.TabIndex = 6;
            this.cbMarital.SelectedIndexChanged += new System.EventHandler(this.cbMarital_SelectedIndexChanged);
            // 
            // cbSex
            // 
            this.cbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cbSex.Location = new System.Drawing.Point(193, 69);
            this.cbSex.MaxLength = 10;
            this.cbSex.Name = "cbSex";
            this.cbSex.Size = new System.Drawing.Size(121, 20);
            this.cbSex.TabIndex = 4;
            // 
            // txtClientName
            // 
            this.txtClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtClientName.Location = new System.Drawing.Point(193, 17);
            this.txtClientName.MaxLength = 50;
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(121, 21);
            this.txtClientName.TabIndex = 0;
            // 
            // lbHomePage
            // 
            this.lbHomePage.AutoSize = true;
            this.lbHomePage.Location = new System.Drawing.Point(291, 99);
            this.lbHomePage.Name = "lbHomePage";
            this.lbHomePage.Size = new System.Drawing.Size(41, 12);
            this.lbHomePage.TabIndex = 243;
            this.lbHomePage.Text = "主页：";
            // 
            // lbMSN
            // 
            this.lbMSN.AutoSize = true;
            this.lbMSN.Location = new System.Drawing.Point(297, 74);
            this.lbMSN.Name = "lbMSN";
            this.lbMSN.Size = new System.Drawing.Size(35, 12);
            this.lbMSN.TabIndex = 241;
            this.lbMSN.Text = "MSN：";
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new System.Drawing.Point(285, 24);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(47, 12);
            this.lbEmail.TabIndex = 240;
            this.lbEmail.Text = "Email：";
            // 
            // lbQQ
            // 
            this.lbQQ.AutoSize = true;
            this.lbQQ.Location = new System.Drawing.Point(303, 49);
            this.lbQQ.Name = "lbQQ";
            this.lbQQ.Size = new System.Drawing.Size(29, 12);
            this.lbQQ.TabIndex = 239;
            this.lbQQ.Text = "QQ：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(23, 49);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(65, 12);
            this.label46.TabIndex = 237;
            this.label46.Text = "家庭电话：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(129, 123);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 235;
            this.label24.Text = "公司地址：";
            // 
            // lbCompany
            // 
            this.lbCompany.AutoSize = true;
            this.lbCompany.Location = new System.Drawing.Point(328, 45);
            this.lbCompany.Name = "lbCompany";
            this.lbCompany.Size = new System.Drawing.Size(41, 12);
            this.lbCompany.TabIndex = 228;
            this.lbCompany.Text = "公司：";
            // 
            // lbMobileNumber
            // 
            this.lbMobileNumber.AutoSize = true;
            this.lbMobileNumber.Location = new System.Drawing.Point(329, 71);
            this.lbMobileNumber.Name = "lbMobileNumber";
            this.lbMobileNumber.Size = new System.Drawing.Size(41, 12);
            this.lbMobileNumber.TabIndex = 219;
            this.lbMobileNumber.Text = "手机：";
            // 
            // lbFax
            // 
            this.lbFax.AutoSize = true;
            this.lbFax.Location = new System.Drawing.Point(47, 99);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(41, 12);
            this.lbFax.TabIndex = 218;
            this.lbFax.Text = "传真：";
            // 
            // lbPopsinger
            // 
            this.lbPopsinger.AutoSize = true;
            this.lbPopsinger.Location = new System.Drawing.Point(329, 19);
            this.lbPopsinger.Name = "lbPopsinger";
            this.lbPopsinger.Size = new System.Drawing.Size(41, 12);
            this.lbPopsinger.TabIndex = 217;
            this.lbPopsinger.Text = "职业：";
            // 
            // lbCompanyTel
            // 
            this.lbCompanyTel.AutoSize = true;
            this.lbCompanyTel.Location = new System.Drawing.Point(23, 24);
            this.lbCompanyTel.Name = "lbCompanyTel";
            this.lbCompanyTel.Size = new System.Drawing.Size(65, 12);
            this.lbCompanyTel.TabIndex = 216;
            this.lbCompanyTel.Text = "公司电话：";
            // 
            // lbPostCode
            // 
            this.lbPostCode.AutoSize = true;
            this.lbPostCode.Location = new System.Drawing.Point(47, 74);
            this.lbPostCode.Name = "lbPostCode";
            this.lbPostCode.Size = new System.Drawing.Size(41, 12);
            this.lbPostCode.TabIndex = 215;
            this.lbPostCode.Text = "邮编：";
            // 
            // lbBirthday
            // 
            this.lbBirthday.AutoSize = true;
            this.lbBirthday.Location = new System.Drawing.Point(153, 46);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(41, 12);
            this.lbBirthday.TabIndex = 214;
            this.lbBirthday.Text = "生日：";
            // 
            // lbMarital
            // 
            this.lbMarital.AutoSize = true;
            this.lbMarital.Location = new System.Drawing.Point(154, 98);
            this.lbMarital.Name = "lbMarital";
            this.lbMarital.Size = new System.Drawing.Size(41, 12);
            this.lbMarital.TabIndex = 213;
            this.lbMarital.Text = "婚姻：";
            // 
            // lbsex
            // 
            this.lbsex.AutoSize = true;
            this.lbsex.Location = new System.Drawing.Point(153, 73);
            this.lbsex.Name = "lbsex";
            this.lbsex.Size = new System.Drawing.Size(41, 12);
            this.lbsex.TabIndex = 212;
            this.lbsex.Text = "性别：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(153, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 209;
            this.lblName.Text = "名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtJiguan);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cbType);
            this.groupBox1.Controls.Add(this.cbDepartmentKeyin);
            this.groupBox1.Controls.Add(this.lbDepartmentKeyin);
            this.groupBox1.Controls.Add(this.lbtype);
            this.groupBox1.Controls.Add(this.txtMobileNumber);
            this.groupBox1.Controls.Add(this.txtClientName);
            this.groupBox1.Controls.Add(this.picbox);
            this.groupBox1.Controls.Add(this.cbSex);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.dtpBirthday);
            this.groupBox1.Controls.Add(this.txtPopsinger);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lbBirthday);
            this.groupBox1.Controls.Add(this.lbsex);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.lbPopsinger);
            this.groupBox1.Controls.Add(this.lbCompany);
            this.groupBox1.Controls.Add(this.lbMobileNumber);
            this.groupBox1.Controls.Add(this.btnChoice);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cbMarital);
            this.groupBox1.Controls.Add(this.lbMarital);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 177);
            this.groupBox1.TabIndex = 251;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户基本信息";
            // 
            // txtJiguan
            // 
            this.txtJiguan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJiguan.Location = new System.Drawing.Point(372, 91);
            this.txtJiguan.MaxLength = 11;
            this.txtJiguan.Name = "txtJiguan";
            this.txtJiguan.Size = new System.Drawing.Size(121, 21);
            this.txtJiguan.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(330, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 281;
            this.label15.Text = "籍贯：";
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.DisplayMember = "ClientTypeName";
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(193, 143);
            this.cbType.MaxLength = 20;
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(111, 20);
            this.cbType.TabIndex = 9;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // cbDepartmentKeyin
            // 
            this.cbDepartmentKeyin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbDepartmentKeyin.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDepartmentKeyin.DisplayMember = "DepartmentName";
            this.cbDepartmentKeyin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartmentKeyin.FormattingEnabled = true;
            this.cbDepartmentKeyin.Location = new System.Drawing.Point(372, 144);
            this.cbDepartmentKeyin.MaxLength = 50;
            this.cbDepartmentKeyin.Name = "cbDepartmentKeyin";
            this.cbDepartmentKeyin.Size = new System.Drawing.Size(121, 20);
            this.cbDepartmentKeyin.TabIndex = 10;
            // 
            // lbDepartmentKeyin
            // 
            this.lbDepartmentKeyin.AutoSize = true;
            this.lbDepartmentKeyin.Location = new System.Drawing.Point(308, 148);
            this.lbDepartmentKeyin.Name = "lbDepartmentKeyin";
            this.lbDepartmentKeyin.Size = new System.Drawing.Size(65, 12);
            this.lbDepartmentKeyin.TabIndex = 278;
            this.lbDepartmentKeyin.Text = "所属部门：";
            // 
            // lbtype
            // 
            this.lbtype.AutoSize = true;
            this.lbtype.Location = new System.Drawing.Point(129, 148);
            this.lbtype.Name = "lbtype";
            this.lbtype.Size = new System.Drawing.Size(65, 12);
            this.lbtype.TabIndex = 279;
            this.lbtype.Text = "客户类别：";
            // 
            // picbox
            // 
            this.picbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picbox.Location = new System.Drawing.Point(28, 15);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(99, 128);
            this.picbox.TabIndex = 249;
            this.picbox.TabStop = false;
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirthday.Location = new System.Drawing.Point(193, 42);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(121, 21);
            this.dtpBirthday.TabIndex = 2;
            this.dtpBirthday.Leave += new System.EventHandler(this.dtpBirthday_Leave);
            this.dtpBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBirthday_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(313, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 280;
            this.label12.Text = "*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.dtpEnd);
            this.groupBox2.Controls.Add(this.dtpbegin);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.tbfax);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cbEducationalLevel);
            this.groupBox2.Controls.Add(this.tbphones);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tb_phone);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtCompanyAddress);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtRemark);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtCharacter);
            this.groupBox2.Controls.Add(this.dtpContactTime);
            this.groupBox2.Controls.Add(this.txtEvent);
            this.groupBox2.Controls.Add(this.txtHomePage);
            this.groupBox2.Controls.Add(this.dtpWorkTime);
            this.groupBox2.Controls.Add(this.txtEmail);
            this.groupBox2.Controls.Add(this.txtGraduateSchool);
            this.groupBox2.Controls.Add(this.txtMSN);
            this.groupBox2.Controls.Add(this.txtSpecialty);
            this.groupBox2.Controls.Add(this.txtQQ);
            this.groupBox2.Controls.Add(this.dtpBodyFat);
            this.groupBox2.Controls.Add(this.cbIncomeLevel);
            this.groupBox2.Controls.Add(this.dtpGraduateTime);
            this.groupBox2.Controls.Add(this.txtHobbies);
            this.groupBox2.Controls.Add(this.dtpChildrenBirthday);
            this.groupBox2.Controls.Add(this.dtpSpouseBirthday);
            this.groupBox2.Controls.Add(this.txtPostCode);
            this.groupBox2.Controls.Add(this.txtFax);
            this.groupBox2.Controls.Add(this.txtCompanyTel);
            this.groupBox2.Controls.Add(this.lbQQ);
            this.groupBox2.Controls.Add(this.dtpMotherBirthday);
            this.groupBox2.Controls.Add(this.txtPhone);
            this.groupBox2.Controls.Add(this.dtpFatherBirthday);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.txtFamilyMember);
            this.groupBox2.Controls.Add(this.lbPostCode);
            this.groupBox2.Controls.Add(this.lbCompanyTel);
            this.groupBox2.Controls.Add(this.lbFax);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbHomePage);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.lbMSN);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.lbEmail);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 177);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(510, 445);
            this.groupBox2.TabIndex = 252;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "详细信息";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(215, 272);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 312;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(215, 249);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 311;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(215, 222);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 310;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(215, 199);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 309;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(153, 300);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 308;
            this.label14.Text = "到";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpEnd.Location = new System.Drawing.Point(176, 296);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowUpDown = true;
            this.dtpEnd.Size = new System.Drawing.Size(58, 21);
            this.dtpEnd.TabIndex = 38;
            // 
            // dtpbegin
            // 
            this.dtpbegin.CustomFormat = "HH:mm";
            this.dtpbegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpbegin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpbegin.Location = new System.Drawing.Point(87, 296);
            this.dtpbegin.Name = "dtpbegin";
            this.dtpbegin.ShowUpDown = true;
            this.dtpbegin.Size = new System.Drawing.Size(58, 21);
            this.dtpbegin.TabIndex = 37;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 301);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 305;
            this.label13.Text = "合适联系时间：";
            // 
            // tbfax
            // 
            this.tbfax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbfax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbfax.Location = new System.Drawing.Point(143, 95);
            this.tbfax.MaxLength = 8;
            this.tbfax.Name = "tbfax";
            this.tbfax.Size = new System.Drawing.Size(99, 21);
            this.tbfax.TabIndex = 20;
            this.tbfax.Leave += new System.EventHandler(this.tbfax_Leave);
            this.tbfax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(127, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 304;
            this.label11.Text = "—";
            // 
            // cbEducationalLevel
            // 
            this.cbEducationalLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbEducationalLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbEducationalLevel.FormattingEnabled = true;
            this.cbEducationalLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbEducationalLevel.Items.AddRange(new object[] {
            "小学",
            "初中",
            "中专",
            "高中",
            "大专",
            "本科",
            "硕士研究生",
            "博士研究生",
            "其他"});
            this.cbEducationalLevel.Location = new System.Drawing.Point(330, 145);
            this.cbEducationalLevel.MaxLength = 20;
            this.cbEducationalLevel.Name = "cbEducationalLevel";
            this.cbEducationalLevel.Size = new System.Drawing.Size(156, 20);
            this.cbEducationalLevel.TabIndex = 26;
            // 
            // tbphones
            // 
            this.tbphones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbphones.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbphones.Location = new System.Drawing.Point(144, 46);
            this.tbphones.MaxLength = 8;
            this.tbphones.Name = "tbphones";
            this.tbphones.Size = new System.Drawing.Size(99, 21);
            this.tbphones.TabIndex = 15;
            this.tbphones.Leave += new System.EventHandler(this.tbphones_Leave);
            this.tbphones.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbphones_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(127, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 300;
            this.label10.Text = "—";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(153, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 299;
            this.label9.Text = "到";
            // 
            // tb_phone
            // 
            this.tb_phone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_phone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_phone.Location = new System.Drawing.Point(144, 20);
            this.tb_phone.MaxLength = 8;
            this.tb_phone.Name = "tb_phone";
            this.tb_phone.Size = new System.Drawing.Size(99, 21);
            this.tb_phone.TabIndex = 12;
            this.tb_phone.Leave += new System.EventHandler(this.tb_phone_Leave);
            this.tb_phone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_phone_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(128, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 296;
            this.label8.Text = "—";
            // 
            // txtCompanyAddress
            // 
            this.txtCompanyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtCompanyAddress.Location = new System.Drawing.Point(87, 321);
            this.txtCompanyAddress.MaxLength = 125;
            this.txtCompanyAddress.Name = "txtCompanyAddress";
            this.txtCompanyAddress.Size = new System.Drawing.Size(406, 21);
            this.txtCompanyAddress.TabIndex = 39;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 323);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 295;
            this.label7.Text = "家庭地址：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 294;
            this.label1.Text = "备注：";
            // 
            // txtCharacter
            // 
            this.txtCharacter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCharacter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtCharacter.Location = new System.Drawing.Point(330, 269);
            this.txtCharacter.MaxLength = 125;
            this.txtCharacter.Name = "txtCharacter";
            this.txtCharacter.Size = new System.Drawing.Size(156, 21);
            this.txtCharacter.TabIndex = 36;
            // 
            // dtpContactTime
            // 
            this.dtpContactTime.CustomFormat = "HH:mm";
            this.dtpContactTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpContactTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpContactTime.Location = new System.Drawing.Point(181, 120);
            this.dtpContactTime.Name = "dtpContactTime";
            this.dtpContactTime.ShowUpDown = true;
            this.dtpContactTime.Size = new System.Drawing.Size(58, 21);
            this.dtpContactTime.TabIndex = 23;
            // 
            // txtEvent
            // 
            this.txtEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEvent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtEvent.Location = new System.Drawing.Point(87, 346);
            this.txtEvent.MaxLength = 125;
            this.txtEvent.Multiline = true;
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEvent.Size = new System.Drawing.Size(406, 45);
            this.txtEvent.TabIndex = 40;
            // 
            // dtpWorkTime
            // 
            this.dtpWorkTime.CustomFormat = "HH:mm";
            this.dtpWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWorkTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpWorkTime.Location = new System.Drawing.Point(87, 120);
            this.dtpWorkTime.Name = "dtpWorkTime";
            this.dtpWorkTime.ShowUpDown = true;
            this.dtpWorkTime.Size = new System.Drawing.Size(58, 21);
            this.dtpWorkTime.TabIndex = 22;
            // 
            // txtGraduateSchool
            // 
            this.txtGraduateSchool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGraduateSchool.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtGraduateSchool.Location = new System.Drawing.Point(330, 169);
            this.txtGraduateSchool.MaxLength = 50;
            this.txtGraduateSchool.Name = "txtGraduateSchool";
            this.txtGraduateSchool.Size = new System.Drawing.Size(156, 21);
            this.txtGraduateSchool.TabIndex = 28;
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpecialty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecialty.Location = new System.Drawing.Point(330, 194);
            this.txtSpecialty.MaxLength = 50;
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.Size = new System.Drawing.Size(156, 21);
            this.txtSpecialty.TabIndex = 30;
            // 
            // dtpBodyFat
            // 
            this.dtpBodyFat.CustomFormat = "yyyy-MM-dd";
            this.dtpBodyFat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBodyFat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpBodyFat.Location = new System.Drawing.Point(330, 244);
            this.dtpBodyFat.Name = "dtpBodyFat";
            this.dtpBodyFat.Size = new System.Drawing.Size(156, 21);
            this.dtpBodyFat.TabIndex = 34;
            this.dtpBodyFat.Leave += new System.EventHandler(this.dtpBodyFat_Leave);
            this.dtpBodyFat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBodyFat_KeyPress);
            // 
            // cbIncomeLevel
            // 
            this.cbIncomeLevel.FormattingEnabled = true;
            this.cbIncomeLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbIncomeLevel.Items.AddRange(new object[] {
            "1000以下",
            "1001-3000",
            "3001-5000",
            "5001-10000",
            "10001-20000",
            "20001以上"});
            this.cbIncomeLevel.Location = new System.Drawing.Point(87, 146);
            this.cbIncomeLevel.MaxLength = 50;
            this.cbIncomeLevel.Name = "cbIncomeLevel";
            this.cbIncomeLevel.Size = new System.Drawing.Size(156, 20);
            this.cbIncomeLevel.TabIndex = 25;
            this.cbIncomeLevel.Text = "1001-3000";
            // 
            // dtpGraduateTime
            // 
            this.dtpGraduateTime.CustomFormat = "yyyy-MM-dd";
            this.dtpGraduateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGraduateTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpGraduateTime.Location = new System.Drawing.Point(330, 219);
            this.dtpGraduateTime.Name = "dtpGraduateTime";
            this.dtpGraduateTime.Size = new System.Drawing.Size(156, 21);
            this.dtpGraduateTime.TabIndex = 32;
            this.dtpGraduateTime.Leave += new System.EventHandler(this.dtpGraduateTime_Leave);
            this.dtpGraduateTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpGraduateTime_KeyPress);
            // 
            // txtHobbies
            // 
            this.txtHobbies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHobbies.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHobbies.Location = new System.Drawing.Point(330, 120);
            this.txtHobbies.MaxLength = 125;
            this.txtHobbies.Name = "txtHobbies";
            this.txtHobbies.Size = new System.Drawing.Size(156, 21);
            this.txtHobbies.TabIndex = 24;
            // 
            // dtpChildrenBirthday
            // 
            this.dtpChildrenBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpChildrenBirthday.Enabled = false;
            this.dtpChildrenBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChildrenBirthday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpChildrenBirthday.Location = new System.Drawing.Point(87, 270);
            this.dtpChildrenBirthday.Name = "dtpChildrenBirthday";
            this.dtpChildrenBirthday.Size = new System.Drawing.Size(123, 21);
            this.dtpChildrenBirthday.TabIndex = 35;
            this.dtpChildrenBirthday.ValueChanged += new System.EventHandler(this.dtpChildrenBirthday_ValueChanged);
            this.dtpChildrenBirthday.Leave += new System.EventHandler(this.dtpChildrenBirthday_Leave);
            this.dtpChildrenBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpChildrenBirthday_KeyPress);
            // 
            // dtpSpouseBirthday
            // 
            this.dtpSpouseBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpSpouseBirthday.Enabled = false;
            this.dtpSpouseBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSpouseBirthday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpSpouseBirthday.Location = new System.Drawing.Point(87, 245);
            this.dtpSpouseBirthday.Name = "dtpSpouseBirthday";
            this.dtpSpouseBirthday.Size = new System.Drawing.Size(123, 21);
            this.dtpSpouseBirthday.TabIndex = 33;
            this.dtpSpouseBirthday.ValueChanged += new System.EventHandler(this.dtpSpouseBirthday_ValueChanged);
            this.dtpSpouseBirthday.Leave += new System.EventHandler(this.dtpSpouseBirthday_Leave);
            this.dtpSpouseBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSpouseBirthday_KeyPress);
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFax.Location = new System.Drawing.Point(87, 95);
            this.txtFax.MaxLength = 4;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(40, 21);
            this.txtFax.TabIndex = 19;
            this.txtFax.Leave += new System.EventHandler(this.txtFax_Leave);
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQQ_KeyPress);
            // 
            // dtpMotherBirthday
            // 
            this.dtpMotherBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpMotherBirthday.Enabled = false;
            this.dtpMotherBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMotherBirthday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpMotherBirthday.Location = new System.Drawing.Point(87, 220);
            this.dtpMotherBirthday.Name = "dtpMotherBirthday";
            this.dtpMotherBirthday.Size = new System.Drawing.Size(123, 21);
            this.dtpMotherBirthday.TabIndex = 31;
            this.dtpMotherBirthday.ValueChanged += new System.EventHandler(this.dtpMotherBirthday_ValueChanged);
            this.dtpMotherBirthday.Leave += new System.EventHandler(this.dtpMotherBirthday_Leave);
            this.dtpMotherBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpMotherBirthday_KeyPress);
            // 
            // dtpFatherBirthday
            // 
            this.dtpFatherBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpFatherBirthday.Enabled = false;
            this.dtpFatherBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFatherBirthday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpFatherBirthday.Location = new System.Drawing.Point(87, 195);
            this.dtpFatherBirthday.Name = "dtpFatherBirthday";
            this.dtpFatherBirthday.Size = new System.Drawing.Size(123, 21);
            this.dtpFatherBirthday.TabIndex = 29;
            this.dtpFatherBirthday.ValueChanged += new System.EventHandler(this.dtpFatherBirthday_ValueChanged);
            this.dtpFatherBirthday.Leave += new System.EventHandler(this.dtpFatherBirthday_Leave);
            this.dtpFatherBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpFatherBirthday_KeyPress);
            // 
            // txtFamilyMember
            // 
            this.txtFamilyMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFamilyMember.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFamilyMember.Location = new System.Drawing.Point(87, 169);
            this.txtFamilyMember.MaxLength = 50;
            this.txtFamilyMember.Name = "txtFamilyMember";
            this.txtFamilyMember.Size = new System.Drawing.Size(156, 21);
            this.txtFamilyMember.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 274);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 285;
            this.label4.Text = "孩子的生日：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(23, 150);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 260;
            this.label27.Text = "收入水平：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 284;
            this.label3.Text = "配偶的生日：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 174);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 278;
            this.label19.Text = "家庭成员：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 224);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 282;
            this.label2.Text = "母亲的生日：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 124);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 258;
            this.label25.Text = "工作时间：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 281;
            this.label6.Text = "父亲的生日：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(23, 348);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 255;
            this.label23.Text = "近期事情：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(291, 273);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 288;
            this.label5.Text = "性格：";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(291, 198);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 263;
            this.label30.Text = "专业：";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(267, 173);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 262;
            this.label29.Text = "毕业学校：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(267, 149);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 261;
            this.label28.Text = "教育水平：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(243, 248);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 272;
            this.label22.Text = "初次认识日期：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(267, 223);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 274;
            this.label31.Text = "毕业时间：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(267, 124);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 254;
            this.label20.Text = "兴趣爱好：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 622);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 35);
            this.panel1.TabIndex = 275;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "jpg files (*.jpg)|*.jpg|bmp files (*.bmp)|*.bmp|gif files (*.gif)|*.gif|png files (*.png)|*.png";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(249, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(156, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 42;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChoice
            // 
            this.btnChoice.Location = new System.Drawing.Point(39, 147);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.Size = new System.Drawing.Size(75, 23);
            this.btnChoice.TabIndex = 275;
            this.btnChoice.Text = "选择头像";
            this.btnChoice.UseVisualStyleBackColor = true;
            this.btnChoice.Click += new System.EventHandler(this.btnChoice_Click);
            // 
            // UCInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "UCInfo";
            this.Size = new System.Drawing.Size(510, 657);
            this.Load += new System.EventHandler(this.UCInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtQQ;
        private System.Windows.Forms.TextBox txtHomePage;
        private System.Windows.Forms.TextBox txtMSN;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCompanyTel;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.TextBox txtMobileNumber;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtPopsinger;
        private System.Windows.Forms.ComboBox cbMarital;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label lbHomePage;
        private System.Windows.Forms.Label lbMSN;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.Label lbQQ;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbCompany;
        private System.Windows.Forms.Label lbMobileNumber;
        private System.Windows.Forms.Label lbFax;
        private System.Windows.Forms.Label lbPopsinger;
        private System.Windows.Forms.Label lbCompanyTel;
        private System.Windows.Forms.Label lbPostCode;
        private System.Windows.Forms.Label lbBirthday;
        private System.Windows.Forms.Label lbMarital;
        private System.Windows.Forms.Label lbsex;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox picbox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtHobbies;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbIncomeLevel;
        private System.Windows.Forms.TextBox txtGraduateSchool;
        private System.Windows.Forms.TextBox txtSpecialty;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtEvent;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpChildrenBirthday;
        private System.Windows.Forms.DateTimePicker dtpSpouseBirthday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpMotherBirthday;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpFatherBirthday;
        private System.Windows.Forms.TextBox txtFamilyMember;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtpBodyFat;
        private System.Windows.Forms.DateTimePicker dtpGraduateTime;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtCharacter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpWorkTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private DiectMaketing.Skin.ButtonEx btnChoice;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtCompanyAddress;
        private System.Windows.Forms.Label label7;
        internal DiectMaketing.Skin.ButtonEx btnCancel;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_phone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbphones;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbDepartmentKeyin;
        private System.Windows.Forms.Label lbDepartmentKeyin;
        private System.Windows.Forms.Label lbtype;
        private System.Windows.Forms.TextBox tbfax;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbEducationalLevel;
        private System.Windows.Forms.DateTimePicker dtpContactTime;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpbegin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtJiguan;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private DiectMaketing.Skin.ButtonEx btnAdd;
    }
}
