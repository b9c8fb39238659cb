using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BeldeVik.PrestaSHOP.BODB;
using CYDAVIK.Log;
using System.IO.Compression;
using CYDAVIK.SpFnc;

namespace BeldeVik.PrestaSHOP.WCT
{
    /// <summary>
    /// Toto je control pro nacitani a ukladani dat o produktu. Informace o   informacích produktu a ukladani na  HTML. Pokud nechcete pouzivat celou databazi muzete pouzit tuto uzivatelkou komponentu a ukladat
    /// informace o produktu do lokalni SQL tabulky sami.  Pokud chcete mit databazi produktu ale nechcete mit 
    /// obrazky na disku  muzete je nacitat na disk k lokalni ulozeni pomoci WEB klienta.
    /// </summary>
    public partial class OTPRODUCT_CONTROL : UserControl
    {

        [Browsable(true),
            Description("Binding ID_product, ktery slouzi pro nacitani dat z WEBu"),
            Category("OT-EVENT"),
            Bindable(true)]
        private string product_ID = "";
     

        public OTPRODUCT_CONTROL()
        {
            //Uživatelská kontrola byla inicializována
            InitializeComponent();
            //Udalost z komponenty TinyMce pri lokalnim ulozeni dat
            tinyMCE_PRODUCT_DESRIPTION.SaveLocalData +=  tinyMCE_PRODUCT_DESRIPTION_SaveLocalData;
           

        }

       

        private void tinyMCE_PRODUCT_DESRIPTION_SaveLocalData(BeldeVik.TinyMCE.TinyMCE obj, EventArgs e)
        {
            // Nastaveni HEAD a BODY v produktove karte
             txtLongText.Text=obj.TinyMCE_ALLData.Local_DATA.TextAreaData;
             txtShortText.Text=obj.TinyMCE_ALLData.Local_DATA.TextAreaData_HEAD;
        }

        /// <summary>
        /// Udalost pro lokalni ulozeni dat produktu
        /// </summary>
        public delegate void SaveDataToLocalControlEventHlandler(PRODUCT_ITEMS Product_Class, EventArgdProduct e);

        /// <summary>
        /// Udalost pro lokalni ulozeni dat produktu
        /// </summary>
        [Category("OT-EVENT"),
            EditorBrowsable(EditorBrowsableState.Always),
            Browsable(true),
            Description("Udalost ktera posle data z texboxu k ulozeni")]
        public event SaveDataToLocalControlEventHlandler SaveDataToLocalEvent;
      
        

        /// <summary>
        /// Nova udalost, pro pridani noveho produktu
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
            Description("Pridani noveho produktu, Vrati nove vygenerovane ID_produkt"),
            Browsable(true),
            Category("OT-EVENT")]
        public event NewProductEventEventHlandler NewProductEvent;
        
        /// <summary>
        /// Info zprava o nově vytvorom produktu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="New_ID_Product"></param>
        public delegate void NewProductEventEventHlandler(object sender, string New_ID_Product);


        public delegate void LoadDataFromLocalControlEventHlandler(OTPRODUCT_CONTROL Sender, EventArgdProduct e);

        /// <summary>
        /// Udalost pro nacitani informaci pro dat produktu
        /// </summary>
        [Browsable(true),
            EditorBrowsable(EditorBrowsableState.Always),
            Category("OT-EVENT"),
            Description("Udalost ktera Priradi data do Textovych poli dle objektu PRODUCT_ITEMS")]
        public event LoadDataFromLocalControlEventHlandler LoadDataFromLocalEvent;
       
     
        public delegate void LoadDataFromWEBControlEventHlandler(PRODUCT_ITEMS Product_Class, EventArgs e);

        /// <summary>
         /// Informuje že byl nacitat WEB
         /// </summary>
        [Category("OT-EVENT"),
            Description("Udalost ktera Priradi data z WEBU do Textovych"),
            EditorBrowsable(EditorBrowsableState.Always),
            Browsable(true)]
         public event LoadDataFromWEBControlEventHlandler LoadDataFromWEBEvent;
              

        public delegate void SaveDataToWEBControlEventHlandler(PRODUCT_ITEMS Product_Class, EventArgs e);
        
        /// <summary>
         /// Informuje že byla data ulozena na WEB
         /// </summary>
        [Browsable(true),
            Description("Udalost ktera ulozi data z Textovych poli na WEB "),
            EditorBrowsable(EditorBrowsableState.Always),
            Category("OT-EVENT")]
         public event SaveDataToWEBControlEventHlandler SaveDataToWEBEvent;
       
        public string Product_ID
        {
            get
            {
                txtIDProduct.Text = product_ID;
                return product_ID;
            }
            set
            {
                product_ID = value;
                txtIDProduct.Text = product_ID;
            }
        }



        public void InitDataToComponent()
        {
            if (!DesignMode)
            {

                checkBoxVisibleProduct.Checked = true;
                //Nacteni informaci o TAXEch
                TAX.LoadTax();
                cmbTAX.DataSource = TAX.Tax.Data.TablePHP.ds.Tables[0];
                cmbTAX.DisplayMember = "name";
                cmbTAX.ValueMember = "id_tax";
                cmbTAX.Tag = TAX.Tax;
                //Nacteni informaci o Manufacturer
                MANUFACTURER manufacturer = new MANUFACTURER();
                cmbManufacturer.DataSource = manufacturer.LoadManufacturerFromWEB();
                cmbManufacturer.DisplayMember = "name";
                cmbManufacturer.ValueMember = "id_manufacturer";
            }
         
        }

       /// <summary>
        /// Priradi informace o produktu do vsech textBoxu
        /// </summary>
        /// <param name="pr"></param>
        public void SetDataToAllTextBox( PRODUCT_ITEMS pr)
        {
            txtIDProduct.Text = pr.IDProduct_WEB;
            product_ID = pr.IDProduct_WEB;
            txtIDCategory.Text = pr.IDCategory;
            txtLongText.Text = pr.Description_Long;
            txtName.Text = pr.ProductName;
            txtQuantity.Text = pr.Quantity;
            txtShortText.Text = pr.Description_Short;
            txtPrice.Text = pr.Price;
            txtReference.Text = pr.Reference;
            checkBoxVisibleProduct.Checked = pr.VisibleProduct;
            textBoxFriendlyURL.Text = pr.Link_rewrite;
            textBoxMetaDescription.Text= pr.Meta_description;
            textBoxMetaKeywords.Text= pr.Meta_keywords;
            textBoxMetaTitle.Text= pr.Meta_title;
            cmbTAX.SelectedValue = pr.Tax ?? "";
            cmbManufacturer.SelectedValue = pr.Manufacturer ?? "";

            SetVisibleComponent();
        }


       
        /// <summary>
        /// Nastavuje viditelnost komponent do doby nez se nenacte produkt anebo ID_produkt=""
        /// </summary>
        public void SetVisibleComponent()
        {
            if (string.IsNullOrEmpty(txtIDProduct.Text))
            {
                tinyMCE_PRODUCT_DESRIPTION.Enabled = false;
                panelProductData.Enabled = false;
                otcategory_TREE.Enabled = false;
            }
            else
            {
                panelProductData.Enabled = true;
                tinyMCE_PRODUCT_DESRIPTION.Enabled = true;
                otcategory_TREE.Enabled = true;
            }

        }

        /// <summary>
        /// z textboxu vrati vse do PRODUCT_ITEMS
        /// </summary>
        /// <returns></returns>
        private PRODUCT_ITEMS GetTextBoxDataToPRODUCT_ITEMS()
        {
            PRODUCT_ITEMS pr = new PRODUCT_ITEMS();
            pr.IDProduct_WEB = txtIDProduct.Text;
            pr.IDCategory = txtIDCategory.Text;
            pr.Description_Long = txtLongText.Text;
            pr.ProductName = txtName.Text;
            pr.Quantity = txtQuantity.Text;
            pr.Description_Short = txtShortText.Text;
            pr.Price = txtPrice.Text;
            pr.Reference= txtReference.Text;
            pr.Tax = Convert.ToString(cmbTAX.SelectedValue);
            pr.Manufacturer = Convert.ToString(cmbManufacturer.SelectedValue);
            pr.VisibleProduct = checkBoxVisibleProduct.Checked ;
            pr.Link_rewrite = textBoxFriendlyURL.Text ;
            pr.Meta_description= textBoxMetaDescription.Text;
            pr.Meta_keywords= textBoxMetaKeywords.Text;
            pr.Meta_title= textBoxMetaTitle.Text;
            
            return pr;
        }



        /// <summary>
        /// Overit zda je PRODUCT_ID prazdny
        /// </summary>
        private bool Product_ID_isEmpty()
        {
            //Kontrola jestli je vubec definovan produkt
            if (string.IsNullOrEmpty(Product_ID))
            {
                Err.WriteErr("Musite nejprve priradit PRODUCT_ID ! [Product ID is emppty]");
                return true;
            }
            return false;
        }


      

       


        /// <summary>
        /// Nastaveni an data GEditoru TinyMCE (StringHTML)
        /// </summary>
        /// <param name="HTML"></param>
        public void SetDesriptionToTinyMCE(string HEAD_HTML, string BODY_HTML)
        {
            tinyMCE_PRODUCT_DESRIPTION.TinyMCE_ALLData.Local_DATA.TextAreaData_HEAD = HEAD_HTML;
            tinyMCE_PRODUCT_DESRIPTION.TinyMCE_ALLData.Local_DATA.TextAreaData= BODY_HTML;
            tinyMCE_PRODUCT_DESRIPTION.RefreshWebBrowser();
        }

        /// <summary>
        /// Nacte ze serveru data produktu
        /// </summary>
        private void LoadFromWEB(ProductControlFolder ProductControlFolder)
        {
           
         if(!Product_ID_isEmpty())
         {
          
             
              PRODUCT pr = new PRODUCT();
              PRODUCT_ITEMS prit = pr.LoadProductFromWEB(Product_ID);
              //Nastaveni uzivatelskych komponent
              SetDataToAllTextBox(prit);

              switch (ProductControlFolder)
              {
                  case ProductControlFolder.Description:
                    if (!string.IsNullOrEmpty(txtIDProduct.Text))
                    {
                        tinyMCE_PRODUCT_DESRIPTION.TinyMCE_ALLData.Local_DATA.TextAreaData = prit.Description_Long.Trim();
                        tinyMCE_PRODUCT_DESRIPTION.TinyMCE_ALLData.Local_DATA.TextAreaData_HEAD = prit.Description_Short.Trim();
                        tinyMCE_PRODUCT_DESRIPTION.RefreshWebBrowser();
                    }
                      
                      break;
                  case ProductControlFolder.Category:
                      otcategory_TREE.RefeshData_Click(this, new EventArgs());
                      break;

              }

         }
        }


        /// <summary>
        ///Ulozi do serveru data produktu
        /// </summary>
        private void SaveDataToWEB(ProductControlFolder ProductControlFolder)
        {
            //Kontrola jestli je vubec definovan produkt
            if (!Product_ID_isEmpty())
            {
            PRODUCT_ITEMS prit = GetTextBoxDataToPRODUCT_ITEMS();
            

            switch(ProductControlFolder)
            {
                case ProductControlFolder.ProductInfo:
                    PRODUCT.SaveProductDataToWEB(prit);
                    break;
                case ProductControlFolder.Description:
                    PRODUCT.UpdateDesriptionToWEB(prit);
                    break;
                case ProductControlFolder.Category:
                    otcategory_TREE.SaveDataCategory_Click(this, new EventArgs());
                    break;
                        
            }

            }
        }

        private void tabControl_PRESTA_WEB_Selected(object sender, TabControlEventArgs e)
        {
            //Po kazde zmene SelectedPage nastav visibile
           SetVisibleComponent();
            //Selected Page is Category -- Nacte seznam kategorii
            if (GetControlFolderStatus() == ProductControlFolder.Category)
            {
                if (!string.IsNullOrEmpty(txtIDProduct.Text.Trim()))
                {
                    otcategory_TREE.CheckCategory(txtIDProduct.Text.Trim());
                }

            }

            if (GetControlFolderStatus() == ProductControlFolder.ProductImages)
            {

                otimagE_WEB1.IDProductWEB = this.Product_ID;
                otimagE_WEB1.PathFolderImageLocalList = @"C:\tempo\adi\";
            }


        }



        /// <summary>
        /// Nacteni uzivatelskych dat z textboxů a Nasledne z SQL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLoadLocal_Click(object sender, EventArgs e)
        {
           
            if (LoadDataFromLocalEvent != null)
                LoadDataFromLocalEvent(this, new EventArgdProduct(GetControlFolderStatus()));
        }

        /// <summary>
        /// Ulozeni dat z textboxu do SQL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSaveLocal_Click(object sender, EventArgs e)
        {
            LoadDataFromTinyMCE();
            
            /*Provede se udalost vzdy, protze zadateli komponenty muze byt data                                     neceho jineho"*/
            if (SaveDataToLocalEvent != null)
                SaveDataToLocalEvent(GetTextBoxDataToPRODUCT_ITEMS(), new EventArgdProduct(GetControlFolderStatus()));
        }


        /// <summary>
        /// Nacte ze TinyMe Uzivatelska komponenta do TextBoxu a Taky priradi event LocalSave 
        /// </summary>
        private void LoadDataFromTinyMCE()
        {
            tinyMCE_PRODUCT_DESRIPTION.toolStripBtUlozDataLocal_Click(this, new EventArgs());
        }

        /// <summary>
        /// Ulozi data do WEB, ale to se bude provadet pomoci uzivatelske komponenty ukladaní dat
        /// </summary>
        private void bt_SaveToWEB_Click(object sender, EventArgs e)
        {

            LoadDataFromTinyMCE();


            //Provede se ulozeni WEB dat
            SaveDataToWEB(GetControlFolderStatus());
            if (SaveDataToWEBEvent != null)
                SaveDataToWEBEvent(GetTextBoxDataToPRODUCT_ITEMS(), new EventArgs());


        }

        /// <summary>
        /// Nacte ze WEBU data do textovych poli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_LoadFromWEB_Click(object sender, EventArgs e)
        {

            LoadFromWEB(GetControlFolderStatus());
            if (LoadDataFromWEBEvent != null)
                LoadDataFromWEBEvent(GetTextBoxDataToPRODUCT_ITEMS(), new EventArgs());


        }



        private void btLoadProductFromWEB_Click(object sender, EventArgs e)
        {
            LoadFromWEB(ProductControlFolder.ProductInfo);
        }


       


        
        /// <summary>
        /// Získej stav uživatelského ovládacího prvku
        /// </summary>
        /// <returns></returns>
        public ProductControlFolder GetControlFolderStatus()
        {
              string selected = tabControl_PRESTA_WEB.SelectedTab.Name;

              switch (selected)
              {

                  case "tabPage_CATEGORY":
                      return ProductControlFolder.Category;
                  case "tabPage_PRODUCT_DESRIPTION_TinyMCE":
                      return ProductControlFolder.Description;
                  case "tabPage_PRODUCT_INFO":
                      return ProductControlFolder.ProductInfo;
                  case "tabPage_PRODUCT_IMAGES":
                      return ProductControlFolder.ProductImages;


              }
              //Protoze uzivatelská komponenta nema +z taby
              return ProductControlFolder.None;
        }

        private void PRODUCT_CONTROL_Load(object sender, EventArgs e)
        {
          
            InitDataToComponent();
        }


        private void btNewProduct_Click(object sender, EventArgs e)
        {
            InitDataToComponent();
            PRODUCT pr = new PRODUCT();
            if (NewProductEvent != null)
                NewProductEvent(this, pr.AddNewProduct());
            else
            {

                string New_ID_Product = pr.AddNewProduct();
                if (Validation.IsInteger(New_ID_Product.Trim()))
                {
                    txtIDProduct.Text = New_ID_Product;
                    product_ID = New_ID_Product;
                }
                SetVisibleComponent(); //Uzivatelska komponenta = Nastaveni ke zobrazeni
            }
        }

        private void btResizeToMAx_Click(object sender, EventArgs e)
        {
            tinyMCE_PRODUCT_DESRIPTION.Dock = DockStyle.Fill;
            tinyMCE_PRODUCT_DESRIPTION.Size = new Size(1000, 1000);
        }

        private void buttonGenerateFriendlyURL_Click(object sender, EventArgs e)
        {
            textBoxFriendlyURL.Text = StringFnc.RemoveDiacritism(txtName.Text.Replace(' ', '-'));
        }

        private void txtName_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFriendlyURL.Text))
            { 
                textBoxFriendlyURL.Text=   StringFnc.RemoveDiacritism(txtName.Text.Replace(' ', '-'));
            }
        }

        private void btCalculatePriceWithTax_Click(object sender, EventArgs e)
        {
            txtPrice.Text=CalculatePrice(PriceType.PriceWithTax);
        }


        /// <summary>
        /// vypocte cenu na zaklade hodnoty uzivatel
        /// </summary>
        /// <returns></returns>
        private string CalculatePrice(PriceType PriceType)
        {
            decimal intPrice = StringFnc.StringToDecimal(txtPrice.Text);//inicializace ceny z produktu
            decimal intPriceTax = StringFnc.StringToDecimal(txtBoxPriceTax.Text);//inicializace CenySTax
           
            var row = cmbTAX.SelectedItem as DataRowView;
            if (row != null)
            {
             var value = row.Row["rate"];// vybrána sazebnice
             decimal intRate = ((StringFnc.StringToDecimal(value.ToString()) / 100M)) + 1M;//Cislo sazeni
              switch (PriceType)
              {
                  case PriceType.Price:
                      return (intPrice * intRate).ToString("0.##").Replace(',', '.');
                  case PriceType.PriceWithTax:

                      return ((1M / intRate) * intPriceTax).ToString("0.##").Replace(',', '.');
              }

            }

            return "Error";
        }
        private void btCalculatePrice_Click(object sender, EventArgs e)
        {
            txtBoxPriceTax.Text = CalculatePrice(PriceType.Price);
        }


    }
}
