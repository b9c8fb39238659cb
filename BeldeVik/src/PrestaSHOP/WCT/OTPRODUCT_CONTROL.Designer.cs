using BeldeVik.PrestaSHOP.WCT;
namespace BeldeVik.PrestaSHOP.WCT
{
    partial class OTPRODUCT_CONTROL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BeldeVik.TinyMCE.TinyMCE_ALL_DATA tinyMCE_ALL_DATA5 = new BeldeVik.TinyMCE.TinyMCE_ALL_DATA();
            BeldeVik.TinyMCE.TinyMCE_LocalData tinyMCE_LocalData5 = new BeldeVik.TinyMCE.TinyMCE_LocalData();
            BeldeVik.TinyMCE.TinyMce_WEBData tinyMce_WEBData5 = new BeldeVik.TinyMCE.TinyMce_WEBData();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTPRODUCT_CONTROL));
            this.bt_LoadFromWEB = new System.Windows.Forms.Button();
            this.bt_SaveToWEB = new System.Windows.Forms.Button();
            this.tabControl_PRESTA_WEB = new System.Windows.Forms.TabControl();
            this.tabPage_PRODUCT_INFO = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btNewProduct = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIDProduct = new System.Windows.Forms.TextBox();
            this.panelProductData = new System.Windows.Forms.Panel();
            this.btCalculatePriceWithTax = new System.Windows.Forms.Button();
            this.btCalculatePrice = new System.Windows.Forms.Button();
            this.txtBoxPriceTax = new System.Windows.Forms.TextBox();
            this.groupBoxSEO = new System.Windows.Forms.GroupBox();
            this.buttonGenerateFriendlyURL = new System.Windows.Forms.Button();
            this.textBoxFriendlyURL = new System.Windows.Forms.TextBox();
            this.textBoxMetaKeywords = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxMetaDescription = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxMetaTitle = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxVisibleProduct = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtIDCategory = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbManufacturer = new System.Windows.Forms.ComboBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.txtLongText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.txtShortText = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE = new System.Windows.Forms.TabPage();
            this.tinyMCE_PRODUCT_DESRIPTION = new BeldeVik.TinyMCE.TinyMCE();
            this.tabPage_CATEGORY = new System.Windows.Forms.TabPage();
            this.otcategory_TREE = new BeldeVik.PrestaSHOP.WCT.OTCATEGORY_TREE();
            this.tabPage_PRODUCT_IMAGES = new System.Windows.Forms.TabPage();
            this.otimagE_WEB1 = new BeldeVik.PrestaSHOP.Image.OTIMAGE_WEB();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btLoadLocal = new System.Windows.Forms.Button();
            this.btSaveLocal = new System.Windows.Forms.Button();
            this.btLoadProductFromWEB = new System.Windows.Forms.Button();
            this.btResizeToMAx = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.tabControl_PRESTA_WEB.SuspendLayout();
            this.tabPage_PRODUCT_INFO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelProductData.SuspendLayout();
            this.groupBoxSEO.SuspendLayout();
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.SuspendLayout();
            this.tabPage_CATEGORY.SuspendLayout();
            this.tabPage_PRODUCT_IMAGES.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_LoadFromWEB
            // 
            this.bt_LoadFromWEB.Location = new System.Drawing.Point(3, 3);
            this.bt_LoadFromWEB.Name = "bt_LoadFromWEB";
            this.bt_LoadFromWEB.Size = new System.Drawing.Size(115, 23);
            this.bt_LoadFromWEB.TabIndex = 10;
            this.bt_LoadFromWEB.Text = "Load from WEB";
            this.bt_LoadFromWEB.UseVisualStyleBackColor = true;
            this.bt_LoadFromWEB.Click += new System.EventHandler(this.bt_LoadFromWEB_Click);
            // 
            // bt_SaveToWEB
            // 
            this.bt_SaveToWEB.Location = new System.Drawing.Point(124, 3);
            this.bt_SaveToWEB.Name = "bt_SaveToWEB";
            this.bt_SaveToWEB.Size = new System.Drawing.Size(112, 23);
            this.bt_SaveToWEB.TabIndex = 11;
            this.bt_SaveToWEB.Text = "Save To WEB";
            this.bt_SaveToWEB.UseVisualStyleBackColor = true;
            this.bt_SaveToWEB.Click += new System.EventHandler(this.bt_SaveToWEB_Click);
            // 
            // tabControl_PRESTA_WEB
            // 
            this.tabControl_PRESTA_WEB.Controls.Add(this.tabPage_PRODUCT_INFO);
            this.tabControl_PRESTA_WEB.Controls.Add(this.tabPage_PRODUCT_DESRIPTION_TinyMCE);
            this.tabControl_PRESTA_WEB.Controls.Add(this.tabPage_CATEGORY);
            this.tabControl_PRESTA_WEB.Controls.Add(this.tabPage_PRODUCT_IMAGES);
            this.tabControl_PRESTA_WEB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_PRESTA_WEB.Location = new System.Drawing.Point(3, 23);
            this.tabControl_PRESTA_WEB.Name = "tabControl_PRESTA_WEB";
            this.tabControl_PRESTA_WEB.SelectedIndex = 0;
            this.tabControl_PRESTA_WEB.Size = new System.Drawing.Size(809, 459);
            this.tabControl_PRESTA_WEB.TabIndex = 16;
            this.tabControl_PRESTA_WEB.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_PRESTA_WEB_Selected);
            // 
            // tabPage_PRODUCT_INFO
            // 
            this.tabPage_PRODUCT_INFO.Controls.Add(this.splitContainer1);
            this.tabPage_PRODUCT_INFO.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PRODUCT_INFO.Name = "tabPage_PRODUCT_INFO";
            this.tabPage_PRODUCT_INFO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PRODUCT_INFO.Size = new System.Drawing.Size(801, 433);
            this.tabPage_PRODUCT_INFO.TabIndex = 0;
            this.tabPage_PRODUCT_INFO.Text = "PRODUCT INFO";
            this.tabPage_PRODUCT_INFO.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btNewProduct);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.txtIDProduct);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelProductData);
            this.splitContainer1.Size = new System.Drawing.Size(795, 427);
            this.splitContainer1.SplitterDistance = 46;
            this.splitContainer1.TabIndex = 20;
            // 
            // btNewProduct
            // 
            this.btNewProduct.Location = new System.Drawing.Point(309, 10);
            this.btNewProduct.Name = "btNewProduct";
            this.btNewProduct.Size = new System.Drawing.Size(126, 23);
            this.btNewProduct.TabIndex = 22;
            this.btNewProduct.Text = "New Product";
            this.btNewProduct.UseVisualStyleBackColor = true;
            this.btNewProduct.Click += new System.EventHandler(this.btNewProduct_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "ID PRESTA PRODUCT";
            // 
            // txtIDProduct
            // 
            this.txtIDProduct.Location = new System.Drawing.Point(129, 12);
            this.txtIDProduct.Name = "txtIDProduct";
            this.txtIDProduct.ReadOnly = true;
            this.txtIDProduct.Size = new System.Drawing.Size(173, 20);
            this.txtIDProduct.TabIndex = 21;
            // 
            // panelProductData
            // 
            this.panelProductData.Controls.Add(this.btCalculatePriceWithTax);
            this.panelProductData.Controls.Add(this.btCalculatePrice);
            this.panelProductData.Controls.Add(this.txtBoxPriceTax);
            this.panelProductData.Controls.Add(this.groupBoxSEO);
            this.panelProductData.Controls.Add(this.checkBoxVisibleProduct);
            this.panelProductData.Controls.Add(this.txtName);
            this.panelProductData.Controls.Add(this.txtIDCategory);
            this.panelProductData.Controls.Add(this.label1);
            this.panelProductData.Controls.Add(this.cmbManufacturer);
            this.panelProductData.Controls.Add(this.txtQuantity);
            this.panelProductData.Controls.Add(this.cmbTAX);
            this.panelProductData.Controls.Add(this.txtLongText);
            this.panelProductData.Controls.Add(this.label3);
            this.panelProductData.Controls.Add(this.label5);
            this.panelProductData.Controls.Add(this.label2);
            this.panelProductData.Controls.Add(this.label4);
            this.panelProductData.Controls.Add(this.txtReference);
            this.panelProductData.Controls.Add(this.txtShortText);
            this.panelProductData.Controls.Add(this.label15);
            this.panelProductData.Controls.Add(this.label6);
            this.panelProductData.Controls.Add(this.txtPrice);
            this.panelProductData.Controls.Add(this.label10);
            this.panelProductData.Controls.Add(this.label7);
            this.panelProductData.Controls.Add(this.label9);
            this.panelProductData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProductData.Location = new System.Drawing.Point(0, 0);
            this.panelProductData.Name = "panelProductData";
            this.panelProductData.Size = new System.Drawing.Size(795, 377);
            this.panelProductData.TabIndex = 19;
            // 
            // btCalculatePriceWithTax
            // 
            this.btCalculatePriceWithTax.Location = new System.Drawing.Point(224, 112);
            this.btCalculatePriceWithTax.Name = "btCalculatePriceWithTax";
            this.btCalculatePriceWithTax.Size = new System.Drawing.Size(75, 23);
            this.btCalculatePriceWithTax.TabIndex = 21;
            this.btCalculatePriceWithTax.Text = "Calculate";
            this.btCalculatePriceWithTax.UseVisualStyleBackColor = true;
            this.btCalculatePriceWithTax.Click += new System.EventHandler(this.btCalculatePriceWithTax_Click);
            // 
            // btCalculatePrice
            // 
            this.btCalculatePrice.Location = new System.Drawing.Point(224, 82);
            this.btCalculatePrice.Name = "btCalculatePrice";
            this.btCalculatePrice.Size = new System.Drawing.Size(75, 23);
            this.btCalculatePrice.TabIndex = 21;
            this.btCalculatePrice.Text = "Calculate";
            this.btCalculatePrice.UseVisualStyleBackColor = true;
            this.btCalculatePrice.Click += new System.EventHandler(this.btCalculatePrice_Click);
            // 
            // txtBoxPriceTax
            // 
            this.txtBoxPriceTax.Location = new System.Drawing.Point(88, 114);
            this.txtBoxPriceTax.Name = "txtBoxPriceTax";
            this.txtBoxPriceTax.Size = new System.Drawing.Size(130, 20);
            this.txtBoxPriceTax.TabIndex = 20;
            this.txtBoxPriceTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxSEO
            // 
            this.groupBoxSEO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSEO.Controls.Add(this.buttonGenerateFriendlyURL);
            this.groupBoxSEO.Controls.Add(this.textBoxFriendlyURL);
            this.groupBoxSEO.Controls.Add(this.textBoxMetaKeywords);
            this.groupBoxSEO.Controls.Add(this.label14);
            this.groupBoxSEO.Controls.Add(this.textBoxMetaDescription);
            this.groupBoxSEO.Controls.Add(this.label13);
            this.groupBoxSEO.Controls.Add(this.label12);
            this.groupBoxSEO.Controls.Add(this.textBoxMetaTitle);
            this.groupBoxSEO.Controls.Add(this.label11);
            this.groupBoxSEO.Location = new System.Drawing.Point(330, 41);
            this.groupBoxSEO.Name = "groupBoxSEO";
            this.groupBoxSEO.Size = new System.Drawing.Size(453, 173);
            this.groupBoxSEO.TabIndex = 19;
            this.groupBoxSEO.TabStop = false;
            this.groupBoxSEO.Text = "SEO";
            // 
            // buttonGenerateFriendlyURL
            // 
            this.buttonGenerateFriendlyURL.Location = new System.Drawing.Point(424, 120);
            this.buttonGenerateFriendlyURL.Name = "buttonGenerateFriendlyURL";
            this.buttonGenerateFriendlyURL.Size = new System.Drawing.Size(23, 23);
            this.buttonGenerateFriendlyURL.TabIndex = 2;
            this.buttonGenerateFriendlyURL.Text = "G";
            this.buttonGenerateFriendlyURL.UseVisualStyleBackColor = true;
            this.buttonGenerateFriendlyURL.Click += new System.EventHandler(this.buttonGenerateFriendlyURL_Click);
            // 
            // textBoxFriendlyURL
            // 
            this.textBoxFriendlyURL.Location = new System.Drawing.Point(118, 122);
            this.textBoxFriendlyURL.Name = "textBoxFriendlyURL";
            this.textBoxFriendlyURL.Size = new System.Drawing.Size(301, 20);
            this.textBoxFriendlyURL.TabIndex = 1;
            // 
            // textBoxMetaKeywords
            // 
            this.textBoxMetaKeywords.Location = new System.Drawing.Point(118, 88);
            this.textBoxMetaKeywords.Name = "textBoxMetaKeywords";
            this.textBoxMetaKeywords.Size = new System.Drawing.Size(329, 20);
            this.textBoxMetaKeywords.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(8, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "FIENDLY URL*";
            // 
            // textBoxMetaDescription
            // 
            this.textBoxMetaDescription.Location = new System.Drawing.Point(118, 53);
            this.textBoxMetaDescription.Name = "textBoxMetaDescription";
            this.textBoxMetaDescription.Size = new System.Drawing.Size(329, 20);
            this.textBoxMetaDescription.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "META KEYWORDS";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "META DESRIPTION";
            // 
            // textBoxMetaTitle
            // 
            this.textBoxMetaTitle.Location = new System.Drawing.Point(118, 19);
            this.textBoxMetaTitle.Name = "textBoxMetaTitle";
            this.textBoxMetaTitle.Size = new System.Drawing.Size(329, 20);
            this.textBoxMetaTitle.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "META TITLE";
            // 
            // checkBoxVisibleProduct
            // 
            this.checkBoxVisibleProduct.AutoSize = true;
            this.checkBoxVisibleProduct.Location = new System.Drawing.Point(330, 14);
            this.checkBoxVisibleProduct.Name = "checkBoxVisibleProduct";
            this.checkBoxVisibleProduct.Size = new System.Drawing.Size(122, 17);
            this.checkBoxVisibleProduct.TabIndex = 18;
            this.checkBoxVisibleProduct.Text = "VISIBLE PRODUCT";
            this.checkBoxVisibleProduct.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(214, 20);
            this.txtName.TabIndex = 3;
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // txtIDCategory
            // 
            this.txtIDCategory.Location = new System.Drawing.Point(99, 286);
            this.txtIDCategory.Name = "txtIDCategory";
            this.txtIDCategory.Size = new System.Drawing.Size(214, 20);
            this.txtIDCategory.TabIndex = 1;
            this.txtIDCategory.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID CATEGORY";
            this.label1.Visible = false;
            // 
            // cmbManufacturer
            // 
            this.cmbManufacturer.FormattingEnabled = true;
            this.cmbManufacturer.Location = new System.Drawing.Point(104, 234);
            this.cmbManufacturer.Name = "cmbManufacturer";
            this.cmbManufacturer.Size = new System.Drawing.Size(194, 21);
            this.cmbManufacturer.TabIndex = 17;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(88, 48);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(214, 20);
            this.txtQuantity.TabIndex = 5;
            // 
            // cmbTAX
            // 
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.Location = new System.Drawing.Point(88, 197);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(211, 21);
            this.cmbTAX.TabIndex = 16;
            // 
            // txtLongText
            // 
            this.txtLongText.Location = new System.Drawing.Point(99, 355);
            this.txtLongText.Multiline = true;
            this.txtLongText.Name = "txtLongText";
            this.txtLongText.Size = new System.Drawing.Size(214, 20);
            this.txtLongText.TabIndex = 9;
            this.txtLongText.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "QUANTITY";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 358);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "LONG TEXT";
            this.label5.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(7, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "NAME";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "SHORT TEXT";
            this.label4.Visible = false;
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(88, 161);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(214, 20);
            this.txtReference.TabIndex = 15;
            // 
            // txtShortText
            // 
            this.txtShortText.Location = new System.Drawing.Point(99, 320);
            this.txtShortText.Multiline = true;
            this.txtShortText.Name = "txtShortText";
            this.txtShortText.Size = new System.Drawing.Size(214, 29);
            this.txtShortText.TabIndex = 7;
            this.txtShortText.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 118);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "PRICE TAX";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "PRICE";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(88, 84);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(130, 20);
            this.txtPrice.TabIndex = 13;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 239);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "MANUFACTURER";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "REFERENCE";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 200);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "TAX";
            // 
            // tabPage_PRODUCT_DESRIPTION_TinyMCE
            // 
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.Controls.Add(this.tinyMCE_PRODUCT_DESRIPTION);
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.Name = "tabPage_PRODUCT_DESRIPTION_TinyMCE";
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.Size = new System.Drawing.Size(801, 433);
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.TabIndex = 0;
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.Text = "PRODUCT DESCRIPTION";
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.UseVisualStyleBackColor = true;
            // 
            // tinyMCE_PRODUCT_DESRIPTION
            // 
            this.tinyMCE_PRODUCT_DESRIPTION.AutoSize = true;
            this.tinyMCE_PRODUCT_DESRIPTION.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tinyMCE_PRODUCT_DESRIPTION.Location = new System.Drawing.Point(0, 0);
            this.tinyMCE_PRODUCT_DESRIPTION.Name = "tinyMCE_PRODUCT_DESRIPTION";
            this.tinyMCE_PRODUCT_DESRIPTION.ShowMenu = true;
            this.tinyMCE_PRODUCT_DESRIPTION.Size = new System.Drawing.Size(801, 433);
            this.tinyMCE_PRODUCT_DESRIPTION.TabIndex = 0;
            tinyMCE_LocalData5.Aktualizace = new System.DateTime(((long)(0)));
            tinyMCE_LocalData5.TextAreaData = "";
            tinyMCE_LocalData5.TextAreaData_HEAD = "";
            tinyMCE_ALL_DATA5.Local_DATA = tinyMCE_LocalData5;
            tinyMce_WEBData5.Aktualizace = new System.DateTime(((long)(0)));
            tinyMCE_ALL_DATA5.WEB_DATA = tinyMce_WEBData5;
            this.tinyMCE_PRODUCT_DESRIPTION.TinyMCE_ALLData = tinyMCE_ALL_DATA5;
            this.tinyMCE_PRODUCT_DESRIPTION.SaveLocalData += new BeldeVik.TinyMCE.TinyMCE.SaveLocalDataEventHandler(this.tinyMCE_PRODUCT_DESRIPTION_SaveLocalData);
            // 
            // tabPage_CATEGORY
            // 
            this.tabPage_CATEGORY.Controls.Add(this.otcategory_TREE);
            this.tabPage_CATEGORY.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CATEGORY.Name = "tabPage_CATEGORY";
            this.tabPage_CATEGORY.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CATEGORY.Size = new System.Drawing.Size(801, 433);
            this.tabPage_CATEGORY.TabIndex = 1;
            this.tabPage_CATEGORY.Text = "CATEGORY";
            this.tabPage_CATEGORY.UseVisualStyleBackColor = true;
            // 
            // otcategory_TREE
            // 
            this.otcategory_TREE.AutomaticSave = true;
            this.otcategory_TREE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otcategory_TREE.Location = new System.Drawing.Point(3, 3);
            this.otcategory_TREE.Name = "otcategory_TREE";
            this.otcategory_TREE.Size = new System.Drawing.Size(795, 427);
            this.otcategory_TREE.TabIndex = 0;
            // 
            // tabPage_PRODUCT_IMAGES
            // 
            this.tabPage_PRODUCT_IMAGES.Controls.Add(this.otimagE_WEB1);
            this.tabPage_PRODUCT_IMAGES.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PRODUCT_IMAGES.Name = "tabPage_PRODUCT_IMAGES";
            this.tabPage_PRODUCT_IMAGES.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PRODUCT_IMAGES.Size = new System.Drawing.Size(801, 433);
            this.tabPage_PRODUCT_IMAGES.TabIndex = 2;
            this.tabPage_PRODUCT_IMAGES.Text = "PRODUCT IMAGES";
            this.tabPage_PRODUCT_IMAGES.UseVisualStyleBackColor = true;
            // 
            // otimagE_WEB1
            // 
            this.otimagE_WEB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otimagE_WEB1.IDProductWEB = "";
            this.otimagE_WEB1.Location = new System.Drawing.Point(3, 3);
            this.otimagE_WEB1.Name = "otimagE_WEB1";
            this.otimagE_WEB1.PathFolderImageLocalList = "C:\\";
            this.otimagE_WEB1.Size = new System.Drawing.Size(795, 427);
            this.otimagE_WEB1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl_PRESTA_WEB, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(815, 525);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.bt_LoadFromWEB);
            this.flowLayoutPanel1.Controls.Add(this.bt_SaveToWEB);
            this.flowLayoutPanel1.Controls.Add(this.btLoadLocal);
            this.flowLayoutPanel1.Controls.Add(this.btSaveLocal);
            this.flowLayoutPanel1.Controls.Add(this.btLoadProductFromWEB);
            this.flowLayoutPanel1.Controls.Add(this.btResizeToMAx);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 488);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(809, 34);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // btLoadLocal
            // 
            this.btLoadLocal.Location = new System.Drawing.Point(242, 3);
            this.btLoadLocal.Name = "btLoadLocal";
            this.btLoadLocal.Size = new System.Drawing.Size(111, 23);
            this.btLoadLocal.TabIndex = 13;
            this.btLoadLocal.Text = "Load Local";
            this.btLoadLocal.UseVisualStyleBackColor = true;
            this.btLoadLocal.Click += new System.EventHandler(this.btLoadLocal_Click);
            // 
            // btSaveLocal
            // 
            this.btSaveLocal.Location = new System.Drawing.Point(359, 3);
            this.btSaveLocal.Name = "btSaveLocal";
            this.btSaveLocal.Size = new System.Drawing.Size(111, 23);
            this.btSaveLocal.TabIndex = 12;
            this.btSaveLocal.Text = "Save LOCAL";
            this.btSaveLocal.UseVisualStyleBackColor = true;
            this.btSaveLocal.Click += new System.EventHandler(this.btSaveLocal_Click);
            // 
            // btLoadProductFromWEB
            // 
            this.btLoadProductFromWEB.Location = new System.Drawing.Point(476, 3);
            this.btLoadProductFromWEB.Name = "btLoadProductFromWEB";
            this.btLoadProductFromWEB.Size = new System.Drawing.Size(140, 23);
            this.btLoadProductFromWEB.TabIndex = 14;
            this.btLoadProductFromWEB.Text = "Load Product from WEB";
            this.btLoadProductFromWEB.UseVisualStyleBackColor = true;
            this.btLoadProductFromWEB.Click += new System.EventHandler(this.btLoadProductFromWEB_Click);
            // 
            // btResizeToMAx
            // 
            this.btResizeToMAx.Location = new System.Drawing.Point(622, 3);
            this.btResizeToMAx.Name = "btResizeToMAx";
            this.btResizeToMAx.Size = new System.Drawing.Size(109, 23);
            this.btResizeToMAx.TabIndex = 15;
            this.btResizeToMAx.Text = "ResizeToMAX";
            this.btResizeToMAx.UseVisualStyleBackColor = true;
            this.btResizeToMAx.Click += new System.EventHandler(this.btResizeToMAx_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(815, 20);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(183, 17);
            this.toolStripButton1.Text = "LOAD PARAMETR TO CACHE";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 17);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 17);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 17);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // PRODUCT_CONTROL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PRODUCT_CONTROL";
            this.Size = new System.Drawing.Size(815, 525);
            this.Load += new System.EventHandler(this.PRODUCT_CONTROL_Load);
            this.tabControl_PRESTA_WEB.ResumeLayout(false);
            this.tabPage_PRODUCT_INFO.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelProductData.ResumeLayout(false);
            this.panelProductData.PerformLayout();
            this.groupBoxSEO.ResumeLayout(false);
            this.groupBoxSEO.PerformLayout();
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.ResumeLayout(false);
            this.tabPage_PRODUCT_DESRIPTION_TinyMCE.PerformLayout();
            this.tabPage_CATEGORY.ResumeLayout(false);
            this.tabPage_PRODUCT_IMAGES.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }       
        #endregion
        private System.Windows.Forms.Button bt_LoadFromWEB;
        private System.Windows.Forms.Button bt_SaveToWEB;
        private System.Windows.Forms.TabControl tabControl_PRESTA_WEB;
        private System.Windows.Forms.TabPage tabPage_PRODUCT_INFO;
        private System.Windows.Forms.TabPage tabPage_CATEGORY;
        private OTCATEGORY_TREE otcategory_TREE;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btLoadLocal;
        private System.Windows.Forms.Button btSaveLocal;
        private System.Windows.Forms.Button btLoadProductFromWEB;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.TabPage tabPage_PRODUCT_DESRIPTION_TinyMCE;
        private BeldeVik.TinyMCE.TinyMCE tinyMCE_PRODUCT_DESRIPTION;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btNewProduct;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtIDProduct;
        private System.Windows.Forms.Panel panelProductData;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.TextBox txtIDCategory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbManufacturer;
        public System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.ComboBox cmbTAX;
        public System.Windows.Forms.TextBox txtLongText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtReference;
        public System.Windows.Forms.TextBox txtShortText;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBoxSEO;
        private System.Windows.Forms.TextBox textBoxFriendlyURL;
        private System.Windows.Forms.TextBox textBoxMetaKeywords;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxMetaDescription;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxMetaTitle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxVisibleProduct;
        private System.Windows.Forms.Button buttonGenerateFriendlyURL;
        private System.Windows.Forms.TabPage tabPage_PRODUCT_IMAGES;
        private BeldeVik.PrestaSHOP.Image.OTIMAGE_WEB otimagE_WEB1;
        private System.Windows.Forms.Button btResizeToMAx;
        private System.Windows.Forms.Button btCalculatePriceWithTax;
        private System.Windows.Forms.Button btCalculatePrice;
        private System.Windows.Forms.TextBox txtBoxPriceTax;
        private System.Windows.Forms.Label label15;
       
    }
}
