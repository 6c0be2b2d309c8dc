/*
 * Provides a WinForms editor for one monthly planned-target record, covering personal, group and
 * team PV figures, new-member counts, a remark, a date and a checked list of clients to follow up.
 * Assigning Model fills the fields and switches the save button's caption into edit mode, and that
 * caption is later read back as the add-or-update flag. On load, a background thread builds one
 * list item per client and marks those already linked to a follow-up record. Saving copies the
 * form into a fresh model, validates it, rejects a second target in the same month and then adds
 * or updates through MainHandle. Checking a client opens a follow-up dialog, and unchecking one
 * can delete that follow-up record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DiectMaketing.Model; 

namespace DiectMaketing.UserControls
{
    public class UCPlannedTarget : UserControl
    {
        public UCPlannedTarget()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The record being edited; it stays null when the control is used to add a new target.
        /// </summary>
        private Model.PlannedTarget _model;
        /// <summary>
        /// 计划目标模型
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Model.PlannedTarget Model
        {
            // Returns the assigned instance itself, and saving never writes the form back into it.
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                // SetValue reads the model's fields directly, so the assigned value is expected to
                // be non-null.
                SetValue();
            }
        }
        /// <summary>
        /// 是否是加载人员标志
        /// </summary>
        private bool _adduser;


        /// <summary>
        /// Shared KeyPress handler for every numeric text box; it lets through only the digits and
        /// backspace (character code 8) and swallows every other key.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Together with each box's MaxLength of 6 or 8, digits-only typing keeps a typed value
            // within int range for the parses in SetModel and ValidateInput.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 值设置
        /// </summary>
        private void SetValue()
        {
            // The caption change is the edit-mode marker that btnAdd_Click checks, so it must stay
            // in step with the string compared there.
            btnAdd.Text = "修改";
            dtTime.Value = _model.DateTimes;
            tbgrpv.Text = _model.GeRenPV.ToString();
            tbgrzqpv.Text = _model.GeRenZhengQuPV.ToString();
            tbxzpv.Text = _model.XiaoZuPV.ToString();
            tbxzzqpv.Text = _model.XiaoZuZhengQuPV.ToString();
            tbttpv.Text = _model.TuanTiPV.ToString();
            tbttzqpv.Text = _model.TuanTiZhengQuPV.ToString();
            tbbyyaoyu.Text = _model.BenYueYaoYuRenYuan.ToString();
            tbxzgk.Text = _model.XinZhengKeHu.ToString();
            tbxzyw.Text = _model.XinZhengYeWwDaiBiao.ToString();
            tbxzywzr.Text = _model.XinZhengYeWuZhuRen.ToString(); 
            tbRemark.Text = _model.BeiZhu; 
        }
        /// <summary>
        /// 设置计划目标模型
        /// </summary>
        /// <param name="model">计划目标模型</param>
        private void SetModel(Model.PlannedTarget model)
        {
            int num = 0;
            if (int.TryParse(tbgrpv.Text, out num))
            {
                model.GeRenPV = num;
            }
            if (int.TryParse(tbgrzqpv.Text, out num))
            {
                model.GeRenZhengQuPV = num;
            }
            if (int.TryParse(tbxzpv.Text, out num))
            {
                model.XiaoZuPV = num;
            }
            if (int.TryParse(tbxzzqpv.Text, out num))
            {
                model.XiaoZuZhengQuPV = num;
            }
            if (int.TryParse(tbttpv.Text, out num))
            {
                model.TuanTiPV = num;
            }
            if (int.TryParse(tbttzqpv.Text, out num))
            {
                model.TuanTiZhengQuPV = num;
            }
            if (int.TryParse(tbbyyaoyu.Text, out num))
            {
                model.BenYueYaoYuRenYuan = num;
            }
            if (int.TryParse(tbxzgk.Text, out num))
            {
                model.XinZhengKeHu = num;
            }
            if (int.TryParse(tbxzyw.Text, out num))
            {
                model.XinZhengYeWwDaiBiao = num;
            }
            if (int.TryParse(tbxzywzr.Text, out num))
            {
                model.XinZhengYeWuZhuRen = num;
            }
            model.BeiZhu = tbRemark.Text;
            // Only the date is taken here; month uniqueness is checked later by isDate on the year
            // and month alone.
            model.DateTimes = dtTime.Value;
            // Builds a comma-separated list of the Tag of every checked item with a non-null tag.
            // The tags hold follow-up record IDs, not client IDs. Checked items tagged 12 and 15
            // give "12,15", and with nothing checked the value stays empty.
            string temp = string.Empty;
            foreach (ListViewItem vItem in lvwList.Items)
            {
                if (vItem.Checked && vItem.Tag != null)
                {
                    if (string.Empty != temp)
                    {
                        temp += ",";
                    }
                    temp += vItem.Tag.ToString();
                }
            }
            model.CID = temp;
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        private bool ValidateInput()
        {
            if (tbgrpv.Text == "")
            {
                MsgBox.Show("个人PV值不能为空", "提示");
                tbgrpv.Focus();
                return false;
            }
            if (tbgrzqpv.Text == "")
            {
                MsgBox.Show("个人争取PV值不能为空", "提示");
                tbgrzqpv.Focus();
                return false;
            }
            // Both texts are known non-empty at this point. A minimum of 500 with a target of 300
            // is rejected, while equal values pass.
            if (int.Parse(tbgrpv.Text) > int.Parse(tbgrzqpv.Text))
            {
                MsgBox.Show("个人PV值要小于个人争取PV值", "提示");
                tbgrpv.Focus();
                return false;
            }
            if (tbxzpv.Text == "")
            {
                MsgBox.Show("小组PV值不能为空", "提示");
                tbxzpv.Focus();
                return false;
            }
            if (tbxzzqpv.Text == "")
            {
                MsgBox.Show("小组争取PV值不能为空", "提示");
                tbxzzqpv.Focus();
                return false;
            }
            if (int.Parse(tbxzpv.Text) > int.Parse(tbxzzqpv.Text))
            {
                MsgBox.Show("小组PV值小于小组争取PV值", "提示");
                tbxzpv.Focus();
                return false;
            }
            if (tbttpv.Text == "")
            {
                MsgBox.Show("团体PV值不能为空", "提示");
                tbttpv.Focus();
                return false;
            }
            if (tbttzqpv.Text == "")
            {
                MsgBox.Show("团体争取PV值不能为空", "提示");
                tbttzqpv.Focus();
                return false;
            }
            if (int.Parse(tbttpv.Text) > int.Parse(tbttzqpv.Text))
            {
                MsgBox.Show("团体PV值小于团体争取PV值", "提示");
                tbttpv.Focus();
                return false;
            }
          
            return true;
        }
        /// <summary>
        /// 是否含有同月份的
        /// </summary>
        /// <param name="model">计划目标</param>
        /// <returns></returns>
        private bool isDate(Model.PlannedTarget model)
        {
            bool r = false;
            foreach (KeyValuePair<int, Model.PlannedTarget> val in MainHandle.PlannedTarget)
            {
                if (val.Value.PlannedTargetID != model.PlannedTargetID)
                {
                    DateTime temp = val.Value.DateTimes;
                    if (temp.ToString("yyyyMM").Equals(model.DateTimes.ToString("yyyyMM")))
                    {
                        r = true;
                        break;
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// The design-time check keeps the designer from starting the loader thread, which reads
        /// MainHandle data.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // The list is built off the UI thread and only the final AddRange is sent back.
                // Because this runs at load time, Model should be assigned before the control
                // loads, or no items will come up pre-checked.
                System.Threading.Thread temp = new System.Threading.Thread(LoadUserInfo);
                temp.Start();
            }
        }
        /// <summary>
        /// 添加按钮事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件对象</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new instance is filled on every click, so a failed validation or a duplicate month
            // leaves the record held in _model unchanged.
            Model.PlannedTarget model = new Model.PlannedTarget();
            this.SetModel(model);
            if (this.ValidateInput())
            {
                if (btnAdd.Text != "修改")
                {
                    if (isDate(model))
                    {
                        MsgBox.Show("本月目标计划已经添加过", "提示");
                        dtTime.Focus();
                        return;
                    }
                    MainHandle.AddPlannedTarget(model);
                }
                else
                {
                    // Copying the ID first is required twice over: isDate uses it to skip the
                    // record's own month, and UpdatePlannedTarget needs it to find the record.
                    model.PlannedTargetID = _model.PlannedTargetID;
                    if (isDate(model))
                    {
                        MsgBox.Show("本月目标计划已经添加过", "提示");
                        dtTime.Focus();
                        return;
                    }
                    MainHandle.UpdatePlannedTarget(model);
                }
                // Closing with OK lets the hosting dialog tell a save apart from a cancel. When
                // the control has no parent form, it simply stays open after saving.
                if (this.ParentForm != null)
                {
                    this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.ParentForm.Close();
                }
            }
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件对象</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }
        /// <summary>
        /// 加入所有人员
        /// </summary>
        private void LoadUserInfo()
        {
            List<ListViewItem> infos = new List<ListViewItem>();
            foreach (KeyValuePair<int, Model.ClientInfo> val in MainHandle.ClientInfos)
            {
                string check = string.Empty;
                if (_model != null && _model.CID != null && string.Empty != _model.CID)
                {
                    string[] vals = _model.CID.Split(",".ToCharArray());
                    foreach (string temp in vals)
                    {
                        int inFoID = 0;
                        // Parts that are blank or not numbers parse to 0 and are skipped by the
                        // greater-than-zero test.
                        int.TryParse(temp, out inFoID);
                        if (inFoID > 0 && MainHandle.GenJin.ContainsKey(inFoID))
                        {
                            int cid=MainHandle.GenJin[inFoID].CID;
                            if (cid.Equals(val.Value.ClientID))
                            {
                                check = temp;
                                // Only the first matching follow-up ID is kept per client, even if
                                // several in CID belong to it.
                                break;
                            }
                        }
                    }
                }
                ListViewItem item = getPlannedTarget(val.Value, check);
                if (item.Checked)
                {
                    infos.Insert(0, item);
                }
                else
                {
                    infos.Add(item);
                }
            }
            // With no clients, nothing is marshalled to the UI thread at all.
            if (infos.Count > 0)
            {
                MethodInvoker method=new MethodInvoker(()=>{
                    lvwList.BeginUpdate();
                    _adduser = true;
                    lvwList.Items.AddRange(infos.ToArray());
                    _adduser = false;
                    lvwList.EndUpdate(); 
                });
                // Invoke blocks this worker thread until the items are added on the UI thread.
                this.Invoke(method);
            }

        }

        /// <summary>
        /// 加入单个人员
        /// </summary>
        /// <param name="model">客户信息</param>
        private void addUser(Model.ClientInfo model)
        {
            string check = string.Empty;
            if (_model != null && _model.CID != null && string.Empty != _model.CID)
            {
                string[] vals = _model.CID.Split(",".ToCharArray());
                foreach (string temp in vals)
                {
                    int inFoID = 0;
                    int.TryParse(temp, out inFoID);
                    if (inFoID > 0 && MainHandle.GenJin.ContainsKey(inFoID))
                    {
                        int cid = MainHandle.GenJin[inFoID].CID;
                        if (cid.Equals(model.ClientID))
                        {
                            check = temp;
                            break;
                        }
                    }
                }
            }
            ListViewItem item = null;
            {
                if (this.lvwList.Items.ContainsKey(model.ClientID.ToString()))
                {
                    item = this.lvwList.Items[model.ClientID.ToString()];
                    item.Text = model.ClientName;
                    item.Tag = check;
                    if (string.Empty != check)
                    {
                        _adduser = true;
                        item.Checked = true;
                        // The item is detached and reinserted at position 0 so that checked
                        // clients stay grouped at the top of the list.
                        lvwList.Items.RemoveByKey(model.ClientID.ToString());
                        lvwList.Items.Insert(0, item);
                        _adduser = false;
                    } 
                }
                else
                {
                    item = getPlannedTarget(model, check);
                    if (string.Empty != check)
                    {
                        _adduser = true;
                        lvwList.Items.Insert(0, item);
                        _adduser = false;
                    }
                    else
                    {
                        lvwList.Items.Add(item);
                    } 
                }
            }
        }
        /// <summary>
        /// 生成客户列表项
        /// </summary>
        /// <param name="model">客户信息</param>
        /// <param name="check">跟进记录编号</param>
        /// <returns>列表项</returns>
        private ListViewItem getPlannedTarget(Model.ClientInfo model, string check)
        {

            ListViewItem item = new ListViewItem();
            item.Name = model.ClientID.ToString();
            item.Text = model.ClientName;
            item.Tag = check;
            if (string.Empty != check)
            {
                item.Checked = true;
            }
            return item;
        }

        /// <summary>
        /// Checking a client that has a valid ID but no follow-up tag opens frmGenJin. OK stores
        /// the new follow-up ID in the Tag, while any other result clears the Tag and unchecks the
        /// item. Unchecking a tagged item outside a programmatic add asks for confirmation;
        /// confirming removes that follow-up record, and declining re-checks the item.
        /// </summary>
        private void lvwList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                int clientID = 0;
                int.TryParse(e.Item.Name, out clientID);
                if (clientID > 0 && (e.Item.Tag == null || string.Empty == e.Item.Tag.ToString()))
                {
                    using (frmGenJin frm = new frmGenJin())
                    {
                        frm.ClientId = clientID;
                        DialogResult res = frm.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            if (frm.Model != null)
                            {
                                e.Item.Tag = frm.Model.InFoID;
                            }
                        }
                        else
                        {
                            e.Item.Tag = null;
                            // Unchecking here raises this handler again, and the cleared Tag makes
                            // the unchecked branch do nothing.
                            e.Item.Checked = false;
                        }
                    }
                }
            }
            else
            {
                if (!_adduser && e.Item.Tag != null)
                {

                    int inFoID = 0;
                    int.TryParse(e.Item.Tag.ToString(), out inFoID);
                    if (inFoID > 0)
                    {
                        DialogResult temp = MsgBox.Show("是否确认取消当前跟进人员", "提示");
                        if (temp == DialogResult.OK)
                        {
                            MainHandle.RemoveGenJin(new Model.GenJin { InFoID = inFoID });
                            e.Item.Tag = null;
                        }
                        else
                        {
                            // Re-checking raises this handler again, but the item still carries
                            // its Tag, so no dialog opens.
                            e.Item.Checked = true;
                        }
                    }
                }
            }
        }

        private void tbgrpv_Leave(object sender, EventArgs e)
        {
        }

        #region 组件设计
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
            this.tbRemark = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxzyw = new System.Windows.Forms.TextBox();
            this.tbxzgk = new System.Windows.Forms.TextBox();
            this.tbbyyaoyu = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbttzqpv = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbttpv = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxzzqpv = new System.Windows.Forms.TextBox();
            this.tbxzpv = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbgrzqpv = new System.Windows.Forms.TextBox();
            this.tbgrpv = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbxzywzr = new System.Windows.Forms.TextBox();
            this.lvwList = new System.Windows.Forms.ListView();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.btnAdd = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            // 
            // tbRemark
            // 
            this.tbRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRemark.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbRemark.Location = new System.Drawing.Point(21, 271);
            this.tbRemark.MaxLength = 125;
            this.tbRemark.Multiline = true;
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbRemark.Size = new System.Drawing.Size(394, 58);
            this.tbRemark.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 256);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 70;
            this.label19.Text = "7.备注：";
            // 
            // tbxzyw
            // 
            this.tbxzyw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxzyw.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbxzyw.Location = new System.Drawing.Point(98, 143);
            this.tbxzyw.MaxLength = 6;
            this.tbxzyw.Name = "tbxzyw";
            this.tbxzyw.Size = new System.Drawing.Size(94, 21);
            this.tbxzyw.TabIndex = 9;
            this.tbxzyw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // tbxzgk
            // 
            this.tbxzgk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxzgk.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbxzgk.Location = new System.Drawing.Point(287, 116);
            this.tbxzgk.MaxLength = 8;
            this.tbxzgk.Name = "tbxzgk";
            this.tbxzgk.Size = new System.Drawing.Size(94, 21);
            this.tbxzgk.TabIndex = 8;
            this.tbxzgk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // tbbyyaoyu
            // 
            this.tbbyyaoyu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbbyyaoyu.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbbyyaoyu.Location = new System.Drawing.Point(98, 116);
            this.tbbyyaoyu.MaxLength = 6;
            this.tbbyyaoyu.Name = "tbbyyaoyu";
            this.tbbyyaoyu.Size = new System.Drawing.Size(94, 21);
            this.tbbyyaoyu.TabIndex = 7;
            this.tbbyyaoyu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(387, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 66;
            this.label15.Text = "位；";
            // 
            // tbttzqpv
            // 
            this.tbttzqpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbttzqpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbttzqpv.Location = new System.Drawing.Point(287, 89);
            this.tbttzqpv.MaxLength = 8;
            this.tbttzqpv.Name = "tbttzqpv";
            this.tbttzqpv.Size = new System.Drawing.Size(94, 21);
            this.tbttzqpv.TabIndex = 6;
            this.tbttzqpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(198, 120);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 65;
            this.label16.Text = "位；新增顾客：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(387, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 62;
            this.label13.Text = "PV；";
            // 
            // tbttpv
            // 
            this.tbttpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbttpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbttpv.Location = new System.Drawing.Point(134, 89);
            this.tbttpv.MaxLength = 8;
            this.tbttpv.Name = "tbttpv";
            this.tbttpv.Size = new System.Drawing.Size(94, 21);
            this.tbttpv.TabIndex = 5;
            this.tbttpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(234, 93);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 61;
            this.label14.Text = "PV,争取";
            // 
            // tbxzzqpv
            // 
            this.tbxzzqpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxzzqpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbxzzqpv.Location = new System.Drawing.Point(287, 62);
            this.tbxzzqpv.MaxLength = 8;
            this.tbxzzqpv.Name = "tbxzzqpv";
            this.tbxzzqpv.Size = new System.Drawing.Size(94, 21);
            this.tbxzzqpv.TabIndex = 4;
            this.tbxzzqpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // tbxzpv
            // 
            this.tbxzpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxzpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbxzpv.Location = new System.Drawing.Point(134, 62);
            this.tbxzpv.MaxLength = 8;
            this.tbxzpv.Name = "tbxzpv";
            this.tbxzpv.Size = new System.Drawing.Size(94, 21);
            this.tbxzpv.TabIndex = 3;
            this.tbxzpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(387, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "PV；";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(234, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 57;
            this.label12.Text = "PV,争取";
            // 
            // tbgrzqpv
            // 
            this.tbgrzqpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbgrzqpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbgrzqpv.Location = new System.Drawing.Point(287, 35);
            this.tbgrzqpv.MaxLength = 8;
            this.tbgrzqpv.Name = "tbgrzqpv";
            this.tbgrzqpv.Size = new System.Drawing.Size(94, 21);
            this.tbgrzqpv.TabIndex = 2;
            this.tbgrzqpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // tbgrpv
            // 
            this.tbgrpv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbgrpv.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbgrpv.Location = new System.Drawing.Point(134, 35);
            this.tbgrpv.MaxLength = 8;
            this.tbgrpv.Name = "tbgrpv";
            this.tbgrpv.Size = new System.Drawing.Size(94, 21);
            this.tbgrpv.TabIndex = 1;
            this.tbgrpv.Leave += new System.EventHandler(this.tbgrpv_Leave);
            this.tbgrpv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(387, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 54;
            this.label11.Text = "PV；";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(234, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 53;
            this.label10.Text = "PV,争取";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 52;
            this.label8.Text = "4.本月大会邀约";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 51;
            this.label7.Text = "5.新增业务代表";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(221, 12);
            this.label6.TabIndex = 50;
            this.label6.Text = "6.本月需邀约、跟进、服务的人员名单：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 49;
            this.label5.Text = "1.个人销售目标：最低";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 48;
            this.label4.Text = "2.小组销售目标：最低";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 47;
            this.label3.Text = "3.团队销售目标：最低";
            // 
            // dtTime
            // 
            this.dtTime.CustomFormat = "yyyy-MM-dd";
            this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTime.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dtTime.Location = new System.Drawing.Point(202, 10);
            this.dtTime.Name = "dtTime";
            this.dtTime.Size = new System.Drawing.Size(95, 21);
            this.dtTime.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(139, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 45;
            this.label2.Text = "定制时间：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(198, 147);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(113, 12);
            this.label18.TabIndex = 72;
            this.label18.Text = "位；新增业务主任：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(410, 147);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 73;
            this.label17.Text = "位。";
            // 
            // tbxzywzr
            // 
            this.tbxzywzr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxzywzr.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbxzywzr.Location = new System.Drawing.Point(310, 143);
            this.tbxzywzr.MaxLength = 6;
            this.tbxzywzr.Name = "tbxzywzr";
            this.tbxzywzr.Size = new System.Drawing.Size(94, 21);
            this.tbxzywzr.TabIndex = 10;
            this.tbxzywzr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lvwList
            // 
            this.lvwList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwList.CheckBoxes = true;
            this.lvwList.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.lvwList.Location = new System.Drawing.Point(21, 190);
            this.lvwList.Name = "lvwList";
            this.lvwList.Size = new System.Drawing.Size(394, 58);
            this.lvwList.TabIndex = 11;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = System.Windows.Forms.View.List;
            this.lvwList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwList_ItemChecked);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(117, 340);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // UCPlannedTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.lvwList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tbxzywzr);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbRemark);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbxzyw);
            this.Controls.Add(this.tbxzgk);
            this.Controls.Add(this.tbbyyaoyu);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbttzqpv);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbttpv);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxzzqpv);
            this.Controls.Add(this.tbxzpv);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbgrzqpv);
            this.Controls.Add(this.tbgrpv);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtTime);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.Name = "UCPlannedTarget";
            this.Size = new System.Drawing.Size(437, 366);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region UI控件
        private System.Windows.Forms.TextBox tbRemark;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbxzyw;
        private System.Windows.Forms.TextBox tbxzgk;
        private System.Windows.Forms.TextBox tbbyyaoyu;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbttzqpv;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbttpv;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbxzzqpv;
        private System.Windows.Forms.TextBox tbxzpv;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbgrzqpv;
        private System.Windows.Forms.TextBox tbgrpv;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtTime;
        private System.Windows.Forms.Label label2;
        internal Skin.ButtonEx btnCancel;
        internal Skin.ButtonEx btnAdd;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbxzywzr;
        /// <summary>
        /// Check-box list of clients; each item's Name is the client ID and its Tag is the linked
        /// follow-up ID or empty.
        /// </summary>
        private System.Windows.Forms.ListView lvwList;
        #endregion
        #endregion
    }
}
