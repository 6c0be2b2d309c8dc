/*
 * A password-change panel that checks the typed old password against MainHandle.UserPwd, encrypts
 * the new one with DESEncrypt and sends it through a Parameter.UserRegistration request on the
 * shared SQL connection. When the request returns a positive result, the account and encrypted
 * password are joined with "⊙" and written to record TmpId 1 through bll. If the confirm button's
 * caption reads "添加", the same handler registers a new account instead. It stores the returned id
 * in MainHandle.UserId and marks the session as logged in. OnLoad has to run before the button is
 * clicked, because OnLoad creates the request object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DiectMaketing.UserControls
{
    public class UCChangePassWord : UserControl
    {
        /// <summary>
        /// Created in OnLoad rather than in the constructor, so btnalter_Click depends on OnLoad
        /// having already run.
        /// </summary>
        Parameter.UserRegistration _registration;
        /// <summary>
        /// Used to add or overwrite the record with TmpId 1 after the server accepts the account
        /// and password.
        /// </summary>
        BLL.Tmp1007 bll;

        private System.ComponentModel.IContainer components = null;
        private DiectMaketing.Skin.ButtonEx btnalter;
        private DiectMaketing.Skin.ButtonEx btncancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboldpassword;
        private System.Windows.Forms.TextBox tbnewpassword;
        private System.Windows.Forms.TextBox tbcomfirmpassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tboldpwd;

        public UCChangePassWord()
        {
            InitializeComponent();
            bll = new BLL.Tmp1007();
            
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Outside the designer only, the registration object is created and the MainHandle
            // session values are read.
            if (!this.DesignMode)
            {
                _registration = new Parameter.UserRegistration();
                // The account box is read-only, so the account always comes from the session's
                // user name.
                tboldpassword.Text = MainHandle.UserName;//将原帐号初始化
                if (MainHandle.Login)
                {
                    tboldpassword.Text = MainHandle.UserName;
                }
            }

        }
        private void btnalter_Click(object sender, EventArgs e)
        {
            if (ValidateInput())
            {
                _registration.UserName = tboldpassword.Text;
                // Only the encrypted form of the new password goes into the request, and the
                // profile fields are blanked so the request carries just the account and password.
                _registration.UserPwd = DBUtility.DESEncrypt.Encrypt(tbnewpassword.Text);
                _registration.phone = string.Empty;
                _registration.qq = string.Empty;
                _registration.email = string.Empty;
                _registration.Name = string.Empty;
                _registration.company = string.Empty;
                // The caption picks the branch: "添加" registers a new account, and any other
                // caption (the designer sets "修改") changes the logged-in user's password.
                if (btnalter.Text == "添加")
                {
                    if (_registration.ExecuteQuery(Parameter.Connection.SqlConnection))
                    {
                        // A positive result means success and, here, is the new user id; -1 means
                        // the account name is taken; any other value is a generic failure.
                        int result = (int)_registration.Result;
                        if (result > 0)
                        {
                            MainHandle.UserId = result;
                            MainHandle.Login = true;
                            Model.Tmp1007 info = new Model.Tmp1007();
                            info.TmpId = 1;
                            // For example, account "user1" with ciphertext "X" is stored as
                            // "user1⊙X".
                            info.TmpValue = _registration.UserName.ToString() + "⊙" + _registration.UserPwd;
                            bll.Add(info);
                            MsgBox.Show("注册成功！", "提示");
                        }
                        else
                        {
                            if (result == -1)
                            {
                                MsgBox.Show("注册失败！您输入的账号已让人捷足先登了哦。请重新其它账号名称。", "提示");
                                tboldpassword.Text = string.Empty;

                                tboldpassword.Focus();
                            }
                            else
                            {
                                MsgBox.Show("注册失败！", "提示");
                            }
                        }

                    }
                    else
                    {
                        MsgBox.Show("注册失败！请检查网络是否正常.", "提示");
                    }
                }
                else
                {
                    // The update request identifies the account by the current session's user id.
                    _registration.UserId = MainHandle.UserId;
                    if (_registration.ExecuteQuery(Parameter.Connection.SqlConnection))
                    {
                        int result = (int)_registration.Result;
                        if (result > 0)
                        {
                            Model.Tmp1007 info = new Model.Tmp1007();
                            info.TmpId = 1;
                            info.TmpValue = _registration.UserName.ToString() + "⊙" + _registration.UserPwd;

                           // Overwrites record 1, where the registration branch adds it.
                           bll.Update(info);
                            MsgBox.Show("修改成功！", "提示");
                        }
                        else
                        {
                            MsgBox.Show("修改失败！", "提示");
                        }
                    }
                    else
                    {
                        MsgBox.Show("修改失败！请检查网络是否正常.", "提示");
                    }
                }

            }
        }
        /// <summary>
        /// Fills record 1 with only the encrypted, trimmed new password, without the "account⊙"
        /// prefix that btnalter_Click writes.
        /// </summary>
        private void GetModel(Model.Tmp1007 model)
        {
            model.TmpId = 1;
            model.TmpValue = DBUtility.DESEncrypt.Encrypt(tbnewpassword.Text.Trim());

        }
        /// <summary>
        /// The checks run in order and stop at the first failure, focusing the box at fault; all
        /// comparisons use trimmed text, so "abc " matches "abc".
        /// </summary>
        private bool ValidateInput()
        {
            if (tboldpwd.Text.Trim() == string.Empty&& tboldpwd.Text.Trim()=="")
            {
                MsgBox.Show("原密码不能为空", "提示");
                tboldpwd.Focus();
                return false;
            }
            if (tboldpassword.Text.Trim() == "")
            {
                MsgBox.Show("账号不能为空", "提示");
                tboldpassword.Focus();
                return false;
            }
            if (tbnewpassword.Text.Trim() == "")
            {
                MsgBox.Show("新密码不能为空", "提示");
                tbnewpassword.Focus();
                return false;
            }
            if (tbcomfirmpassword.Text.Trim() == "")
            {
                MsgBox.Show("确认密码不能为空", "提示");
                tbcomfirmpassword.Focus();
                return false;
            }
            // The old password is compared as plain text with the session's stored value.
            if (tboldpwd.Text.Trim() != MainHandle.UserPwd)
            {
                MsgBox.Show("原密码不正确", "提示");
                tboldpwd.Focus();
                return false;
            }
            if (tbnewpassword.Text.Trim() != tbcomfirmpassword.Text.Trim())
            {
                MsgBox.Show("两次密码不相等", "提示");
                tbnewpassword.Focus();
                return false;
            }
          
            return true;
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Clears the three password boxes only; the account box keeps its value.
            tbcomfirmpassword.Text = tbnewpassword.Text =tboldpwd.Text= string.Empty;
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tboldpassword = new System.Windows.Forms.TextBox();
            this.tbnewpassword = new System.Windows.Forms.TextBox();
            this.tbcomfirmpassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btncancel = new DiectMaketing.Skin.ButtonEx();
            this.btnalter = new DiectMaketing.Skin.ButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.tboldpwd = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "账号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "新密码：";
            // 
            // tboldpassword
            // 
            this.tboldpassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tboldpassword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tboldpassword.Location = new System.Drawing.Point(88, 8);
            this.tboldpassword.Name = "tboldpassword";
            this.tboldpassword.ReadOnly = true;
            this.tboldpassword.Size = new System.Drawing.Size(166, 21);
            this.tboldpassword.TabIndex = 4;
            // 
            // tbnewpassword
            // 
            this.tbnewpassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbnewpassword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbnewpassword.Location = new System.Drawing.Point(88, 62);
            this.tbnewpassword.Name = "tbnewpassword";
            this.tbnewpassword.PasswordChar = '*';
            this.tbnewpassword.Size = new System.Drawing.Size(166, 21);
            this.tbnewpassword.TabIndex = 5;
            // 
            // tbcomfirmpassword
            // 
            this.tbcomfirmpassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbcomfirmpassword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbcomfirmpassword.Location = new System.Drawing.Point(88, 89);
            this.tbcomfirmpassword.Name = "tbcomfirmpassword";
            this.tbcomfirmpassword.PasswordChar = '*';
            this.tbcomfirmpassword.Size = new System.Drawing.Size(166, 21);
            this.tbcomfirmpassword.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "确认密码：";
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(147, 116);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = "取消";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnalter
            // 
            this.btnalter.Location = new System.Drawing.Point(55, 116);
            this.btnalter.Name = "btnalter";
            this.btnalter.Size = new System.Drawing.Size(75, 23);
            this.btnalter.TabIndex = 0;
            this.btnalter.Text = "修改";
            this.btnalter.UseVisualStyleBackColor = true;
            this.btnalter.Click += new System.EventHandler(this.btnalter_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "原密码：";
            // 
            // tboldpwd
            // 
            this.tboldpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tboldpwd.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tboldpwd.Location = new System.Drawing.Point(88, 35);
            this.tboldpwd.Name = "tboldpwd";
            this.tboldpwd.PasswordChar = '*';
            this.tboldpwd.Size = new System.Drawing.Size(166, 21);
            this.tboldpwd.TabIndex = 9;
            // 
            // UCChangePassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.tboldpwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbcomfirmpassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbnewpassword);
            this.Controls.Add(this.tboldpassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnalter);
            this.DoubleBuffered = true;
            this.Name = "UCChangePassWord";
            this.Size = new System.Drawing.Size(275, 149);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
