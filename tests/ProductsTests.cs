/*
 * Tests product entry and the purchase page through one frmMain shared by every test and built
 * once, on a fresh database, in the static constructor. Main, Page and List are static, so all
 * tests share the window and the purchase ListView. Rows are found by the remark in column 8, and
 * each test uses its own product names and remarks so rows left by other tests do not match.
 * Purchases are saved through frmPurchase in SavePurchase. Stock is read from the Count of the
 * cached ProductInfo, which must follow purchases as they are added, edited or deleted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DiectMaketing.Model;
using DiectMaketing.Skin;
using DiectMaketing.UserControls;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// Products and purchases as the main window joins them: the 产品录入 command and the 进货管理 page.
    /// </summary>
    public class ProductsTests
    {
        static readonly frmMain Main;
        static readonly UCPurchaseList Page;
        static readonly ListView List;

        static ProductsTests()
        {
            TestBase.FreshDatabase();
            bool loaded = false;
            // The handler is attached before frmMain is built, and its flag marks the first
            // WyscOperation raised. That event is waited for as a sign that loading has happened,
            // and the handler is then removed.
            WyscOperationEventHandler last = (m, t) => loaded = true;
            MainHandle.WyscOperation += last;
            Main = new frmMain();
            Main.Show();
            Ui.WaitFor(() => loaded);
            MainHandle.WyscOperation -= last;
            TabControl tabs = Ui.Field<TabControl>(Main, "tabPages");
            TabPage page = tabs.TabPages.Cast<TabPage>().First(p => p.Text == "进货管理");
            tabs.SelectedTab = page;
            // The purchase list is taken to be the first control on the 进货管理 tab.
            Page = (UCPurchaseList)page.Controls[0];
            List = Ui.Field<ListView>(Page, "lvwList");
            // Tests start only once the list's window handle exists.
            Ui.WaitFor(() => List.IsHandleCreated);
        }

        static void Click(object owner, string button)
        {
            Ui.Field<ButtonEx>(owner, button).PerformClick();
        }

        /// <summary>Fills the product dialog opened from the toolbar, leaving brand and type boxes as a user tabs on.</summary>
        static void AddProduct(string name, string brand, string type)
        {
            ToolStrip commands = Ui.Field<ToolStrip>(Main, "tsCommands");
            // The steps run after the timer's tick, so the message boxes they raise get answered too.
            Ui.Modal(() => commands.Items.Cast<ToolStripItem>().First(i => i.Text == "产品录入").PerformClick(), form => form.BeginInvoke(new Action(() =>
            {
                UCProductInfo body = Ui.Field<UCProductInfo>(form, "ucProductInfo1");
                ComboBox brands = Ui.Field<ComboBox>(body, "cbbard"), types = Ui.Field<ComboBox>(body, "cbType");
                // Waits until both combo boxes hold every cached brand and type.
                Ui.WaitFor(() => brands.Items.Count == MainHandle.ProductBrand.Count && types.Items.Count == MainHandle.ProductType.Count);
                Ui.Field<TextBox>(body, "txtProductName").Text = name;
                // Focus is moved onto each box before its text is set and then on to txtPID, so
                // each box loses focus after being typed into, as when a user tabs on.
                brands.Focus();
                brands.Text = brand;
                types.Focus();
                types.Text = type;
                Ui.Field<TextBox>(body, "txtPID").Focus();
                Click(body, "btnAdd");
                // If btnAdd left DialogResult at None, for example after a refusal, btnCancel
                // closes the dialog so Ui.Modal returns.
                if (form.DialogResult == DialogResult.None) Click(body, "btnCancel");
            })));
        }

        static ProductInfo NewProduct(string name)
        {
            ProductInfo product = new ProductInfo { ProductName = name, ProductImagePath = new byte[0] };
            MainHandle.AddProductInfo(product);
            return product;
        }

        /// <summary>Saves a purchase through frmPurchase, opened by the page's 添加 button or, for a selected row, 修改.</summary>
        static void SavePurchase(string button, ProductInfo product, int count, string remark)
        {
            Ui.Modal(() => Click(Page, button), form =>
            {
                ComboBox products = Ui.Field<ComboBox>(form, "cbProduct");
                products.SelectedItem = products.Items.Cast<ProductInfo>().First(p => p.ProductID == product.ProductID);
                Ui.Field<NumericUpDown>(form, "nudCount").Value = count;
                Ui.Field<TextBox>(form, "txtRemark").Text = remark;
                Click(form, "btnSave");
            });
        }

        static ListViewItem Row(string remark)
        {
            // Column 8 holds the remark. Returns null when no row has that remark.
            return List.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[8].Text == remark);
        }

        static void Select(string remark)
        {
            // Clearing first leaves only the target row selected for 修改 or 删除.
            List.SelectedItems.Clear();
            Row(remark).Selected = true;
        }

        static int Stock(ProductInfo product)
        {
            // Reads the cache entry by ProductID, which must exist.
            return MainHandle.ProductInfo[product.ProductID].Count;
        }

        [Fact]
        public void ProductWithNewBrandAndTypeIsAdded()
        {
            AddProduct("蛋白粉", "新品牌甲", "新类别甲");

            ProductBrand brand = MainHandle.ProductBrand.Values.Single(b => b.BrandName == "新品牌甲");
            ProductType type = MainHandle.ProductType.Values.Single(t => t.TypeName == "新类别甲");
            // The new type must belong to the new brand, and the product to the new type, with
            // stock starting at 0.
            Assert.Equal(brand.BrandID, type.BrandID);
            ProductInfo product = MainHandle.ProductInfo.Values.Single(p => p.ProductName == "蛋白粉");
            Assert.Equal(type.TypeID, product.TypeKeyinID);
            Assert.Equal(0, product.Count);
        }

        [Fact]
        public void ProductWithoutNameIsRefused()
        {
            int count = MainHandle.ProductInfo.Count;
            // Clearing the messages means Contains can only match a message from this attempt.
            Ui.Messages.Clear();
            AddProduct("", "", "");

            Assert.Contains("产品名称不能为空", Ui.Messages);
            Assert.Equal(count, MainHandle.ProductInfo.Count);
        }

        [Fact]
        public void AddedPurchaseIsListedAndRaisesStock()
        {
            ProductInfo product = NewProduct("进货甲");
            SavePurchase("btnADD", product, 10, "进货甲一");

            Assert.Equal("进货甲", Row("进货甲一").SubItems[1].Text);
            Assert.Equal(10, Stock(product));
        }

        [Fact]
        public void EditedPurchaseMovesStockToNewCount()
        {
            ProductInfo product = NewProduct("进货乙");
            SavePurchase("btnADD", product, 10, "进货乙一");
            Select("进货乙一");
            // buttonEx1 edits the selected purchase. Going from 10 to 4 must leave stock at 4, not
            // 14, so an edit replaces the old count instead of adding to it.
            SavePurchase("buttonEx1", product, 4, "进货乙二");

            Assert.Null(Row("进货乙一"));
            Assert.Equal("4", Row("进货乙二").SubItems[4].Text);
            Assert.Equal(4, Stock(product));
        }

        [Fact]
        public void SearchListsPurchasesOfMatchingProduct()
        {
            ProductInfo product = NewProduct("查询丙");
            SavePurchase("btnADD", product, 1, "丙一");
            SavePurchase("btnADD", NewProduct("其他丙"), 1, "丙二");

            Ui.Modal(() => Click(Page, "btnSelect"), form =>
            {
                Ui.Field<TextBox>(form, "tbKeyword").Text = "查询丙";
                Click(form, "btnQueDing");
            });
            // Waits for the other product's row to vanish, then exactly one row, 丙一, must remain.
            Ui.WaitFor(() => Row("丙二") == null);
            Assert.Single(List.Items);
            Assert.NotNull(Row("丙一"));
        }

        [Fact]
        public void DeletedPurchaseLowersStock()
        {
            ProductInfo product = NewProduct("删除丁");
            SavePurchase("btnADD", product, 7, "丁一");
            Select("丁一");

            Ui.Modal(() => Click(Page, "btnDelete"), Ui.Press(DialogResult.OK));
            Assert.Null(Row("丁一"));
            // Deleting the only purchase of 7 must bring stock back to 0.
            Assert.Equal(0, Stock(product));
        }

        [Fact]
        public void ShowAllListsEveryPurchaseAfterSearch()
        {
            SavePurchase("btnADD", NewProduct("全部戊"), 1, "戊一");
            // A filter that matches nothing empties the list. btnQuanBu must then restore every
            // cached purchase.
            MainHandle.QueryPurchase("[Remark]='no such remark'");
            Ui.WaitFor(() => List.Items.Count == 0);

            Click(Page, "btnQuanBu");
            Ui.WaitFor(() => List.Items.Count == MainHandle.Purchase.Count && Row("戊一") != null);
        }

        [Fact]
        public void PurchaseOfUnknownProductKeepsColumns()
        {
            // The purchase is added directly with a ProductID that NewProduct did not create here.
            // Its row must still have one subitem per column, with the count in column 4.
            MainHandle.AddPurchase(new Purchase { ProductID = 987654, ProductCount = 3, Remark = "己一" });

            ListViewItem row = Row("己一");
            Assert.Equal(List.Columns.Count, row.SubItems.Count);
            Assert.Equal("3", row.SubItems[4].Text);
        }
    }
}
