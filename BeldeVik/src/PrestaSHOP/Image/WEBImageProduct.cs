using System;

namespace BeldeVik.PrestaSHOP.Image
{
    /// <summary>
    /// Jeden obrazek produktu na webu
    /// </summary>
    public class WEBImageProduct
    {
        /// <summary>
        /// Url adresa obrazku na webu
        /// </summary>
        public String webUrl_Image;

        public String IdProduct;

        public String ID_Image;

        /// <summary>
        /// Obrazek stazeny z webu
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        /// <param name="position">Poradi obrazku u produktu (ps_image.position)</param>
        public WEBImageProduct(String webUrl, String position, String idImage, String idProduct)
        {
            this.webUrl_Image = webUrl;
            this.ID_Image = idImage;
            this.IdProduct = idProduct;
        }

        /// <summary>
        /// Nazev souboru v url (klic a popisek v seznamu obrazku)
        /// </summary>
        public String FileName
        {
            get { return webUrl_Image.Substring(webUrl_Image.LastIndexOf('/') + 1); }
        }

        /// <summary>
        /// Stahne obrazek z webUrl_Image
        /// </summary>
        public System.Drawing.Image LoadImageFromWeb()
        {
            return ImagePresta.DownloadImage(webUrl_Image);
        }

        /// <summary>
        /// Puvodni nazev souboru na webu: id_product-id_image.extension
        /// </summary>
        public String GetOriginalFilenameOnWEB(String extension)
        {
            return IdProduct + "-" + ID_Image + "." + extension;
        }
    }
}
