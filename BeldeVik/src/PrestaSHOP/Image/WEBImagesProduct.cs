/*
 * Builds the list of web image URLs for one shop product from its image rows, keeping only files
 * that exist on the web hosting. LoadImagesFilesNameFromDB formats the SQL template with the
 * product id, runs it through Kernel.PHPMySQL and checks each row's file through a
 * PHPFunctionBridge before adding a WEBImageProduct; failures are logged, not thrown.
 */
using BeldeVik.PrestaSHOP.PHP;
using CYDAVIK;
using CYDAVIK.Log;
using CYDAVIK.WEB.MILETO;
using static CalvaNo.ZALRORA.ZALRORA_Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeldeVik.PrestaSHOP.Image
{
    /// <summary>
    /// Objek uchovávající url adresu obrázku produktu
    /// </summary>
    public class WEBImagesProduct : WCT.ICategory
    {
        public List<WEBImageProduct> WEBImagesColection = new List<WEBImageProduct>();

        private String idProduct = String.Empty;
        /// <summary>
        ///     Identifikátor produktu
        /// </summary>
        public String IDProduct
        {
            get { return idProduct; }
            set { idProduct = value; }
        }

        #region SQL for Query Row

        /// <summary>
        /// The setter discards any value, so SQL always returns this template; {0} takes the
        /// product id and rows come back ordered by position.
        /// </summary>
        public String SQL
        {
            get { return "select id_image, id_product, position, cover  from ps_image where id_product = {0} ORDER BY position ASC"; }
            set { }
        }
        public String NameQuery
        {
            get { return "Get all images from one product"; }
        }
        #endregion

        public static string GetHttpImagePathShop()
        {
            return Config_SKLAD.PHPBridge_Parameter.WEB_PAGE + @"/img/p/";
        }

        /// <summary>
        /// Načte názvy souborů obrázků z Zadaného produktu z databáze a FTP serveru
        /// </summary>
        /// <param name="IDProduct">Jednoznačný identifikátor produktu</param>
        public void LoadImagesFilesNameFromDB(string IDProduct)
        {
            // Invalid input (no kernel connection, empty or non-numeric id) is logged and returns
            // without touching WEBImagesColection or IDProduct.
            try
            {
                if (Kernel.PHPMySQL == null)
                {
                    FileStatusLog.Write("PrestaSHOP.Kernel.PHPMySQL is null. Procedure:  WEBImages.LoadImagesFilesNameFromDB ");
                    return;
                }
                if (String.IsNullOrEmpty(IDProduct))
                {
                    FileStatusLog.Write("IdProduct is null or empty ! Procedure: WEBImages.LoadImagesFilesNameFromDB");
                    return;
                }
                long numericIdProduct;
                if (!long.TryParse(IDProduct, out numericIdProduct))
                {
                    FileStatusLog.Write("IdProduct is not a number ! Procedure: WEBImages.LoadImagesFilesNameFromDB");
                    return;
                }

                // The id goes into the query only as the parsed long, so "42" yields where
                // id_product = 42.
                string sql = String.Format(SQL, numericIdProduct);
                XMLWEBRequestMySQL mq = Kernel.PHPMySQL.Query(sql);
                if (mq.OTXML_StatusQuery != StatusQuery.Error)
                {
                    // The previous list is replaced, with capacity taken from the reported row
                    // count; on an error status the old list and IDProduct stay as they were.
                    this.WEBImagesColection = new List<WEBImageProduct>(mq.OTXML_RowCount);
                    foreach (System.Data.DataRow dr in mq.TablePHP.ds.Tables[0].Rows)
                    {
                        // dr[0] is id_image by the select's column order, so product 42 with image
                        // 7 gives "42-7-" followed by the configured default view suffix.
                        string filename = IDProduct + "-" + dr[0] + "-" +
                                           Config_SKLAD.PRESTA_SETUP.DefaultProductImageViewIn_OTIMAGE_WEB;

                        var PHPFunctionBridge =
                            new BeldeVik.PrestaSHOP.PHP.PHPFunctionBridge(Config_SKLAD.PHPBridge_Parameter.PHP_FUNCTION);
                        if (PHPFunctionBridge.ExistImageOnWebHosting(filename, TypeImageFolder.ImageProduct) == false)
                        {
                            Err.WriteSuccesStatusBar("File not found on FTP. Filename: " +
                                                     PHPFunctionBridge.PHPDataBridge.ToString());
                        }
                        else
                        {

                            // dr[2] is the position column; rows whose file is missing are
                            // skipped, so the list can be shorter than the row count.
                            WEBImageProduct WEBProductImage = new WEBImageProduct(
                                GetHttpImagePathShop() + filename, dr[2].ToString(), dr[0].ToString(), IDProduct);

                            WEBImagesColection.Add(WEBProductImage);
                        }
                    }

                    this.IDProduct = IDProduct;
                }
            }
            catch (Exception er)
            {

                Err.WriteErr("Load File name Images from DB faild SQL [" + String.Format(SQL, IDProduct) + "]", er);
            }
        }

    }
}
