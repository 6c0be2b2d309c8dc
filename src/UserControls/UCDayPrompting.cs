/*
 * A WinForms user control for entering or editing one daily reminder: the alert time, checked
 * weekdays, week and month intervals, an optional next time, an expiry time, a priority and a
 * message. Assigning Model fills the controls through SetValue and changes the button caption to
 * "修改", which btnAdd_Click later reads to choose between update and add. btnAdd_Click validates
 * the input, copies the controls into a new DayPrompting through SetModel, passes it to
 * MainHandle, starts a background requery and closes the parent form with OK. The _nextdate field
 * is set by the next-time picker's ValueChanged and cleared when the checkbox is unchecked, and
 * both ValidateInput and SetModel depend on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing.UserControls
{
    /// <summary>
    /// 日提示
    /// </summary>
    public class UCDayPrompting : UserControl
    {
        private IContainer components;
        private DateTimePicker dtpalertTime;
        private Label label2;
        private Label label6;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private DateTimePicker dtpNextTime;
        private DateTimePicker dtpLostTime;
        private TextBox txtMsg;
        private Panel panel1;
        internal DiectMaketing.Skin.ButtonEx btnCancel;
        internal DiectMaketing.Skin.ButtonEx btnAdd;
        private NumericUpDown nudMonth;
        private NumericUpDown nudWeek;
        private Label label8;
        private CheckedListBox clbWeekPrompting;
        private ComboBox cbLevel;
        private CheckBox checkBox1;

        /// <summary>
        /// Holds the record passed in through Model; in edit mode it supplies DayPromptingID, and
        /// in add mode it stays unset.
        /// </summary>
        private DayPrompting _model;
        /// <summary>
        /// Shared by all three date pickers: it becomes true after the first bad-key warning and
        /// goes back to false when any picker loses focus, so the warning shows once per visit.
        /// </summary>
        private bool isKeypress;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private bool _filtering;
        private DateTime _day;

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
            this.dtpalertTime = new DateTimePicker();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.dtpNextTime = new DateTimePicker();
            this.dtpLostTime = new DateTimePicker();
            this.txtMsg = new TextBox();
            this.panel1 = new Panel();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.btnAdd = new DiectMaketing.Skin.ButtonEx();
            this.nudMonth = new NumericUpDown();
            this.nudWeek = new NumericUpDown();
            this.label8 = new Label();
            this.clbWeekPrompting = new CheckedListBox();
            this.cbLevel = new ComboBox();
            this.checkBox1 = new CheckBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.nudMonth)).BeginInit();
            ((ISupportInitialize)(this.nudWeek)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpalertTime
            // 
            this.dtpalertTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtpalertTime.Format = DateTimePickerFormat.Custom;
            this.dtpalertTime.ImeMode = ImeMode.Hangul;
            this.dtpalertTime.Location = new Point(74, 5);
            this.dtpalertTime.Name = "dtpalertTime";
            this.dtpalertTime.Size = new Size(168, 21);
            this.dtpalertTime.TabIndex = 0;
            this.dtpalertTime.Leave += new EventHandler(this.dtpalertTime_Leave);
            this.dtpalertTime.KeyPress += new KeyPressEventHandler(this.dtpalertTime_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 157);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 286;
            this.label2.Text = "隔周提示：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 285;
            this.label6.Text = "提示时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 182);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 287;
            this.label1.Text = "隔月提示：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 229);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 288;
            this.label3.Text = "下次时间：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 253);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 289;
            this.label4.Text = "失效时间：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 301);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 290;
            this.label5.Text = "提示事情：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 277);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 12);
            this.label7.TabIndex = 291;
            this.label7.Text = "提示级别：";
            // 
            // dtpNextTime
            // 
            this.dtpNextTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtpNextTime.Enabled = false;
            this.dtpNextTime.Format = DateTimePickerFormat.Custom;
            this.dtpNextTime.ImeMode = ImeMode.Hangul;
            this.dtpNextTime.Location = new Point(74, 224);
            this.dtpNextTime.Name = "dtpNextTime";
            this.dtpNextTime.Size = new Size(168, 21);
            this.dtpNextTime.TabIndex = 4;
            this.dtpNextTime.ValueChanged += new EventHandler(this.dtpNextTime_ValueChanged);
            this.dtpNextTime.Leave += new EventHandler(this.dtpNextTime_Leave);
            this.dtpNextTime.KeyPress += new KeyPressEventHandler(this.dtpNextTime_KeyPress);
            // 
            // dtpLostTime
            // 
            this.dtpLostTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtpLostTime.Format = DateTimePickerFormat.Custom;
            this.dtpLostTime.ImeMode = ImeMode.Hangul;
            this.dtpLostTime.Location = new Point(74, 249);
            this.dtpLostTime.Name = "dtpLostTime";
            this.dtpLostTime.Size = new Size(168, 21);
            this.dtpLostTime.TabIndex = 5;
            this.dtpLostTime.Leave += new EventHandler(this.dtpLostTime_Leave);
            this.dtpLostTime.KeyPress += new KeyPressEventHandler(this.dtpLostTime_KeyPress);
            // 
            // txtMsg
            // 
            this.txtMsg.ImeMode = ImeMode.Hangul;
            this.txtMsg.Location = new Point(74, 297);
            this.txtMsg.MaxLength = 250;
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = ScrollBars.Both;
            this.txtMsg.Size = new Size(168, 73);
            this.txtMsg.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 386);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(256, 35);
            this.panel1.TabIndex = 299;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(131, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(35, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // nudMonth
            // 
            this.nudMonth.ImeMode = ImeMode.Hangul;
            this.nudMonth.Location = new Point(74, 177);
            this.nudMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudMonth.Name = "nudMonth";
            this.nudMonth.Size = new Size(168, 21);
            this.nudMonth.TabIndex = 3;
            // 
            // nudWeek
            // 
            this.nudWeek.ImeMode = ImeMode.Hangul;
            this.nudWeek.Location = new Point(74, 153);
            this.nudWeek.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudWeek.Name = "nudWeek";
            this.nudWeek.Size = new Size(168, 21);
            this.nudWeek.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 34);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 12);
            this.label8.TabIndex = 302;
            this.label8.Text = "星期提示：";
            // 
            // clbWeekPrompting
            // 
            this.clbWeekPrompting.FormattingEnabled = true;
            this.clbWeekPrompting.ImeMode = ImeMode.Hangul;
            this.clbWeekPrompting.Items.AddRange(new object[] {
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期日"});
            this.clbWeekPrompting.Location = new Point(74, 31);
            this.clbWeekPrompting.Name = "clbWeekPrompting";
            this.clbWeekPrompting.Size = new Size(168, 116);
            this.clbWeekPrompting.TabIndex = 1;
            // 
            // cbLevel
            // 
            this.cbLevel.FormattingEnabled = true;
            this.cbLevel.ImeMode = ImeMode.Hangul;
            this.cbLevel.Items.AddRange(new object[] {
            "普通",
            "重要",
            "紧急"});
            this.cbLevel.Location = new Point(74, 273);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.Size = new Size(168, 20);
            this.cbLevel.TabIndex = 6;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(74, 202);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(120, 16);
            this.checkBox1.TabIndex = 303;
            this.checkBox1.Text = "设置下次提示时间";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // UCDayPrompting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.cbLevel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudWeek);
            this.Controls.Add(this.nudMonth);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.dtpLostTime);
            this.Controls.Add(this.dtpNextTime);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpalertTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.clbWeekPrompting);
            this.DoubleBuffered = true;
            this.Name = "UCDayPrompting";
            this.Size = new Size(256, 421);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.nudMonth)).EndInit();
            ((ISupportInitialize)(this.nudWeek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 设置获取当前操作模型
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DayPrompting Model
        {
            get { return _model; }
            set
            {
                // SetValue reads _model's fields at once, so assigning null here throws a
                // NullReferenceException.
                _model = value;
                SetValue();
            }
        }

        public bool Filtering
        {
            get { return _filtering; }
            set { _filtering = value; }
        }

        /// <summary>
        /// 当前日期
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Day
        {
            get { return _day; }
            set
            {
                _day = value;

                // The requery runs only when Filtering is on and the control is not in the
                // designer, and it runs on a new thread so the setter returns at once.
                if (Filtering && !DesignMode)
                {
                    new Thread(delegate()
                    {
                        MainHandle.QueryDayPrompting();
                    }).Start();
                }
                dtpalertTime.Value = _day;
            }
        }

        public UCDayPrompting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        private void SetValue()
        {
            // This caption marks edit mode; btnAdd_Click compares against this exact text to call
            // update instead of add.
            btnAdd.Text = "修改";
            dtpalertTime.Value = _model.DateTime;     //提示时间
            nudWeek.Value = _model.WeekInterval;    //隔周提示
            nudMonth.Value = _model.DayInterval;       //隔月提示
            // The date 1753-01-01 means "no next time". SetModel writes the same value when none
            // is chosen, so the two methods round-trip.
            if (_model.NextPrompting.Date == DateTime.Parse("1753-01-01").Date)
            {
                // Unchecking raises CheckedChanged, which disables the picker and clears
                // _nextdate.
                checkBox1.Checked = false;
                dtpNextTime.Enabled = false;
            }
            else
            {
                checkBox1.Checked = true;
                // Checking the box enables the picker. Setting a different Value raises
                // ValueChanged, which fills _nextdate so that SetModel keeps this time.
                dtpNextTime.Value = _model.NextPrompting;    //下次时间
            }
            dtpLostTime.Value = _model.LoseEfficacyPrompting;//失效时间
            cbLevel.SelectedItem = _model.Priority;    //提示级别

            //提示事情 
            txtMsg.Text = _model.EventPrompting;

            //框选周几提示
            if (_model.WeekPrompting != null && string.Empty != _model.WeekPrompting)
            {
                // Each character is matched against a weekday suffix, and other characters are
                // ignored. For example, "一三日" checks items 0, 2 and 6. Existing checks are never
                // cleared here.
                var chars = _model.WeekPrompting.ToCharArray();

                foreach (var c in chars)
                {
                    switch (c.ToString())
                    {
                        case "一":
                            clbWeekPrompting.SetItemChecked(0, true);
                            break;
                        case "二":
                            clbWeekPrompting.SetItemChecked(1, true);
                            break;
                        case "三":
                            clbWeekPrompting.SetItemChecked(2, true);
                            break;
                        case "四":
                            clbWeekPrompting.SetItemChecked(3, true);
                            break;
                        case "五":
                            clbWeekPrompting.SetItemChecked(4, true);
                            break;
                        case "六":
                            clbWeekPrompting.SetItemChecked(5, true);
                            break;
                        case "日":
                            clbWeekPrompting.SetItemChecked(6, true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置模型
        /// </summary>
        private void SetModel(DayPrompting model)
        {
            model.DateTime = dtpalertTime.Value;     //提示时间
            model.WeekInterval = (int)nudWeek.Value;    //隔周提示
            model.DayInterval = (int)nudMonth.Value;    //隔月提示
            // The next time is kept only when the box is checked and the picker's value has
            // changed since it was last unchecked. Otherwise the 1753-01-01 marker is stored.
            if (_nextdate != string.Empty && checkBox1.Checked)
            {
                model.NextPrompting = dtpNextTime.Value;   //下次时间
            }
            else
            {
                model.NextPrompting = DateTime.Parse("1753-01-01");
            }
            model.LoseEfficacyPrompting = dtpLostTime.Value;//失效时间
            // If no level is selected, Priority becomes an empty string rather than null.
            if (cbLevel.SelectedItem != null)
            {
                model.Priority = cbLevel.SelectedItem as string;      //提示级别
            }
            else
            {
                model.Priority = string.Empty;
            }

            //提示事情 
            model.EventPrompting = txtMsg.Text;

            //是否完成
            model.IsAccomplish = false;

            //框选周几提示
            model.WeekPrompting = string.Empty;
            // Checked items are visited in list order with "星期" stripped. Checking Monday and
            // Wednesday gives "一三", the format that SetValue parses back.
            foreach (string item in clbWeekPrompting.CheckedItems)
            {
                model.WeekPrompting += item.Replace("星期", string.Empty);
            }
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        private bool ValidateInput()
        {
            // This comparison applies only while _nextdate is non-empty. Equal times also fail,
            // because the alert must be strictly earlier.
            if (_nextdate != string.Empty && dtpalertTime.Value >= dtpNextTime.Value)
            {
                MsgBox.Show("提示日期要小于下次提示日期", "提示");
                dtpNextTime.Focus();
                return false;
            }
            // The expiry must be strictly later than the alert time, or focus moves to the expiry
            // picker.
            if (dtpalertTime.Value >= dtpLostTime.Value)
            {
                MsgBox.Show("提示日期要小于提示失效时间", "提示");
                dtpLostTime.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A fresh model is always built from the controls, so fields not set by SetModel keep
            // DayPrompting's defaults.
            var addModel = new DayPrompting();
            if (ValidateInput())
            {
                SetModel(addModel);

                if (btnAdd.Text == "修改")
                {
                    // Copying the existing ID makes the update target the record that was loaded
                    // through Model.
                    addModel.DayPromptingID = _model.DayPromptingID;
                    MainHandle.UpdateDayPrompting(addModel);
                    // The requery runs on its own thread, so the dialog closes without waiting for
                    // it.
                    new Thread(delegate()
                    {
                        MainHandle.QueryDayPrompting();
                    }).Start();
                }
                else
                {
                    MainHandle.AddDayPrompting(addModel);
                    new Thread(delegate()
                    {
                        MainHandle.QueryDayPrompting();
                    }).Start();
                }

                //添加成功之后直接关闭窗体
                if (ParentForm != null)
                {
                    // Setting DialogResult to OK before closing lets the caller that opened the
                    // form tell a save from a cancel.
                    ParentForm.DialogResult = DialogResult.OK;
                    ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            }
        }

        /// <summary>
        /// 限制输入
        /// </summary>
        private void dtpalertTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass silently, and 8 (backspace) returns early. Any other key shows the
            // warning only if isKeypress is still false. The handler only warns; it does not alter
            // the key.
            dtpalertTime.ImeMode=ImeMode.Hangul;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if(e.KeyChar == 8)
                {
                    return;
                }
                    
                if (isKeypress == false)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
        }

        /// <summary>
        /// Resetting the shared flag lets the next bad key in any picker warn again.
        /// </summary>
        private void dtpalertTime_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
            dtpalertTime.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// This handler works the same way as the alert picker's KeyPress, including the shared
        /// once-only warning.
        /// </summary>
        private void dtpNextTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            dtpNextTime.ImeMode = ImeMode.Hangul;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if(e.KeyChar==8)
                {
                    return;
                }
                if (isKeypress == false)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
        }

        private void dtpNextTime_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
            dtpNextTime.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// This handler works the same way as the alert picker's KeyPress, for the expiry picker.
        /// </summary>
        private void dtpLostTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            dtpLostTime.ImeMode = ImeMode.Hangul;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                if (isKeypress == false)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法", "提示");
                    isKeypress = true;
                }
            }
        }

        private void dtpLostTime_Leave(object sender, EventArgs e)
        {
            isKeypress = false;
            dtpLostTime.ImeMode = ImeMode.Hangul;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is editable only while the box is checked, so _nextdate can only be
            // refilled by a change made while checked.
            if (checkBox1.Checked)
            {
                dtpNextTime.Enabled = true;
            }
            else
            {
                dtpNextTime.Enabled = false;
                // After this, checking the box again without changing the picker stores the
                // 1753-01-01 marker instead of the shown time.
                _nextdate = string.Empty;
            }
        }

        /// <summary>
        /// Only whether this string is empty matters: non-empty means the next-time picker changed
        /// since it was last cleared.
        /// </summary>
        string _nextdate=string.Empty;

        private void dtpNextTime_ValueChanged(object sender, EventArgs e)
        {
            _nextdate = dtpNextTime.Value.ToString();
        }
    }
}
