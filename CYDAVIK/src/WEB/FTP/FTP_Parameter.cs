using System;

namespace CYDAVIK.WEB.FTP
{
    /// <summary>
    /// Nastaveni FTP serveru (ulozeno v config.xml)
    /// </summary>
    [Serializable]
    public class FTP_Parameter
    {
        public string Server = "";
        public string User = "";
        public string Password = "";
        public int Port = 21;
        /// <summary>
        /// Sekundy
        /// </summary>
        public int Timeout = 30;
        public string ProductImagePath = "img/p";
        public string CategoryImagePath = "img/c";
    }
}
