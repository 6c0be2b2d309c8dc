/*
 * Shows the logged-in user name and a drop-down of the integer keys of MainHandle.UserAllData, and
 * writes the chosen key back to MainHandle.DefAllId. On load it subscribes to
 * MainHandle.RefUserAll and rebuilds the list whenever that event fires. It removes the handler
 * when the control is disposed.
 */
using System;
using System.Windows.Forms;

namespace DiectMaketing.Class
{
    /// <summary>
    /// 短信群发页上方的账号栏：显示登录账号的权限(MainHandle.UserAllData)，选择 MainHandle.DefAllId
    /// </summary>
    public class UCUserAll : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAllId;

        public UCUserAll()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handlers and the first fill run only at run time, not in the designer.
            if (!DesignMode)
            {
                Disposed += new EventHandler(UCUserAll_Disposed);
                MainHandle.RefUserAll += new EventHandler(MainHandle_RefUserAll);
                ShowUserAll();
            }
        }

        void UCUserAll_Disposed(object sender, EventArgs e)
        {
            Disposed -= new EventHandler(UCUserAll_Disposed);
            // Removing the RefUserAll handler stops a disposed control from being refreshed by
            // later raises of that event.
            MainHandle.RefUserAll -= new EventHandler(MainHandle_RefUserAll);
        }

        void MainHandle_RefUserAll(object sender, EventArgs e)
        {
            // RefUserAll may be raised off the UI thread. In that case BeginInvoke queues the
            // refresh on the control's thread instead of touching the controls directly.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ShowUserAll));
                return;
            }
            ShowUserAll();
        }

        private void ShowUserAll()
        {
            lbUser.Text = "账号：" + MainHandle.UserName;
            cbAllId.Items.Clear();
            foreach (int id in MainHandle.UserAllData.Keys)
            {
                cbAllId.Items.Add(id);
            }
            // Items hold boxed ints, and Contains uses Equals, so a DefAllId of 5 matches a listed
            // 5.
            if (cbAllId.Items.Contains(MainHandle.DefAllId))
            {
                cbAllId.SelectedItem = MainHandle.DefAllId;
            }
            else if (cbAllId.Items.Count > 0)
            {
                // Selecting here raises SelectedIndexChanged, which writes the first key into
                // DefAllId. For example, with keys 3 and 5 and a DefAllId of 7, DefAllId becomes
                // 3. With no keys, nothing is selected here.
                cbAllId.SelectedIndex = 0;
            }
        }

        private void cbAllId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item was added by ShowUserAll as an int, so the unboxing cast matches the
            // stored type.
            MainHandle.DefAllId = (int)cbAllId.SelectedItem;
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
            this.lbUser = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAllId = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(22, 16);
            this.lbUser.Name = "lbUser";
            this.lbUser.Text = "账号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 48);
            this.label1.Name = "label1";
            this.label1.Text = "短信权限：";
            // 
            // cbAllId
            // 
            this.cbAllId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAllId.Location = new System.Drawing.Point(88, 44);
            this.cbAllId.Name = "cbAllId";
            this.cbAllId.Size = new System.Drawing.Size(166, 20);
            this.cbAllId.SelectedIndexChanged += new System.EventHandler(this.cbAllId_SelectedIndexChanged);
            // 
            // UCUserAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAllId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbUser);
            this.Name = "UCUserAll";
            this.Size = new System.Drawing.Size(833, 83);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
