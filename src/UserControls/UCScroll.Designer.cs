using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using DiectMaketing.Model;
using DiectMaketing.PL;
using DiectMaketing.Common;

namespace DiectMaketing.UserControls
{
    public class UCScroll : UserControl
    {
        private Label label1;
        private IContainer components = null;
        private Panel panel2;
        private DiectMaketing.Skin.RollLabel rollLabel1;
        private LinkLabel linklbalter;

        public UCScroll()
        {
            InitializeComponent();

            label1 = new Label();
            label1.AutoSize = true;
            this.rollLabel1.Add(label1, DiectMaketing.Skin.RollLabel.Priority.High);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                MainHandle.TmpOparation += new TempOperationEventHandler(MainHandle_TmpOparation);
                this.Disposed += new EventHandler(UCScroll_Disposed);

                rollLabel1.Start = true;

                new Thread(() =>
                {
                    MainHandle.QueryTemp(4);//滚屏单据操作
                }).Start();
            }
        }

        private void UCScroll_Disposed(object sender, EventArgs e)
        {
            MainHandle.TmpOparation -= new TempOperationEventHandler(MainHandle_TmpOparation);
            this.Disposed -= new EventHandler(UCScroll_Disposed);
        }

        /// <summary>
        /// 初始化滚屏
        /// </summary>
        /// <param name="model">模板</param>
        private void MainHandle_TmpOparation(Tmp1007 model, OperationType type)
        {
            if (model.TmpId == 4)
            {
                if (type == OperationType.Add || type == OperationType.Update || type == OperationType.Query)
                {
                    label1.Text = model.TmpValue;
                }
            }
        }

        private void linklbalter_Click(object sender, EventArgs e)
        {
            using (var frm = new frmADDScroll())
            {
                frm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.rollLabel1 = new DiectMaketing.Skin.RollLabel();
            this.linklbalter = new LinkLabel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rollLabel1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(583, 25);
            this.panel2.TabIndex = 3;
            // 
            // rollLabel1
            // 
            this.rollLabel1.BackColor = Color.FromArgb(128, 208, 255);
            this.rollLabel1.Cursor = Cursors.Default;
            this.rollLabel1.Dock = DockStyle.Fill;
            this.rollLabel1.Interval = 300;
            this.rollLabel1.Location = new Point(0, 0);
            this.rollLabel1.Name = "rollLabel1";
            this.rollLabel1.Size = new Size(583, 25);
            this.rollLabel1.TabIndex = 0;
            // 
            // linklbalter
            // 
            this.linklbalter.Dock = DockStyle.Right;
            this.linklbalter.Name = "linklbalter";
            this.linklbalter.AutoSize = true;
            this.linklbalter.Text = "修改";
            this.linklbalter.TextAlign = ContentAlignment.MiddleCenter;
            this.linklbalter.Click += new EventHandler(this.linklbalter_Click);
            // 
            // UCScroll
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.linklbalter);
            this.Name = "UCScroll";
            this.Size = new Size(583, 25);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
