namespace DiectMaketing.UserControls
{
    partial class UCSelectClien
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMobileNumber = new System.Windows.Forms.TextBox();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.cbDepartmentKeyin = new System.Windows.Forms.ComboBox();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.txtPopsinger = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lbDepartmentKeyin = new System.Windows.Forms.Label();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.lbtype = new System.Windows.Forms.Label();
            this.lbsex = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lbPopsinger = new System.Windows.Forms.Label();
            this.lbCompany = new System.Windows.Forms.Label();
            this.lbMobileNumber = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.btnAdd = new DiectMaketing.Skin.ButtonEx();
            this.cbischeck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGuanJianZi = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobileNumber.Location = new System.Drawing.Point(54, 105);
            this.txtMobileNumber.MaxLength = 11;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(121, 21);
            this.txtMobileNumber.TabIndex = 6;
            this.txtMobileNumber.Leave += new System.EventHandler(this.txtMobileNumber_Leave);
            this.txtMobileNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNumber_KeyPress);
            // 
            // txtClientName
            // 
            this.txtClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientName.Location = new System.Drawing.Point(54, 12);
            this.txtClientName.MaxLength = 50;
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(121, 21);
            this.txtClientName.TabIndex = 0;
            this.txtClientName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.DisplayMember = "ClientTypeName";
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(233, 105);
            this.cbType.MaxLength = 20;
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(121, 20);
            this.cbType.TabIndex = 7;
            // 
            // cbSex
            // 
            this.cbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cbSex.Location = new System.Drawing.Point(54, 74);
            this.cbSex.MaxLength = 10;
            this.cbSex.Name = "cbSex";
            this.cbSex.Size = new System.Drawing.Size(121, 20);
            this.cbSex.TabIndex = 4;
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Location = new System.Drawing.Point(233, 44);
            this.txtCompany.MaxLength = 125;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(121, 21);
            this.txtCompany.TabIndex = 3;
            this.txtCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // cbDepartmentKeyin
            // 
            this.cbDepartmentKeyin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbDepartmentKeyin.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDepartmentKeyin.DisplayMember = "DepartmentName";
            this.cbDepartmentKeyin.FormattingEnabled = true;
            this.cbDepartmentKeyin.Location = new System.Drawing.Point(233, 74);
            this.cbDepartmentKeyin.MaxLength = 50;
            this.cbDepartmentKeyin.Name = "cbDepartmentKeyin";
            this.cbDepartmentKeyin.Size = new System.Drawing.Size(121, 20);
            this.cbDepartmentKeyin.TabIndex = 5;
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpBirthday.Enabled = false;
            this.dtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirthday.Location = new System.Drawing.Point(75, 44);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(100, 21);
            this.dtpBirthday.TabIndex = 2;
            this.dtpBirthday.ValueChanged += new System.EventHandler(this.dtpBirthday_ValueChanged);
            this.dtpBirthday.Leave += new System.EventHandler(this.dtpBirthday_Leave);
            this.dtpBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBirthday_KeyPress);
            // 
            // txtPopsinger
            // 
            this.txtPopsinger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPopsinger.Location = new System.Drawing.Point(233, 12);
            this.txtPopsinger.MaxLength = 50;
            this.txtPopsinger.Name = "txtPopsinger";
            this.txtPopsinger.Size = new System.Drawing.Size(121, 21);
            this.txtPopsinger.TabIndex = 1;
            this.txtPopsinger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(14, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 245;
            this.lblName.Text = "名称：";
            // 
            // lbDepartmentKeyin
            // 
            this.lbDepartmentKeyin.AutoSize = true;
            this.lbDepartmentKeyin.Location = new System.Drawing.Point(190, 78);
            this.lbDepartmentKeyin.Name = "lbDepartmentKeyin";
            this.lbDepartmentKeyin.Size = new System.Drawing.Size(41, 12);
            this.lbDepartmentKeyin.TabIndex = 246;
            this.lbDepartmentKeyin.Text = "部门：";
            // 
            // lbBirthday
            // 
            this.lbBirthday.AutoSize = true;
            this.lbBirthday.Location = new System.Drawing.Point(14, 48);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(41, 12);
            this.lbBirthday.TabIndex = 249;
            this.lbBirthday.Text = "生日：";
            // 
            // lbtype
            // 
            this.lbtype.AutoSize = true;
            this.lbtype.Location = new System.Drawing.Point(188, 111);
            this.lbtype.Name = "lbtype";
            this.lbtype.Size = new System.Drawing.Size(41, 12);
            this.lbtype.TabIndex = 247;
            this.lbtype.Text = "类别：";
            // 
            // lbsex
            // 
            this.lbsex.AutoSize = true;
            this.lbsex.Location = new System.Drawing.Point(14, 78);
            this.lbsex.Name = "lbsex";
            this.lbsex.Size = new System.Drawing.Size(41, 12);
            this.lbsex.TabIndex = 248;
            this.lbsex.Text = "性别：";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.Location = new System.Drawing.Point(52, 136);
            this.txtAddress.MaxLength = 125;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 21);
            this.txtAddress.TabIndex = 244;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 142);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 253;
            this.label24.Text = "地址：";
            // 
            // lbPopsinger
            // 
            this.lbPopsinger.AutoSize = true;
            this.lbPopsinger.Location = new System.Drawing.Point(190, 14);
            this.lbPopsinger.Name = "lbPopsinger";
            this.lbPopsinger.Size = new System.Drawing.Size(41, 12);
            this.lbPopsinger.TabIndex = 250;
            this.lbPopsinger.Text = "职业：";
            // 
            // lbCompany
            // 
            this.lbCompany.AutoSize = true;
            this.lbCompany.Location = new System.Drawing.Point(190, 47);
            this.lbCompany.Name = "lbCompany";
            this.lbCompany.Size = new System.Drawing.Size(41, 12);
            this.lbCompany.TabIndex = 252;
            this.lbCompany.Text = "公司：";
            // 
            // lbMobileNumber
            // 
            this.lbMobileNumber.AutoSize = true;
            this.lbMobileNumber.Location = new System.Drawing.Point(12, 110);
            this.lbMobileNumber.Name = "lbMobileNumber";
            this.lbMobileNumber.Size = new System.Drawing.Size(41, 12);
            this.lbMobileNumber.TabIndex = 251;
            this.lbMobileNumber.Text = "手机：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 198);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 35);
            this.panel1.TabIndex = 276;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(179, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(86, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "查询";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbischeck
            // 
            this.cbischeck.AutoSize = true;
            this.cbischeck.Location = new System.Drawing.Point(54, 46);
            this.cbischeck.Name = "cbischeck";
            this.cbischeck.Size = new System.Drawing.Size(15, 14);
            this.cbischeck.TabIndex = 277;
            this.cbischeck.UseVisualStyleBackColor = true;
            this.cbischeck.CheckedChanged += new System.EventHandler(this.cbischeck_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 278;
            this.label1.Text = "关键字查询：";
            // 
            // txtGuanJianZi
            // 
            this.txtGuanJianZi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGuanJianZi.Location = new System.Drawing.Point(86, 166);
            this.txtGuanJianZi.Name = "txtGuanJianZi";
            this.txtGuanJianZi.Size = new System.Drawing.Size(266, 21);
            this.txtGuanJianZi.TabIndex = 279;
            // 
            // UCSelectClien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.txtGuanJianZi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbischeck);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtMobileNumber);
            this.Controls.Add(this.txtClientName);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.cbSex);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.cbDepartmentKeyin);
            this.Controls.Add(this.dtpBirthday);
            this.Controls.Add(this.txtPopsinger);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lbDepartmentKeyin);
            this.Controls.Add(this.lbBirthday);
            this.Controls.Add(this.lbtype);
            this.Controls.Add(this.lbsex);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.lbPopsinger);
            this.Controls.Add(this.lbCompany);
            this.Controls.Add(this.lbMobileNumber);
            this.Name = "UCSelectClien";
            this.Size = new System.Drawing.Size(368, 233);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMobileNumber;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.ComboBox cbDepartmentKeyin;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
        private System.Windows.Forms.TextBox txtPopsinger;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lbDepartmentKeyin;
        private System.Windows.Forms.Label lbBirthday;
        private System.Windows.Forms.Label lbtype;
        private System.Windows.Forms.Label lbsex;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbPopsinger;
        private System.Windows.Forms.Label lbCompany;
        private System.Windows.Forms.Label lbMobileNumber;
        private System.Windows.Forms.Panel panel1;
        internal global::DiectMaketing.Skin.ButtonEx btnCancel;
        internal global::DiectMaketing.Skin.ButtonEx btnAdd;
        private System.Windows.Forms.CheckBox cbischeck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGuanJianZi;

    }
}
