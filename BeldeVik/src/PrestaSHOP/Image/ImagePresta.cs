using System;
using System.IO;
using System.Net;

namespace BeldeVik.PrestaSHOP.Image
{
    public class ImagePresta
    {
        /// <summary>
        /// Stahne obrazek z url adresy
        /// </summary>
        public static System.Drawing.Image DownloadImage(String url)
        {
            using (WebClient wc = new WebClient())
            {
                // MemoryStream zustava otevreny po celou dobu zivota obrazku (vyzaduje GDI+)
                return System.Drawing.Image.FromStream(new MemoryStream(wc.DownloadData(url)));
            }
        }
    }
}
