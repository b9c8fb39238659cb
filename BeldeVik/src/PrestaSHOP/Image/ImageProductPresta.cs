/*
 * Runs product-image queries against the shop database through Kernel.PHPMySQL. Every id is
 * checked with IsId before being concatenated into SQL. Deleting an image also removes orphaned
 * language rows.
 */
using System;
using CYDAVIK.File;

namespace BeldeVik.PrestaSHOP.Image
{
    public class ImageProductPresta
    {
        /// <summary>
        /// Accepts anything long.TryParse accepts, including a sign or surrounding whitespace. Such
        /// text is inserted into the SQL exactly as passed.
        /// </summary>
        private static bool IsId(String value)
        {
            long t_id;
            return long.TryParse(value, out t_id);
        }

        public void GetImageId(string IdProduct)
        {
            if (IsId(IdProduct) == false) return;
            // The language filter reads PRESTA_SETUP.IDLang from Config_SKLAD, so the
            // configuration must be loaded first.
            string SQL = @"SELECT ps_image.*, ps_image_lang.legend, ps_image_lang.id_lang
  FROM    shop.ps_image ps_image
  INNER JOIN
          shop.ps_image_lang ps_image_lang
          ON (ps_image.id_image = ps_image_lang.id_image)
  WHERE (ps_image_lang.id_lang = "
                    + CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang.ToString() + ") AND ps_image.id_product = " + IdProduct;

            BeldeVik.PrestaSHOP.Kernel.PHPMySQL.Query(SQL);
        }

        public static void DeleteImageFromDB(string Id_image)
        {
            if (IsId(Id_image) == false) return;
            string q = " delete from ps_image where id_image=" + Id_image;
            Kernel.PHPMySQL.NonQuery(q);
            DeleteImageInTable_IMAGE_LANG();
        }

        public static void DeleteImageInTable_IMAGE_LANG()
        {
            // Removes every language row whose id_image is no longer in ps_image.
            string q = " delete  FROM ps_image_lang WHERE id_image not in (select id_image from ps_image)";
            Kernel.PHPMySQL.NonQuery(q);
        }

        public static void SetImageCover(String IdProduct, String IdImage)
        {
            if (IsId(IdProduct) == false || IsId(IdImage) == false) return;
            // The database function image_set_cover is called through NonQuery, so any value it
            // returns is not read.
            string q = " select  image_set_cover(" + IdProduct + "," + IdImage + "); ";
            Kernel.PHPMySQL.NonQuery(q);
        }
    }
}
