/*
 * A WinForms user control that edits one product record, either adding a new product or updating
 * the one assigned through Model. When it loads, a background thread fills the brand and type
 * combo boxes from MainHandle's shared dictionaries and marshals each add back to the UI thread.
 * Choosing a brand narrows the type list to that brand, and choosing a type moves the brand box to
 * match. Leaving either box with unmatched text offers to create that brand or type through
 * MainHandle. The add button checks the required fields, builds a new ProductInfo through
 * SetModel, rejects a duplicate name within the same type, calls MainHandle to add or update, and
 * closes the parent form with OK.
 */
namespace DiectMaketing.UserControls
{
    using DiectMaketing;
    using DiectMaketing.Common;
    using DiectMaketing.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class UCProductInfo : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Overwritten by SetModel with the selected brand's ID; starts at 1 until then.
        /// </summary>
        private int intBrandID = 1;
        private Label label1;
        private Label label2;
        private Label label24;
        private Label label3;
        private Label label4;
        private Label lbSpecification;
        private Label lblName;
        private Label lblShelflife;
        private Label lbtype;
        private NumericUpDown nudShelflife;
        private OpenFileDialog openFileDialog1;
        private PictureBox picbox;
        private Panel panel1;
        private TextBox textBox1;
        private TextBox txtPID;
        private TextBox txtPoints;
        private TextBox txtProductName;
        private TextBox txtRemark;
        private TextBox txtSpecification;
        private ComboBox cbType;
        internal DiectMaketing.Skin.ButtonEx btnCancel;
        internal DiectMaketing.Skin.ButtonEx btnAdd;
        private DiectMaketing.Skin.ButtonEx btnChoice;
        private ComboBox cbbard;
        /// <summary>
        /// Null for a new product. Assigning Model sets it to the record being edited.
        /// cbbard_SelectedIndexChanged may also create one holding only a TypeKeyinID, so that
        /// addType can reselect that type after the list is rebuilt.
        /// </summary>
        private ProductInfo _model;
        private DiectMaketing.BLL.ProductType bll;

        public UCProductInfo()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        private void addBrand(ProductBrand brand)
        {
            this.cbbard.Items.Add(brand);
        }

        /// <summary>
        /// Besides adding the type, it reselects the one whose TypeID equals _model.TypeKeyinID.
        /// The model's type therefore ends up selected whether Model was assigned before or after
        /// LoadType filled the list.
        /// </summary>
        private void addType(ProductType type)
        {
            this.cbType.Items.Add(type);
            if (this._model != null)
            {
                if (this._model.TypeKeyinID.Equals(type.TypeID))
                {
                    this.cbType.SelectedItem = type;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.Empty == this.txtProductName.Text)
            {
                MsgBox.Show("产品名称不能为空", "提示");
            }
            else if (this.cbbard.Text == string.Empty)
            {
                MsgBox.Show("产品品牌不能为空", "提示");
            }
            else if (this.cbType.Text == string.Empty)
            {
                MsgBox.Show("产品类型不能为空", "提示");
            }
            else
            {
                // Writes "0" back into the box so the form shows the value that will be saved.
                if (this.txtPoints.Text.Trim() == string.Empty)
                {
                    this.txtPoints.Text = "0";
                }
                ProductInfo model = new ProductInfo();
                this.SetModel(model);
                // Edit mode is read from the button caption, which only SetValue changes. That
                // means edit mode exists only after Model has been assigned, and _model is then
                // available for its ProductID.
                if (this.btnAdd.Text == "修改")
                {
                    // Copying the existing ID makes the update target the same record, and lets
                    // the duplicate check below skip that record itself.
                    model.ProductID = this._model.ProductID;
                    foreach (KeyValuePair<int, ProductInfo> pair in MainHandle.ProductInfo)
                    {
                        // A duplicate means the same name under the same TypeKeyinID on a
                        // different product. For example, renaming product 5 to a name that
                        // product 8 already uses under type 3 is refused, while the same name
                        // under type 4 is allowed.
                        if (((pair.Value.ProductID != model.ProductID) && pair.Value.ProductName.Equals(model.ProductName)) && pair.Value.TypeKeyinID.Equals(model.TypeKeyinID))
                        {
                            MsgBox.Show("在同一分类中已存在相同的产品名称,请重新输入", "提示");
                            return;
                        }
                    }
                    MainHandle.UpdateProductInfo(model);
                }
                else
                {
                    // A newly added product always starts with Count 0.
                    model.Count = 0;
                    foreach (KeyValuePair<int, ProductInfo> pair2 in MainHandle.ProductInfo)
                    {
                        if (pair2.Value.ProductName.Equals(model.ProductName) && pair2.Value.TypeKeyinID.Equals(model.TypeKeyinID))
                        {
                            MsgBox.Show("在同一分类中已存在相同的产品名称,请重新输入", "提示");
                            return;
                        }
                    }
                    MainHandle.AddProductInfo(model);
                }
                // Only a hosting form is closed. Returning OK tells the caller that data changed,
                // while btnCancel_Click returns Cancel.
                if (this.ParentForm != null)
                {
                    this.ParentForm.DialogResult = DialogResult.OK;
                    this.ParentForm.Close();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }

        private void btnChoice_Click(object sender, EventArgs e)
        {
            DialogResult result = this.openFileDialog1.ShowDialog();
            if ((result == DialogResult.OK) && File.Exists(this.openFileDialog1.FileName))
            {
                // The picture is scaled to the picture box's size on selection, and that scaled
                // image is what SetModel later turns into bytes.
                this.picbox.Image = Common.MakeThumbnail(this.openFileDialog1.FileName, this.picbox.Width, this.picbox.Height, ThumbnailMode.WidthHeight);
            }
        }

        private void cbbard_Leave(object sender, EventArgs e)
        {
            // Each Leave handler in this control resets the control's ImeMode to Hangul when focus
            // moves away.
            this.cbbard.ImeMode = ImeMode.Hangul;
            // Runs only when the typed text matches no list item. A selected item, or empty text,
            // skips the add offer.
            if ((this.cbbard.SelectedItem == null) && (string.Empty != this.cbbard.Text))
            {
                bool flag = false;
                // Exact, case-sensitive comparison against every brand in MainHandle. If the name
                // exists there but is not in the list, nothing is offered and the text stays
                // unselected.
                foreach (KeyValuePair<int, ProductBrand> pair in MainHandle.ProductBrand)
                {
                    if (pair.Value.BrandName.Equals(this.cbbard.Text))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    if (MsgBox.Show(string.Format("没有品牌:[{0}],是否添加此品牌数据?", this.cbbard.Text), "提示") == DialogResult.OK)
                    {
                        ProductBrand data = new ProductBrand {
                            BrandName = this.cbbard.Text,
                            BrandRemark = "添加产品时自动快速添加的品牌"
                        };
                        MainHandle.AddProductBrand(data);
                        // The brand is listed and selected only when the add call has left it with
                        // a positive BrandID.
                        if (data.BrandID > 0)
                        {
                            this.cbbard.Items.Add(data);
                            this.cbbard.SelectedItem = data;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the type list so it holds only the selected brand's types. If a type was
        /// selected and no model exists yet, a model carrying that type's ID is created first, so
        /// addType reselects the type when it reappears under the new brand.
        /// </summary>
        private void cbbard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbbard.SelectedItem != null)
            {
                ProductBrand selectedItem = this.cbbard.SelectedItem as ProductBrand;
                ProductType type2 = this.cbType.SelectedItem as ProductType;
                if (((type2 != null) && (type2.TypeID > 0)) && (this._model == null))
                {
                    this._model = new ProductInfo();
                    this._model.TypeKeyinID = type2.TypeID;
                }
                // Clearing drops the current type selection. Any reselection comes only from
                // addType's match against _model.
                this.cbType.Items.Clear();
                if (selectedItem != null)
                {
                    foreach (KeyValuePair<int, ProductType> pair in MainHandle.ProductType)
                    {
                        if (pair.Value.BrandID == selectedItem.BrandID)
                        {
                            this.addType(pair.Value);
                        }
                    }
                }
            }
        }

        private void cbType_Leave(object sender, EventArgs e)
        {
            this.cbType.ImeMode = ImeMode.Hangul;
            if ((this.cbType.SelectedItem == null) && (string.Empty != this.cbType.Text))
            {
                // A type cannot be created without a brand, so the typed text is discarded.
                if (this.cbbard.SelectedItem == null)
                {
                    this.cbType.SelectedItem = null;
                    this.cbType.Text = string.Empty;
                    MsgBox.Show("请先确定产品品牌", "提示");
                }
                else
                {
                    ProductBrand selectedItem = this.cbbard.SelectedItem as ProductBrand;
                    if ((selectedItem != null) && (selectedItem.BrandID > 0))
                    {
                        bool flag = false;
                        // Names are checked against types of every brand, not just the selected
                        // one. A name already used under another brand suppresses the offer.
                        foreach (KeyValuePair<int, ProductType> pair in MainHandle.ProductType)
                        {
                            if (pair.Value.TypeName.Equals(this.cbType.Text))
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            if (MsgBox.Show(string.Format("当前品牌:[{0}]没有产品类别[{1}],是否添加此产品类别数据?", selectedItem.BrandName, this.cbType.Text), "提示") == DialogResult.OK)
                            {
                                ProductType item = new ProductType {
                                    BrandID = selectedItem.BrandID,
                                    ProportionOfNet = 1,
                                    TypeName = this.cbType.Text
                                };
                                MainHandle.AddProductType(item);
                                if (item.TypeID > 0)
                                {
                                    this.cbType.Items.Add(item);
                                    this.cbType.SelectedItem = item;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the selected brand is not a ProductBrand or has a BrandID
                        // of 0 or less. The new type is stored with BrandID 0 and listed but not
                        // selected.
                        bool flag2 = false;
                        foreach (KeyValuePair<int, ProductType> pair2 in MainHandle.ProductType)
                        {
                            if (pair2.Value.TypeName.Equals(this.cbType.Text))
                            {
                                flag2 = true;
                                break;
                            }
                        }
                        if (!flag2 && (MsgBox.Show("是否添加此产品类别数据?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK))
                        {
                            ProductType type2 = new ProductType {
                                BrandID = 0,
                                ProportionOfNet = 1,
                                TypeName = this.cbType.Text
                            };
                            MainHandle.AddProductType(type2);
                            if (type2.TypeID > 0)
                            {
                                this.cbType.Items.Add(type2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the brand box to the selected type's brand. Setting cbbard.SelectedItem fires
        /// cbbard_SelectedIndexChanged, which records this type in _model (if none exists),
        /// rebuilds the type list and reselects the type. The lookup finds the list entry because
        /// LoadType added these same dictionary objects.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbType.SelectedItem != null)
            {
                ProductType selectedItem = this.cbType.SelectedItem as ProductType;
                // Types whose BrandID is not a known brand, such as the BrandID 0 types created in
                // cbType_Leave, leave the brand box unchanged.
                if (MainHandle.ProductBrand.ContainsKey(selectedItem.BrandID))
                {
                    if (this.cbbard.SelectedItem != null)
                    {
                        ProductBrand brand2 = this.cbbard.SelectedItem as ProductBrand;
                        if (selectedItem.BrandID != brand2.BrandID)
                        {
                            this.cbbard.SelectedItem = MainHandle.ProductBrand[selectedItem.BrandID];
                        }
                    }
                    else
                    {
                        this.cbbard.SelectedItem = MainHandle.ProductBrand[selectedItem.BrandID];
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Initialize()
        {
            this.bll = this.bll = new DiectMaketing.BLL.ProductType();
        }

        /// <summary>
        /// Designer layout and event wiring. Both txtPoints and the hidden textBox1 use OnKeyPress,
        /// and txtPID uses its own digits-only filter. nudShelflife is built from decimal bit
        /// arrays, giving a range of 0 to 2000 with a default of 30. txtPoints starts as "0.0".
        /// </summary>
        private void InitializeComponent()
        {
            this.txtProductName = new TextBox();
            this.cbType = new ComboBox();
            this.txtSpecification = new TextBox();
            this.lblName = new Label();
            this.lbtype = new Label();
            this.txtRemark = new TextBox();
            this.label24 = new Label();
            this.lbSpecification = new Label();
            this.lblShelflife = new Label();
            this.txtPID = new TextBox();
            this.label1 = new Label();
            this.txtPoints = new TextBox();
            this.label2 = new Label();
            this.nudShelflife = new NumericUpDown();
            this.panel1 = new Panel();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.btnAdd = new DiectMaketing.Skin.ButtonEx();
            this.openFileDialog1 = new OpenFileDialog();
            this.label4 = new Label();
            this.cbbard = new ComboBox();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.picbox = new PictureBox();
            this.btnChoice = new DiectMaketing.Skin.ButtonEx();
            this.nudShelflife.BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.picbox).BeginInit();
            base.SuspendLayout();
            this.txtProductName.BorderStyle = BorderStyle.FixedSingle;
            this.txtProductName.ImeMode = ImeMode.Hangul;
            this.txtProductName.Location = new Point(0xaf, 10);
            this.txtProductName.MaxLength = 50;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(0x79, 0x15);
            this.txtProductName.TabIndex = 0;
            this.txtProductName.Leave += new EventHandler(this.txtProductName_Leave);
            this.cbType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbType.DisplayMember = "TypeName";
            this.cbType.ForeColor = Color.Black;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImeMode = ImeMode.Hangul;
            this.cbType.Location = new Point(0xaf, 0x26);
            this.cbType.MaxLength = 20;
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(0x79, 20);
            this.cbType.TabIndex = 2;
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.Leave += new EventHandler(this.cbType_Leave);
            this.txtSpecification.BorderStyle = BorderStyle.FixedSingle;
            this.txtSpecification.ImeMode = ImeMode.Hangul;
            this.txtSpecification.Location = new Point(0x16e, 0x43);
            this.txtSpecification.MaxLength = 50;
            this.txtSpecification.Name = "txtSpecification";
            this.txtSpecification.Size = new System.Drawing.Size(0x79, 0x15);
            this.txtSpecification.TabIndex = 5;
            this.txtSpecification.Leave += new EventHandler(this.txtSpecification_Leave);
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(0x87, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0x29, 12);
            this.lblName.TabIndex = 0xd1;
            this.lblName.Text = "名称：";
            this.lbtype.AutoSize = true;
            this.lbtype.Location = new Point(0x86, 0x2a);
            this.lbtype.Name = "lbtype";
            this.lbtype.Size = new System.Drawing.Size(0x29, 12);
            this.lbtype.TabIndex = 0xd3;
            this.lbtype.Text = "类别：";
            this.txtRemark.BorderStyle = BorderStyle.FixedSingle;
            this.txtRemark.ImeMode = ImeMode.Hangul;
            this.txtRemark.Location = new Point(0xaf, 0x7c);
            this.txtRemark.MaxLength = 500;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = ScrollBars.Both;
            this.txtRemark.Size = new System.Drawing.Size(0x138, 0x3f);
            this.txtRemark.TabIndex = 8;
            this.txtRemark.Leave += new EventHandler(this.txtRemark_Leave);
            this.label24.AutoSize = true;
            this.label24.Location = new Point(0x87, 0x7e);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(0x29, 12);
            this.label24.TabIndex = 0xeb;
            this.label24.Text = "备注：";
            this.lbSpecification.AutoSize = true;
            this.lbSpecification.Location = new Point(0x145, 0x47);
            this.lbSpecification.Name = "lbSpecification";
            this.lbSpecification.Size = new System.Drawing.Size(0x29, 12);
            this.lbSpecification.TabIndex = 0xd9;
            this.lbSpecification.Text = "规格：";
            this.lblShelflife.AutoSize = true;
            this.lblShelflife.Location = new Point(0x87, 100);
            this.lblShelflife.Name = "lblShelflife";
            this.lblShelflife.Size = new System.Drawing.Size(0x59, 12);
            this.lblShelflife.TabIndex = 0xdb;
            this.lblShelflife.Text = "保质期(天数)：";
            this.txtPID.BorderStyle = BorderStyle.FixedSingle;
            this.txtPID.ImeMode = ImeMode.Hangul;
            this.txtPID.Location = new Point(0x16e, 0x27);
            this.txtPID.MaxLength = 50;
            this.txtPID.Name = "txtPID";
            this.txtPID.Size = new System.Drawing.Size(0x79, 0x15);
            this.txtPID.TabIndex = 3;
            this.txtPID.Leave += new EventHandler(this.txtPID_Leave);
            this.txtPID.KeyPress += new KeyPressEventHandler(this.txtPID_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x145, 0x2b);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x29, 12);
            this.label1.TabIndex = 0x115;
            this.label1.Text = "编号：";
            this.txtPoints.BorderStyle = BorderStyle.FixedSingle;
            this.txtPoints.ImeMode = ImeMode.Hangul;
            this.txtPoints.Location = new Point(0xaf, 0x43);
            this.txtPoints.MaxLength = 50;
            this.txtPoints.Name = "txtPoints";
            this.txtPoints.Size = new System.Drawing.Size(0x79, 0x15);
            this.txtPoints.TabIndex = 4;
            this.txtPoints.Text = "0.0";
            this.txtPoints.Leave += new EventHandler(this.txtPoints_Leave);
            this.txtPoints.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x87, 0x47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x29, 12);
            this.label2.TabIndex = 0x117;
            this.label2.Text = "点数：";
            this.nudShelflife.Location = new Point(0xdb, 0x60);
            int[] bits = new int[4];
            bits[0] = 0x7d0;
            this.nudShelflife.Maximum = new decimal(bits);
            this.nudShelflife.Name = "nudShelflife";
            this.nudShelflife.Size = new System.Drawing.Size(0x4d, 0x15);
            this.nudShelflife.TabIndex = 6;
            int[] numArray2 = new int[4];
            numArray2[0] = 30;
            this.nudShelflife.Value = new decimal(numArray2);
            this.nudShelflife.Leave += new EventHandler(this.nudShelflife_Leave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0xc7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x1f0, 0x23);
            this.panel1.TabIndex = 0x11f;
            this.btnCancel.Location = new Point(0x106, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnAdd.Location = new Point(160, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.openFileDialog1.Filter = "jpg files (*.jpg)|*.jpg|bmp files (*.bmp)|*.bmp|gif files (*.gif)|*.gif|png files (*.png)|*.png";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x146, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x29, 12);
            this.label4.TabIndex = 0x122;
            this.label4.Text = "品牌：";
            this.cbbard.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbbard.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbbard.DisplayMember = "BrandName";
            this.cbbard.ForeColor = Color.Black;
            this.cbbard.FormattingEnabled = true;
            this.cbbard.ImeMode = ImeMode.Hangul;
            this.cbbard.Location = new Point(0x16e, 9);
            this.cbbard.MaxLength = 20;
            this.cbbard.Name = "cbbard";
            this.cbbard.Size = new System.Drawing.Size(0x79, 20);
            this.cbbard.TabIndex = 1;
            this.cbbard.SelectedIndexChanged += new EventHandler(this.cbbard_SelectedIndexChanged);
            this.cbbard.Leave += new EventHandler(this.cbbard_Leave);
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.ImeMode = ImeMode.Hangul;
            this.textBox1.Location = new Point(0x16e, 0x5e);
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(0x79, 0x15);
            this.textBox1.TabIndex = 7;
            this.textBox1.Visible = false;
            this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12d, 0x62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x41, 12);
            this.label3.TabIndex = 0x125;
            this.label3.Text = "净额比率：";
            this.label3.Visible = false;
            this.picbox.BorderStyle = BorderStyle.FixedSingle;
            this.picbox.Location = new Point(8, 7);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(0x77, 0x9d);
            this.picbox.TabIndex = 0xf9;
            this.picbox.TabStop = false;
            this.btnChoice.Location = new Point(0x1d, 170);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnChoice.TabIndex = 0x113;
            this.btnChoice.Text = "选择图片";
            this.btnChoice.UseVisualStyleBackColor = true;
            this.btnChoice.Click += new EventHandler(this.btnChoice_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x80, 0xd0, 0xff);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cbbard);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtRemark);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.nudShelflife);
            base.Controls.Add(this.picbox);
            base.Controls.Add(this.btnChoice);
            base.Controls.Add(this.txtPoints);
            base.Controls.Add(this.txtPID);
            base.Controls.Add(this.txtProductName);
            base.Controls.Add(this.txtSpecification);
            base.Controls.Add(this.cbType);
            base.Controls.Add(this.lblShelflife);
            base.Controls.Add(this.lbSpecification);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label24);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbtype);
            base.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            base.Name = "UCProductInfo";
            base.Size = new System.Drawing.Size(0x1f0, 0xea);
            this.nudShelflife.EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.picbox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs on the worker thread started by OnLoad, so every combo box change goes through
        /// Invoke, which blocks until the UI thread has run it. Each pair is copied into a local so
        /// that each delegate captures its own item. All types are added here regardless of brand,
        /// and the list is narrowed only once a brand is selected.
        /// </summary>
        private void LoadType()
        {
            foreach (KeyValuePair<int, ProductBrand> brand in MainHandle.ProductBrand)
            {
                KeyValuePair<int, ProductBrand> brand2 = brand;
                this.Invoke(new MethodInvoker(delegate {
                    this.addBrand(brand2.Value);
                }));
            }
            foreach (KeyValuePair<int, ProductType> type in MainHandle.ProductType)
            {
                KeyValuePair<int, ProductType> type2 = type;
                this.Invoke(new MethodInvoker(delegate {
                    this.addType(type2.Value);
                }));
            }
        }

        private void nudShelflife_Leave(object sender, EventArgs e)
        {
            this.nudShelflife.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Accepts digits, backspace, and a '.' only while the text has none. For example, in
        /// "12.5" another '.' is rejected, and '-' is always rejected.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar == '\b') || ((((TextBox) sender).Text.IndexOf(".") < 0) && (e.KeyChar == '.'))))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer also runs OnLoad, so loading from MainHandle is skipped there.
            if (!base.DesignMode)
            {
                new Thread(new ThreadStart(this.LoadType)).Start();
            }
        }

        /// <summary>
        /// Copies the form fields into model. If the picture box is empty, an empty byte array is
        /// stored instead of null. int.TryParse and float.TryParse leave 0 on text they cannot
        /// read, so "abc" saves as 0. Pricing is always 0. TypeKeyinID is set only when a
        /// ProductType item is actually selected; typed text that matches no item leaves whatever
        /// the new ProductInfo starts with.
        /// </summary>
        private void SetModel(ProductInfo model)
        {
            if (this.picbox.Image != null)
            {
                model.ProductImagePath = Common.ImageToBytes(this.picbox.Image);
            }
            else
            {
                model.ProductImagePath = new byte[0];
            }
            model.ProductName = this.txtProductName.Text;
            int result = 0;
            int.TryParse(this.txtPID.Text, out result);
            model.PID = result;
            float num2 = 0f;
            if (this.txtPoints.Text.Trim() != string.Empty)
            {
                float.TryParse(this.txtPoints.Text, out num2);
                model.Points = num2;
            }
            else
            {
                model.Points = 0f;
            }
            float num3 = 0f;
            model.Pricing = num3;
            model.Remark = this.txtRemark.Text;
            model.Specification = this.txtSpecification.Text;
            // The decimal value from nudShelflife is truncated to int; its range keeps it between
            // 0 and 2000.
            model.Shelflife = (int) this.nudShelflife.Value;
            if (this.cbbard.SelectedItem != null)
            {
                ProductBrand selectedItem = this.cbbard.SelectedItem as ProductBrand;
                if (selectedItem != null)
                {
                    this.intBrandID = selectedItem.BrandID;
                }
            }
            if (this.cbType.SelectedItem != null)
            {
                ProductType type = this.cbType.SelectedItem as ProductType;
                if (type != null)
                {
                    model.TypeKeyinID = type.TypeID;
                }
            }
        }

        /// <summary>
        /// Expects a non-null _model, because the field copies after the image step read it
        /// directly. Changing the caption switches btnAdd_Click into update mode.
        /// </summary>
        private void SetValue()
        {
            this.btnAdd.Text = "修改";
            if ((this._model != null) && ((this._model.ProductImagePath != null) && (this._model.ProductImagePath.Length > 0)))
            {
                Image image = Common.BytesToImage(this._model.ProductImagePath);
                if (image != null)
                {
                    this.picbox.Image = image;
                }
            }
            this.txtProductName.Text = this._model.ProductName;
            this.txtPID.Text = this._model.PID.ToString();
            this.txtPoints.Text = Convert.ToString(this._model.Points);
            this.txtRemark.Text = this._model.Remark;
            this.txtSpecification.Text = this._model.Specification;
            // The NumericUpDown.Value setter throws ArgumentOutOfRangeException if Shelflife lies
            // outside 0 to 2000.
            this.nudShelflife.Value = this._model.Shelflife;
            if (MainHandle.ProductType.ContainsKey(this._model.TypeKeyinID))
            {
                // Selecting the type fires cbType_SelectedIndexChanged, which moves the brand box
                // to match. If the lists are not filled yet, addType selects the type when
                // LoadType adds it.
                this.cbType.SelectedItem = MainHandle.ProductType[this._model.TypeKeyinID];
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            this.textBox1.ImeMode = ImeMode.Hangul;
        }

        private void txtPID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only. Unlike OnKeyPress, no decimal point is accepted.
            e.Handled = ((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b');
        }

        private void txtPID_Leave(object sender, EventArgs e)
        {
            this.txtPID.ImeMode = ImeMode.Hangul;
        }

        private void txtPoints_Leave(object sender, EventArgs e)
        {
            this.txtPoints.ImeMode = ImeMode.Hangul;
        }

        private void txtProductName_Leave(object sender, EventArgs e)
        {
            this.txtProductName.ImeMode = ImeMode.Hangul;
        }

        private void txtRemark_Leave(object sender, EventArgs e)
        {
            this.txtRemark.ImeMode = ImeMode.Hangul;
        }

        private void txtSpecification_Leave(object sender, EventArgs e)
        {
            this.txtSpecification.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Hidden from the designer's property grid and serialization. Setting it fills the fields
        /// at once through SetValue.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProductInfo Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
                this.SetValue();
            }
        }
    }
}
