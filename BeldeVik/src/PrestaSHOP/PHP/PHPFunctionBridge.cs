using System;
using CYDAVIK.WEB.MILETO;
using BeldeVik.PrestaSHOP.Image;

namespace BeldeVik.PrestaSHOP.PHP
{
    /// <summary>
    /// Most na PHP skript s pomocnymi funkcemi webu
    /// </summary>
    public class PHPFunctionBridge
    {
        private String URL = "";
        private WebPostRequest WebPostRequest;

        /// <summary>
        /// Posledni vymena se skriptem: odeslana data a odpoved
        /// </summary>
        public String PHPDataBridge = "";

        public PHPFunctionBridge(String URL)
        {
            this.URL = URL;
            this.WebPostRequest = new WebPostRequest(URL);
        }

        /// <summary>
        /// Zepta se skriptu, zda je soubor ve slozce obrazku produktu (img/p) nebo kategorii (img/c)
        /// </summary>
        /// <param name="FileName">Nazev souboru, napr. 1-5-home.jpg</param>
        public bool ExistImageOnWebHosting(String FileName, TypeImageFolder TypeImageFolder)
        {
            POSTs Post_Data = new POSTs();
            Post_Data.Add("ACTION", "EXIST_IMAGE");
            Post_Data.Add("FILENAME", FileName);
            Post_Data.Add("FOLDER", TypeImageFolder.ToString());

            XMLWEBRequestMySQL reply = new XMLWEBRequestMySQL();
            reply.OTXML_Data = this.WebPostRequest.GetResponse(Post_Data, URL);
            PHPDataBridge = "FILENAME [" + FileName + "] FOLDER [" + TypeImageFolder + "] REPLY [" + reply.OTXML_Data + "]";
            reply.ReflectionFromString();
            return reply.OTXML_StatusQuery == StatusQuery.QueryRunOK && reply.OTXML_Data == "1";
        }
    }
}
