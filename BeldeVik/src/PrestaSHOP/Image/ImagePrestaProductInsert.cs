/*
 * Adds a product image to the shop in three steps that AddImageToWEB runs in order: a database
 * function registers the image and yields a file name, the local file is uploaded by FTP under
 * that name plus ".jpg", and a remote script is asked to resize it. The FTP client is created on
 * the first upload and reused after that, and its progress reports are passed on through this
 * class's Percent event.
 */
using System;
using BeldeVik.PrestaSHOP.PHP;
using BeldeVik.PrestaSHOP.WCT;
using System.Windows;
using System.Windows.Forms;
using CYDAVIK;
using CYDAVIK.WEB;


namespace BeldeVik.PrestaSHOP.Image
{
    public class ImagePrestaProductInsert : ICategory
    {

        private FTP FTPPresta;
        public string SQL
        {

            get {return ""; }
            set { }
        }

        public string NameQuery
        {

            get { return @"InsertImageTo ps_image"; }
        }

        public string AddNewImageToDBAndGetFileName(string IdProduct, string Legend, string idLang,bool IsCover)
        {
            string TempIsCover= (IsCover== true? "1" :"0");
            // Each text argument is escaped and quoted, while the cover flag goes in unquoted as 1
            // or 0. The query's OTXML_Data comes back as the file name without an extension.
            return Kernel.PHPMySQL.Query(@"select image_original_insert('" + EscapeSqlString(IdProduct) + "','" + EscapeSqlString(Legend) + "','" + EscapeSqlString(idLang) + "'," + TempIsCover + " )").OTXML_Data;
        }

        private static string EscapeSqlString(string value)
        {
            if (value == null) return string.Empty;
            // Backslashes and single quotes are doubled, so O'Neil becomes O''Neil. A null value
            // becomes an empty string.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private bool CopyFilewithFTPToWEB(string sourceFilePath, string DestinationalFileName)
        {
            if (FTPPresta == null)
            {
                FTPPresta = new FTP(CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD);
                FTPPresta.Percent += new FTP.EventArgPercent(FTPPresta_Percent);
            }

            return (FTPPresta.UploadImage(sourceFilePath,
                                    DestinationalFileName,
                                    TypeImageFolder.ImageProduct));
        }

        private void FTPPresta_Percent(object source, EventArgFTPPercent ev)
        {
            // Passes progress on with this object as the source, and only when a handler is
            // subscribed.
            if (Percent != null) Percent(this, ev);
        }

        public string AddImageToWEB(string IdProduct, string Legend, string idLang, bool IsCover, string sourceFilePath)
        {
            string NewFileName = AddNewImageToDBAndGetFileName(IdProduct, Legend, idLang, IsCover);

            // If the upload fails, the method returns an empty string and does not request a
            // resize.
            if (CopyFilewithFTPToWEB(sourceFilePath, NewFileName + ".jpg") == false)
            {
                return string.Empty;
            }
            else
            {
                Kernel.PHPImage.RunScriptToResizeImage(NewFileName, "jpg", "90");
                return NewFileName;
            }
        }

        #region Percent event
        public delegate void EventArgPercent(object source, EventArgFTPPercent ev);
        public event EventArgPercent Percent;
        #endregion

    }
}
