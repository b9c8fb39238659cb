/*
 * Holds the web site address and the addresses of four server-side scripts. Each one is a
 * read-write property over a private field that starts with a default address.
 */
using System;

namespace CYDAVIK.WEB.MILETO
{
    /// <summary>
    /// Marked [Serializable] so instances can be persisted with .NET serialization. The properties
    /// only forward to their fields, with no checks.
    /// </summary>
    [Serializable]
    public class PHPBridge_Parameter
    {
        /// <summary>
        /// Web page
        /// </summary>
        public string WEB_PAGE { get { return web_page; } set { web_page = value; } }

        /// <summary>
        /// web server db bridge
        /// </summary>
        public String PHP_MYSQL_BRIDGE { get { return php_mysql_bridge; } set { php_mysql_bridge = value; } }

        /// <summary>
        /// web server image bridge
        /// </summary>
        public String PHP_IMAGE_BRIDGE { get { return php_image_bridge; } set { php_image_bridge = value; } }

        /// <summary>
        /// web editor
        /// </summary>
        public String PHP_TinyMCE { get { return php_TinyMCE; } set { php_TinyMCE = value; } }

        /// <summary>
        /// Php function
        /// </summary>
        public String PHP_FUNCTION { get { return php_function; } set { php_function = value; } }

        #region Local Variable
        /// <summary>
        /// web_page is a bare host with no scheme, unlike the four script addresses below, which
        /// are full http URLs under the same SKLAD_DB folder.
        /// </summary>
        private String web_page = "www.shop.example";
        private String php_mysql_bridge = "http://www.shop.example/SKLAD_DB/PHPMySQLBridge.php";
        private String php_image_bridge = "http://www.shop.example/SKLAD_DB/PHPImageBridge.php";
        private String php_TinyMCE = "http://www.shop.example/SKLAD_DB/tinymce/TinyMCE.php";
        private String php_function = "http://www.shop.example/SKLAD_DB/PHPFunction.php";
        #endregion
    }

}
