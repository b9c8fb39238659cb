/*
 * Example host for the BeldeVik controls: loads Setup\config.xml (which initialises Kernel) and
 * shows the product card, the SQL console and the product list, each on its own tab.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BeldeVik.PrestaSHOP.DataGrid;
using BeldeVik.PrestaSHOP.WCT;
using CalvaNo.ZALRORA;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            try
            {
                // On a first run this writes a default config file and then throws
                // FileNotFoundException, as the config test checks, so the message is shown and
                // the program ends before any form is created.
                ZALRORA_Config.Config_SKLAD.LoadFromFile();
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The first command-line argument is the id of the product shown on the card; without
            // one, product 1 is used.
            Application.Run(new MainForm(args.Length > 0 ? args[0] : "1"));
        }
    }

    class MainForm : Form
    {
        private string IDProduct;

        public MainForm(string IDProduct)
        {
            this.IDProduct = IDProduct;
            InitializeComponent();
        }

        /// <summary>
        /// Produkt az po nacteni seznamu dani a vyrobcu v karte produktu (jeji Load)
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Each control gets its data from a fresh PRODUCT; the product list is filled by
            // LoadFromWebSite with an empty id, the same call the grid test uses to get rows.
            otProductControl.SetDataToAllTextBox(new PRODUCT().LoadProductFromWEB(IDProduct));
            dataGridSQLBridge.XMLWEBRequestMySQL = new PRODUCT().LoadFromWebSite("");
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageProduct = new System.Windows.Forms.TabPage();
            this.tabPageSQL = new System.Windows.Forms.TabPage();
            this.tabPageProducts = new System.Windows.Forms.TabPage();
            this.otProductControl = new BeldeVik.PrestaSHOP.WCT.OTPRODUCT_CONTROL();
            this.mySQL = new BeldeVik.MySQL.MySQL();
            this.dataGridSQLBridge = new BeldeVik.PrestaSHOP.DataGrid.DataGridSQLBridge();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageProduct);
            this.tabControl.Controls.Add(this.tabPageSQL);
            this.tabControl.Controls.Add(this.tabPageProducts);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // tabPageProduct
            // 
            this.tabPageProduct.Controls.Add(this.otProductControl);
            this.tabPageProduct.Name = "tabPageProduct";
            this.tabPageProduct.Text = "Product";
            this.otProductControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otProductControl.Name = "otProductControl";
            // 
            // tabPageSQL
            // 
            this.tabPageSQL.Controls.Add(this.mySQL);
            this.tabPageSQL.Name = "tabPageSQL";
            this.tabPageSQL.Text = "SQL";
            this.mySQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mySQL.Name = "mySQL";
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Controls.Add(this.dataGridSQLBridge);
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Text = "Products";
            this.dataGridSQLBridge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridSQLBridge.Name = "dataGridSQLBridge";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl);
            this.Name = "MainForm";
            this.Text = "BeldeVik example";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageProduct;
        private System.Windows.Forms.TabPage tabPageSQL;
        private System.Windows.Forms.TabPage tabPageProducts;
        private BeldeVik.PrestaSHOP.WCT.OTPRODUCT_CONTROL otProductControl;
        private BeldeVik.MySQL.MySQL mySQL;
        private BeldeVik.PrestaSHOP.DataGrid.DataGridSQLBridge dataGridSQLBridge;
    }
}
