using System;
using CYDAVIK.WEB.MILETO;
using BeldeVik.PrestaSHOP.Image;

namespace BeldeVik.PrestaSHOP.PHP
{
    /// <summary>
    /// Most na PHP skript obrazku produktu (zmenseniny, mazani souboru)
    /// </summary>
    public class PHPImageProductBridge
    {
        private String URL = "";
        private WebPostRequest WebPostRequest;

        public PHPImageProductBridge(String URL)
        {
            this.URL = URL;
            this.WebPostRequest = new WebPostRequest(URL);
        }

        /// <summary>
        /// Skript vytvori zmenseniny nahraneho obrazku img/p/FileName.Extension
        /// </summary>
        /// <param name="FileName">Nazev souboru bez pripony, napr. 1-5</param>
        public XMLWEBRequestMySQL RunScriptToResizeImage(String FileName, String Extension, String Quality)
        {
            POSTs Post_Data = new POSTs();
            Post_Data.Add("ACTION", "RESIZE");
            Post_Data.Add("FILENAME", FileName);
            Post_Data.Add("EXTENSION", Extension);
            Post_Data.Add("QUALITY", Quality);
            return Post(Post_Data);
        }

        /// <summary>
        /// Skript smaze soubory obrazku na webu, pak se smazou jeho radky v databazi
        /// </summary>
        public XMLWEBRequestMySQL DeleteImageFiles(String IdProduct, String IdImage)
        {
            POSTs Post_Data = new POSTs();
            Post_Data.Add("ACTION", "DELETE");
            Post_Data.Add("ID_PRODUCT", IdProduct);
            Post_Data.Add("ID_IMAGE", IdImage);
            XMLWEBRequestMySQL reply = Post(Post_Data);
            ImageProductPresta.DeleteImageFromDB(IdImage);
            return reply;
        }

        private XMLWEBRequestMySQL Post(POSTs Post_Data)
        {
            XMLWEBRequestMySQL reply = new XMLWEBRequestMySQL();
            reply.OTXML_Data = this.WebPostRequest.GetResponse(Post_Data, URL);
            reply.ReflectionFromString();
            return reply;
        }
    }
}
