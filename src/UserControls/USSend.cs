/*
 * Stacks a UCUserAll strip docked at the top over a UCSms panel that fills the rest, and hands
 * phone lists on to the UCSms panel.
 */
using DiectMaketing.Class;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DiectMaketing.UserControls
{
    public class USSend : UserControl
    {
        private System.ComponentModel.IContainer components;
        private UCUserAll ucUserAll1;
        private UCSms ucSms1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill panel is added before the Top strip so the strip docks first, leaving the panel
        /// 517 minus 83, or 434 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSms1 = new UCSms();
            this.ucUserAll1 = new UCUserAll();
            this.SuspendLayout();
            // 
            // ucSms1
            // 
            this.ucSms1.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ucSms1.Dock = DockStyle.Fill;
            this.ucSms1.Location = new System.Drawing.Point(0, 83);
            this.ucSms1.Name = "ucSms1";
            this.ucSms1.Size = new System.Drawing.Size(833, 434);
            this.ucSms1.TabIndex = 1;
            // 
            // ucUserAll1
            // 
            this.ucUserAll1.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ucUserAll1.Dock = DockStyle.Top;
            this.ucUserAll1.Location = new System.Drawing.Point(0, 0);
            this.ucUserAll1.Name = "ucUserAll1";
            this.ucUserAll1.Size = new System.Drawing.Size(833, 83);
            this.ucUserAll1.TabIndex = 0;
            // 
            // USSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.ucSms1);
            this.Controls.Add(this.ucUserAll1);
            this.Name = "USSend";
            this.Size = new System.Drawing.Size(833, 517);
            this.ResumeLayout(false);
        }

        public USSend()
        {
            InitializeComponent();
        }
        public void AddPhone(List<string> phones)
        {
            ucSms1.AddPhone(phones);
        }
        /// <summary>
        /// Passes value and datetime unchanged to ucSms1.
        /// </summary>
        public void AddPhone(List<string> phones,string value,DateTime datetime)
        {
            ucSms1.AddPhone(phones,value,datetime);
        }
    }
}
