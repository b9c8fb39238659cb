using System;
using System.Windows.Forms;
using CYDAVIK.Log;
using BeldeVik;
using System.ComponentModel.Design;
using CalvaNo;
using System.Drawing;
using System.Xml.Serialization;
using BeldeVik.ZalbeLia;
using BeldeVik.PrestaSHOP.WCT;




#region Help classes for PrestaShop web connectors

namespace BeldeVik.ListView
{
    #region Class ListView




    public enum TypeOTListViewImage
    {
        Local_HDD_File,
        Internet_HTTP_File
    }




    #endregion

}


namespace BeldeVik.ZalbeLia
{
    public static class DataGridViewEvent
    {

        /// <summary>
        /// Change row datagridview color
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">DataGridViewCellFormattingEventArgs</param>
        public static void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.RowIndex < 0) return; // zahlavi nema radek

            DataGridViewRow dr = dgv.Rows[e.RowIndex];

            if (e.RowIndex % 2 == 1)
            {
                dr.DefaultCellStyle.BackColor = SetupBeldeVik.SetupStatic.SetupComponent.dataGridRowColorEven;
            }
            else
            {
                dr.DefaultCellStyle.BackColor = SetupBeldeVik.SetupStatic.SetupComponent.dataGridRowColorOdd;
            }
        }
    }
}

#endregion


#region A simple class

namespace BeldeVik
{

    /// <summary>
    /// Define also CategoryAttribute and Categort Attribut name for Page proprty or other
    /// </summary>
    public static class BeldeVikData
    {

        public const string CategoryAttributeBeldeVik = "OT-CATEGORY";
        public const string CategoryAttributeEventBeldeVik = "OT-EVENT";
    }

    /// <summary>
    /// Definuje veci pro nastaveni hodnot
    /// </summary>
    [global::System.Serializable]
    public class SetupComponent
    {


        [System.Xml.Serialization.XmlElement]
        public int DataGridRowColorOdd
        {
            set
            {
                dataGridRowColorOdd = Color.FromArgb(value);
            }
            get
            {
                return dataGridRowColorOdd.ToArgb();
            }
        }


        [System.Xml.Serialization.XmlElement]
        public int DataGridRowColorEven
        {
            set
            {
                dataGridRowColorEven = Color.FromArgb(value);
            }
            get
            {
                return dataGridRowColorEven.ToArgb();
            }
        }

        internal Color dataGridRowColorOdd = Color.FromArgb(255, 224, 192);

        internal Color dataGridRowColorEven = Color.FromArgb(255, 255, 192);
    }

}

namespace CalvaNo
{
    public static class CONSTANTS
    {
        public const string CONFIG_NAME_FOLDER = "Setup";
    }
}



#endregion

#region Metoda pro obecne Patterns

namespace BeldeVik.BindingNavigator
{

    public enum TypVyraz
    {
        Number,
        String,
    }
    public enum VyhledavaDleVyraz
    {
        Rovnost,
        Nerovnost,
        Mensi,
        Vetsi,
        MensiRovno,
        VetsiRovno,
        Retezec,
    }
}

#endregion

namespace BeldeVik.PrestaSHOP
{

    /// <summary>
    /// Static variable for Prestashop web
    /// </summary>
    public static class Kernel
    {
        /// <summary>
        /// Protoze je nutne kvuli web nastaveni pouzivat nejednou singletone tak je pouzita tady.
        /// </summary>
        public static PHP.PHPMySQL PHPMySQL = null;

        public static PHP.PHPImageProductBridge PHPImage = null;
        
        public static PHP.PHPCategoryImageBridge PHPCateogryImage = null;



        /// <summary>
        /// Nutno spusit hned po nacteni setup pro nastaveni statickych promennych
        /// </summary>
        public static void InitKernel(CalvaNo.ZALRORA.ZALRORA_Config Config_SKLAD)
        {

            if (Config_SKLAD == null)
                throw new NullReferenceException("Config_SKLAD is null");

            //init MySQL Bridge To PHP Host
            if (PHPMySQL == null)
                PHPMySQL = new PHP.PHPMySQL(Config_SKLAD.PHPBridge_Parameter.PHP_MYSQL_BRIDGE);


            //init PHPImage Bridge To PHP Host
            if (PHPImage == null)
                PHPImage = new PHP.PHPImageProductBridge(Config_SKLAD.PHPBridge_Parameter.PHP_IMAGE_BRIDGE);


            //init PHPCategoryImage Bridge To PHP Host
            if (PHPCateogryImage == null)
                PHPCateogryImage = new PHP.PHPCategoryImageBridge(Config_SKLAD.PHPBridge_Parameter.PHP_IMAGE_BRIDGE);
        }

    }

}

namespace BeldeVik.PrestaSHOP.WCT
{
    /// <summary>
    /// Basic for web convertor stk to prestashop
    /// </summary>
    public interface ICategory
    {
        /// <summary>
        /// SQL Query
        /// </summary>
        string SQL { get; }

        /// <summary>
        /// Name of Query
        /// </summary>
        string NameQuery { get; }

    }


}

namespace BeldeVik.PrestaSHOP.Image
{
    /// <summary>
    /// Type of image folder
    /// </summary>
    public enum TypeImageFolder
    {
        ImageProduct,
        ImageCategory
    }

}

namespace BeldeVik.PrestaSHOP.License
{
    enum LicType
    {
        TrialVersion,
        FullVersion,
        None
    }

}

namespace BeldeVik.PrestaSHOP.WCT
{

    /// <summary>
    /// Definuje vystup pro typ ceny s DPH nebo bez DPH
    /// </summary>
    public enum PriceType
    {
        Price = 0,
        PriceWithTax = 1
    }


    /// <summary>
    /// Definuje typ produktu pro zobrazeni do controlu
    /// </summary>
    public enum ProductControlFolder
    {
        ProductInfo,
        Description,
        Category,
        ProductImages,
        None
    }

}

namespace BeldeVik.TinyMCE
{
    /// <summary>
    /// Definuje typ nastaveni TinyMCE editor pro posilani dat z/do editoru
    /// </summary>
    public enum DataTranfer
    {
        SETDatatoTinyMCE,
        GETDataFromTinyMCE,
        NONE
    }
}

namespace CalvaNo.ZALRORA
{


    [Serializable]
    public class ZALRORA_Setup : BeldeVik.RalreVel.SetupFrom
    {


        [XmlElement(typeof(ZALRORA_parameter))]
        private ZALRORA_parameter zalroRa_parameter;
        public ZALRORA_parameter ZALRORA_parameter
        {
            get
            {
                return zalroRa_parameter;
            }
            set
            {
                zalroRa_parameter = value;
            }
        }
    }

    public enum PrestaVersion
    {

        version_1_3,
        version_1_4
    }
}
