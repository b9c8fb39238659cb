/*
 * Integration tests that drive the shop controls and data classes against the database prepared by
 * Shop.Init. They reach private controls and handlers by name through Shop.Field and Shop.Call,
 * and check stored results with Shop.Scalar queries. Most tests put their control on a shown Form
 * so its Load handler runs. Product 1 must exist, and several tests write to it, so its saved
 * name, reference and description change the shared data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeldeVik.BindingNavigator;
using BeldeVik.PrestaSHOP;
using BeldeVik.PrestaSHOP.DataGrid;
using BeldeVik.PrestaSHOP.License;
using BeldeVik.PrestaSHOP.WCT;
using BeldeVik.ZalbeLia;
using CalvaNo.ZALRORA;
using CYDAVIK;
using CYDAVIK.WEB.MILETO;
using DataGridViewControls;
using Xunit;

namespace Tests
{
    public class BeldeVikTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Shop.Init runs before every test.
        /// </summary>
        public BeldeVikTests() { Shop.Init(); }

        [Fact]
        public void SqlConsoleShowsRowsOfQuery()
        {
            BeldeVik.MySQL.MySQL console = new BeldeVik.MySQL.MySQL();
            Shop.Field<RichTextBox>(console, "richTxtBoxSQLQuery").Text = "select id_product, active from ps_product where id_product = 1";
            // The handler is called directly with the query typed into the console's text box; the
            // result grid is bound through a BindingSource, and the id comes back as the string
            // "1".
            Shop.Call(console, "toolStBtRunQuery_Click", null, EventArgs.Empty);
            BindingSource rows = (BindingSource)Shop.Field<DataGridView>(console, "dataGridViewDataSQL").DataSource;
            Assert.Equal(1, rows.Count);
            Assert.Equal("1", ((DataRowView)rows[0])["id_product"]);
        }

        [Fact]
        public void NavigatorFiltersTextNumberAndComboColumns()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("T");
            t.Columns.Add("Name");
            t.Columns.Add("Qty", typeof(int));
            t.Columns.Add("Tax");
            t.Columns.Add("Price", typeof(double));
            // Three rows: Qty is int and Price is double, while Tax holds ids shown through the
            // taxes lookup in a combo column.
            t.Rows.Add("apple", 5, "1", 1.5);
            t.Rows.Add("pear", 12, "2", 2.5);
            t.Rows.Add("plum", 20, "1", 3.5);
            DataTable taxes = new DataTable();
            taxes.Columns.Add("id");
            taxes.Columns.Add("name");
            taxes.Rows.Add("1", "low");
            taxes.Rows.Add("2", "high");

            BindingSource bs = new BindingSource(ds, "T");
            DataGridView grid = new DataGridView { AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Qty", DataPropertyName = "Qty" });
            grid.Columns.Add(new DataGridViewComboBoxColumn { Name = "Tax", DataPropertyName = "Tax", DataSource = taxes, ValueMember = "id", DisplayMember = "name" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Price", DataPropertyName = "Price" });
            OTDataBindingNavigator nav = new OTDataBindingNavigator { DataGridView = grid };
            Form form = new Form();
            form.Controls.Add(grid);
            form.Controls.Add(nav);
            form.Show();
            grid.DataSource = bs;
            nav.BindingSource = bs;
            nav.InitOTComponent("T");
            string condition = null;
            nav.Vyhledej += (o, e) => condition = e.ColBetween;
            ToolStripComboBox columns = Shop.Field<ToolStripComboBox>(nav, "toolStripComboBoxSloupce");
            ToolStripTextBox text = Shop.Field<ToolStripTextBox>(nav, "toolStripTextBoxHledanyText");

            columns.SelectedIndex = 0;
            text.Text = "pe";
            // The text column Name with "pe" leaves only pear.
            Shop.Call(nav, "toolStBtVyhledej_Click", null, EventArgs.Empty);
            Assert.Equal(1, bs.Count);

            columns.SelectedIndex = 1;
            Shop.Field<ToolStripComboBox>(nav, "toolStripComboBoxPodminky").SelectedItem = ">";
            text.Text = "10";
            // Qty > 10 keeps pear (12) and plum (20), and the Vyhledej event reports the chosen
            // condition in ColBetween.
            Shop.Call(nav, "toolStBtVyhledej_Click", null, EventArgs.Empty);
            Assert.Equal(">", condition);
            Assert.Equal(2, bs.Count);
            text.Text = "";
            // An empty search text leaves the previous filter in place.
            Shop.Call(nav, "toolStBtVyhledej_Click", null, EventArgs.Empty);
            Assert.Equal(2, bs.Count);

            columns.SelectedIndex = 2;
            Shop.Field<ToolStripComboBox>(nav, "toolStripComboBoxHledej").ComboBox.SelectedValue = "1";
            // Picking tax id 1 in the lookup column keeps apple and plum, in table order.
            Shop.Call(nav, "toolStBtVyhledej_Click", null, EventArgs.Empty);
            Assert.Equal(2, bs.Count);
            Assert.Equal("apple", ((DataRowView)bs[0])["Name"]);

            // Clearing the filter brings back all three rows.
            Shop.Call(nav, "toolStripBtZrusFilter_Click", null, EventArgs.Empty);
            Assert.Equal(3, bs.Count);

            columns.SelectedIndex = 0;
            // Checks the condition list after moving from the text column to the double Price
            // column.
            columns.SelectedIndex = 3;
            Assert.True(Shop.Field<ToolStripComboBox>(nav, "toolStripComboBoxPodminky").Enabled);

            bool added = false;
            nav.AddNewRow += (o, e) => added = true;
            // Clicking the add button must raise AddNewRow.
            Shop.Field<ToolStripButton>(nav, "bindingNavigatorAddNewItem").PerformClick();
            Assert.True(added);
            form.Dispose();
        }

        [Fact]
        public void QueryGridShowsResultAndRestoresColumnLayout()
        {
            DataGridSQLBridge view = new DataGridSQLBridge();
            Form form = new Form();
            form.Controls.Add(view);
            form.Show();
            view.XMLWEBRequestMySQL = new PRODUCT().LoadFromWebSite("");
            ExtendedDataGridView grid = Shop.Field<ExtendedDataGridView>(view, "dataGridProdukt");
            Assert.True(grid.Rows.Count >= 1);

            grid.Columns["price"].Width = 123;
            grid.Columns["reference"].Visible = false;
            // Connects the grid's column-click event to the view's handler so the Save and Load
            // menu items below reach it.
            grid.ItemColumnClick += (o, e) => Shop.Call(view, "dataGridProdukt_ItemColumnClick", o, e);
            ContextMenuStrip menu = Shop.Field<ContextMenuStrip>(grid, "contextMenuColumn");
            menu.Items["SaveColumn"].PerformClick();

            grid.Columns["price"].Width = 50;
            grid.Columns["reference"].Visible = true;
            // Loading the saved layout must undo the width and visibility changes made after
            // saving.
            menu.Items["LoadColumn"].PerformClick();
            Assert.Equal(123, grid.Columns["price"].Width);
            Assert.False(grid.Columns["reference"].Visible);
            form.Dispose();
        }

        /// <summary>
        /// The card on a shown form, as a host shows it (its Load fills the tax and manufacturer lists).
        /// </summary>
        static OTPRODUCT_CONTROL ProductCard()
        {
            OTPRODUCT_CONTROL card = new OTPRODUCT_CONTROL();
            Form form = new Form();
            form.Controls.Add(card);
            // The form is not disposed; the card stays on it for the rest of the calling test.
            form.Show();
            return card;
        }

        [Fact]
        public void ProductCardLoadsAndSavesProductInfo()
        {
            OTPRODUCT_CONTROL card = ProductCard();
            Assert.True(Shop.Field<ComboBox>(card, "cmbTAX").Items.Count >= 1);
            Assert.True(Shop.Field<ComboBox>(card, "cmbManufacturer").Items.Count >= 1);

            card.Product_ID = "1";
            Shop.Call(card, "btLoadProductFromWEB_Click", null, EventArgs.Empty);
            TextBox name = Shop.Field<TextBox>(card, "txtName");
            // The name must match the stored name for product 1 in language 1.
            Assert.Equal(Shop.Scalar("select name from ps_product_lang where id_product = 1 and id_lang = 1"), name.Text);

            name.Text = "Saved name";
            Shop.Field<TextBox>(card, "txtReference").Text = "REF-9";
            Shop.Call(card, "bt_SaveToWEB_Click", null, EventArgs.Empty);
            Assert.Equal("Saved name", Shop.Scalar("select name from ps_product_lang where id_product = 1"));
            // Saving writes the name to ps_product_lang and the reference to ps_product, so
            // product 1's stored data changes.
            Assert.Equal("REF-9", Shop.Scalar("select reference from ps_product where id_product = 1"));

            // Product 99 gives a card that shows the id but selects no tax, and reading the card
            // back yields an empty Tax rather than null.
            card.SetDataToAllTextBox(new PRODUCT().LoadProductFromWEB("99"));
            Assert.Equal("99", Shop.Field<TextBox>(card, "txtIDProduct").Text);
            Assert.Null(Shop.Field<ComboBox>(card, "cmbTAX").SelectedValue);
            Assert.Equal("", ((PRODUCT_ITEMS)Shop.Call(card, "GetTextBoxDataToPRODUCT_ITEMS")).Tax);
        }

        [Fact]
        public void ProductCardSavesDescription()
        {
            OTPRODUCT_CONTROL card = ProductCard();
            card.Product_ID = "1";
            Shop.Field<TextBox>(card, "txtLongText").Text = "<p>Long</p>";
            Shop.Field<TextBox>(card, "txtShortText").Text = "Short";
            // Saving only the Description folder writes the long text to description and the short
            // text to description_short.
            Shop.Call(card, "SaveDataToWEB", ProductControlFolder.Description);
            Assert.Equal("<p>Long</p>", Shop.Scalar("select description from ps_product_lang where id_product = 1"));
            Assert.Equal("Short", Shop.Scalar("select description_short from ps_product_lang where id_product = 1"));
        }

        [Fact]
        public void ProductCardCreatesNewProduct()
        {
            OTPRODUCT_CONTROL card = ProductCard();
            Shop.Call(card, "btNewProduct_Click", null, EventArgs.Empty);
            // The new product takes the highest id in ps_product, and a matching ps_product_lang
            // row exists.
            Assert.Equal(Shop.Scalar("select max(id_product) from ps_product"), card.Product_ID);
            Assert.Equal(card.Product_ID, Shop.Scalar("select id_product from ps_product_lang where id_product = ?", card.Product_ID));

            string id = card.Product_ID;
            card.txtName.Text = "Police";
            card.txtQuantity.Text = "3";
            Shop.Field<TextBox>(card, "txtPrice").Text = "100";
            Shop.Call(card, "bt_SaveToWEB_Click", null, EventArgs.Empty);
            // Saving and then reloading must keep the same id and the entered name.
            Shop.Call(card, "btLoadProductFromWEB_Click", null, EventArgs.Empty);
            Assert.Equal(id, card.txtIDProduct.Text);
            Assert.Equal("Police", card.txtName.Text);
        }

        [Fact]
        public void ProductCardComputesPriceAndFriendlyUrl()
        {
            OTPRODUCT_CONTROL card = ProductCard();
            ComboBox tax = Shop.Field<ComboBox>(card, "cmbTAX");
            // Tax id "0" is the NONE entry of the list.
            tax.SelectedValue = "0";
            Assert.Equal("NONE", ((DataRowView)tax.SelectedItem)["name"]);
            tax.SelectedValue = Shop.Scalar("select id_tax from ps_tax where rate = 21");
            TextBox price = Shop.Field<TextBox>(card, "txtPrice");
            TextBox priceTax = Shop.Field<TextBox>(card, "txtBoxPriceTax");
            price.Text = "100";
            Shop.Call(card, "btCalculatePrice_Click", null, EventArgs.Empty);
            // At 21%, 100 becomes 121; going back, 60.5 / 1.21 gives 50.
            Assert.Equal("121", priceTax.Text);
            priceTax.Text = "60.5";
            Shop.Call(card, "btCalculatePriceWithTax_Click", null, EventArgs.Empty);
            Assert.Equal("50", price.Text);

            Shop.Field<TextBox>(card, "txtName").Text = "Žlutý kůň";
            Shop.Call(card, "buttonGenerateFriendlyURL_Click", null, EventArgs.Empty);
            // The friendly URL drops diacritics and turns the space into a hyphen.
            Assert.Equal("Zluty-kun", Shop.Field<TextBox>(card, "textBoxFriendlyURL").Text);
        }

        [Fact]
        public void ConfigIsWrittenOnFirstRunThenSavedAndLoaded()
        {
            string path = CYDAVIK_DATA.Path;
            ZALRORA_Config standIn = ZALRORA_Config.Config_SKLAD;
            // CYDAVIK_DATA.Path and Config_SKLAD are static, so both are saved here and restored
            // in finally to keep other tests on the normal config.
            CYDAVIK_DATA.Path = Shop.TempDir();
            try
            {
                ZALRORA_Config config = new ZALRORA_Config();
                // With no config file in the new directory, LoadFromFile writes one and then
                // throws FileNotFoundException.
                Assert.Throws<FileNotFoundException>(() => config.LoadFromFile());
                Assert.True(File.Exists(config.CONFIG_FILE));

                config.FTP_Parameter.Port = 2121;
                config.SaveToFile();
                ZALRORA_Config loaded = new ZALRORA_Config();
                loaded.LoadFromFile();
                Assert.Equal(2121, loaded.FTP_Parameter.Port);
                // A successful load also sets Kernel.PHPMySQL and Kernel.PHPImage.
                Assert.NotNull(Kernel.PHPMySQL);
                Assert.NotNull(Kernel.PHPImage);
            }
            finally
            {
                CYDAVIK_DATA.Path = path;
                ZALRORA_Config.Config_SKLAD = standIn;
            }
        }

        [Fact]
        public void CategoryDataAndItsProductsLoad()
        {
            string idCategory = Shop.Scalar("select id_category from ps_category_product where id_product = 1 limit 1");
            CATEGORY_TREE_LANG_DATA category = CATEGORY_TREE_LANG_DATA.LoadDataFromDB_toCategory_Tree(idCategory);
            Assert.Equal(Shop.Scalar("select name from ps_category_lang where id_category = ? and id_lang = 1", idCategory), category.Name);
            Assert.Equal(Shop.Scalar("select id_parent from ps_category where id_category = ?", idCategory), category.IdParent);

            PRODUCT product = new PRODUCT();
            // The instance is used for another load first, so the rows checked below must come
            // from the second call alone.
            product.LoadFromWebSite("1");
            DataTable products = product.LoadFromWebSite(idCategory).TablePHP.ds.Tables[0];
            Assert.Contains(products.Rows.Cast<DataRow>(), r => r["id_product"].ToString() == "1");
            // Every returned row must belong to the chosen category, and product 1 must be among
            // them.
            Assert.All(products.Rows.Cast<DataRow>(), r => Assert.Equal(idCategory, r["id_category"].ToString()));
        }

        [Fact]
        public void GridRowColoursAlternate()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("A", "A");
            grid.Rows.Add("1");
            grid.Rows.Add("2");
            DataGridViewEvent.DataGridView_CellFormatting(grid, new DataGridViewCellFormattingEventArgs(0, 0, "1", typeof(string), new DataGridViewCellStyle()));
            DataGridViewEvent.DataGridView_CellFormatting(grid, new DataGridViewCellFormattingEventArgs(0, 1, "2", typeof(string), new DataGridViewCellStyle()));
            // A header row index of -1 is also passed and must not throw; rows 0 and 1 must get
            // different back colours.
            DataGridViewEvent.DataGridView_CellFormatting(grid, new DataGridViewCellFormattingEventArgs(0, -1, "A", typeof(string), new DataGridViewCellStyle()));
            Assert.Equal(Color.FromArgb(255, 224, 192).ToArgb(), grid.Rows[0].DefaultCellStyle.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 192).ToArgb(), grid.Rows[1].DefaultCellStyle.BackColor.ToArgb());
        }

        [Fact]
        public void ProductCodeBoxRaisesTextChangedAndPassesShortcuts()
        {
            BeldeVik.RalreVel.LCS.TextBoxLenght code = new BeldeVik.RalreVel.LCS.TextBoxLenght();
            int changed = 0, full = 0;
            code.TextChanged += (o, e) => changed++;
            code.MaxLenghtText += (o, e) => full++;
            // Setting this five-character code raises TextChanged once and MaxLenghtText once.
            code.Text = "AB123";
            Assert.Equal(1, changed);
            Assert.Equal(1, full);

            bool saved = false;
            Form form = new Form();
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem save = new ToolStripMenuItem("Save") { ShortcutKeys = Keys.Control | Keys.S };
            save.Click += (o, e) => saved = true;
            menu.Items.Add(save);
            form.MainMenuStrip = menu;
            form.Controls.Add(menu);
            form.Controls.Add(code);
            form.Show();
            Message msg = Message.Create(code.Handle, 0x100, (IntPtr)(int)Keys.S, IntPtr.Zero);
            // Ctrl+S sent to ProcessCmdKey must report the key as handled and fire the form's menu
            // shortcut.
            Assert.True((bool)Shop.Call(code, "ProcessCmdKey", msg, Keys.Control | Keys.S));
            Assert.True(saved);
            form.Dispose();
        }

        [Fact]
        public void LicenceFileFlagIsWrittenToRegistry()
        {
            Assert.True(new OTPrestaLicense().ExistLicFile());
            // Checking for the licence file also leaves a non-empty LIC value in the registry.
            Assert.False(string.IsNullOrEmpty(CYDAVIK.Registry.RegistryUtils.GetRegistryString(@"Software\OTPrestaGear", "LIC")));
        }

        [Fact]
        public void ProductIdThatIsNotANumberLoadsNothing()
        {
            PRODUCT product = new PRODUCT();
            // Loading product 1 first shows that a later load of "abc" keeps none of its data: the
            // id is echoed back and the name is empty.
            product.LoadProductFromWEB("1");
            PRODUCT_ITEMS item = product.LoadProductFromWEB("abc");
            Assert.Equal("abc", item.IDProduct_WEB);
            Assert.True(string.IsNullOrEmpty(item.ProductName));
        }

        [Fact]
        public void ErrorReplyIsReturnedToCaller()
        {
            // A price containing a quote and a non-numeric tax make the save fail; the error comes
            // back as StatusQuery.Error with a message instead of an exception.
            XMLWEBRequestMySQL reply = PRODUCT.SaveProductDataToWEB(new PRODUCT_ITEMS { IDProduct_WEB = "1", Price = "x'", Tax = "bad", Manufacturer = "1", Quantity = "1" });
            Assert.Equal(StatusQuery.Error, reply.OTXML_StatusQuery);
            Assert.False(string.IsNullOrEmpty(reply.OTXML_Message));
        }
    }
}
