/*
 * Holds the settings for a PrestaShop web connection: the language id used in queries, the shop
 * version, and the default image file names for products and categories. Each public property
 * reads and writes a private field whose initializer gives the default. The defaults are language
 * "1", version_1_3, "home.jpg" and "medium.jpg". A new instance carries these until a setter
 * replaces them.
 */
using System;
using System.Xml.Serialization;
using BeldeVik.PrestaSHOP.PHP;

namespace CalvaNo.ZALRORA 
{
    [Serializable]
    //------------ Setup for PrestaShop WEB------------
    //-------------------------------------------------
    public class OTPRESTA_SETUP
    {
        public OTPRESTA_SETUP()
        { 
        }


        /// <summary>
        /// The value is pasted unquoted into the SQL built by TAX and CATEGORY_TREE_LANG_DATA, so
        /// it must stay a bare number such as "1".
        /// </summary>
        public string IDLang
        {
            set
            {
                this.idLang = value;

            }
            get
            {
                return this.idLang;

            }
        }
        public PrestaVersion VersionPretsta
        {
            set
            {
                versionPresta = value;

            }
            get
            {
                return versionPresta;

            }
        }
        public string DefaultProductImageViewIn_OTIMAGE_WEB
        {
            get
            {
                return this.defaultProductImageViewIn_OTIMAGE_WEB;
            }
            set
            {
                defaultProductImageViewIn_OTIMAGE_WEB = value;
            }
        }
        
        public string DefaultCategoryImageViewIn_OTIMAGE_WEB
        {
            get
            {
                return defaultCategoryImageViewIn_OTIMAGE_WEB;
            }
            set
            {
                defaultCategoryImageViewIn_OTIMAGE_WEB = value;
            }
        }
       

        [XmlElement]
        string idLang = "1";

        [XmlElement]
        PrestaVersion versionPresta = PrestaVersion.version_1_3;

        /// <summary>
        /// These image names are used until a setter replaces them; the getters return them as
        /// stored.
        /// </summary>
        String defaultProductImageViewIn_OTIMAGE_WEB = "home.jpg";
        String defaultCategoryImageViewIn_OTIMAGE_WEB = "medium.jpg";
    }
}
