/*
 * Adds the language-specific fields of a category (meta title, keywords, link rewrite) and an
 * active flag to CATEGORY_TREE_DATA. LoadDataFromDB_toCategory_Tree builds one instance from a
 * query joining ps_category with ps_category_lang for the configured IDLang. It fills the instance
 * from the first row returned. When no row matches, only the id is set. ActiveStr maps the flag to
 * and from "1" and "0".
 */
using System;
using System.Data;
using static BeldeVik.PrestaSHOP.Kernel;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.Log;
namespace BeldeVik.PrestaSHOP.WCT
{
    public class CATEGORY_TREE_LANG_DATA : CATEGORY_TREE_DATA
    {
        public string Meta_title;
        public string Meta_keywords;
        public string Link_Rewrite;
        public Boolean Active;

        /// <summary>
        /// Only exactly "1" sets true; "true", " 1" or null all give false.
        /// </summary>
        public string ActiveStr
        {
            get
            {
                return this.Active ? "1" : "0";
            }
            set
            {
                this.Active = value == "1" ? true : false;
            }
        }
        public CATEGORY_TREE_LANG_DATA()
            : base()
        {
        }
        public CATEGORY_TREE_LANG_DATA(CATEGORY_TREE_DATA cat)
            : base(cat)
        {
        }
        public CATEGORY_TREE_LANG_DATA(CATEGORY_TREE_DATA cat,
            string Meta_Title,
            string Meta_keywords,
            string Link_Rewrite,
            bool Active)
            : base(cat)
        {
            this.Meta_title = Meta_Title;
            this.Meta_keywords = Meta_keywords;
            this.Link_Rewrite = Link_Rewrite;
            this.Active = Active;
        }

        /// <summary>
        /// Example: ab'c\ becomes 'ab''c\\'; a null value becomes the unquoted SQL keyword NULL.
        /// </summary>
        private static string QuoteSql(string value)
        {
            if (value == null) return "NULL";
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// The id is sent as a quoted string, e.g. "5" becomes '5'. The WHERE filter on
        /// ps_category_lang columns drops categories lacking a row for the configured language.
        /// </summary>
        public static CATEGORY_TREE_LANG_DATA LoadDataFromDB_toCategory_Tree(string IdCategory)
        {
            String SQL = "SELECT ps_category_lang.*, ps_category.active, ps_category.id_parent FROM   ps_category ps_category   LEFT OUTER JOIN  ps_category_lang ps_category_lang  ON (ps_category.id_category = ps_category_lang.id_category)  WHERE (ps_category_lang.id_lang = "
                          + CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang
                          + " and ps_category_lang.id_category = "
                          + QuoteSql(IdCategory)
                          + ")";

            CATEGORY_TREE_LANG_DATA Result = new CATEGORY_TREE_LANG_DATA();

            XMLWEBRequestMySQL Data = PHPMySQL.Query(SQL);
            // The id is set before the row check, so an empty result still carries the requested
            // id with every other field unset.
            Result.idCategory = IdCategory;
            if (Data.TablePHP.ds.Tables[0].Rows.Count == 0) return Result; // kategorie neexistuje
            // Only the first row is read; further rows are ignored.
            DataRow row = Data.TablePHP.ds.Tables[0].Rows[0];

            // ToString on a DBNull column gives "", so a missing value maps to false here and to
            // empty strings below.
            Result.Active = row["active"].ToString() == "1" ? true : false;
            Result.Description = row["description"].ToString();
            Result.IdParent = row["id_parent"].ToString();
            Result.Link_Rewrite = row["link_rewrite"].ToString();
            Result.Meta_keywords = row["meta_keywords"].ToString();
            Result.Meta_title = row["meta_title"].ToString();
            Result.MetaDescription = row["meta_description"].ToString();
            Result.Name = row["name"].ToString();

            return Result;
        }



    }
}
