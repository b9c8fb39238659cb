/*
 * Reads PrestaShop product rows through the shared Kernel.PHPMySQL bridge and writes edits back
 * with UPDATE statements. The sql template has a {0} slot after its WHERE clause.
 * LoadProductFromWEB fills that slot with a product filter, and LoadFromWebSite fills it with a
 * category filter or with nothing. Both store the reply in the data field, which the Data property
 * exposes. ConvertToProductClass turns rows into PRODUCT_ITEMS, and SaveProductDataToWEB and
 * UpdateDesriptionToWEB send such an item back, passing each text value through EscapeSql.
 * Kernel.InitKernel has to run first, because every call here goes through Kernel.PHPMySQL, which
 * stays null until then.
 */
using System;
using System.Windows.Forms;
using CYDAVIK.Log;
using CYDAVIK.WEB.MILETO;
using BeldeVik.PrestaSHOP.WCT;
using System.Data;
using BeldeVik.PrestaSHOP;
using BeldeVik.ListView;
using CalvaNo.ZALRORA;
using CalvaNo;
using BeldeVik.PrestaSHOP.PHP;




namespace BeldeVik.PrestaSHOP.WCT
{
    /// <summary>
    /// Standart WEB Connector STK
    /// </summary>
    public class PRODUCT : ICategory
    {


        #region ICategory Members

        /// <summary>
        /// Fixed label for this query set; unlike SQL it has no setter.
        /// </summary>
        public string NameQuery
        {
            get { return "PRODUCT - Load product"; }
        }

        /// <summary>
        /// The setter replaces the whole template. A new text must keep one {0} slot for the extra
        /// filter and contain no other brace characters, because string.Format in the load methods
        /// throws FormatException on a stray brace. A text without {0} simply ignores the filter.
        /// </summary>
        public string SQL
        {
            get
            {
                return sql;
            }
            set
            {
                sql = value;
            }
        }

        /// <summary>
        /// Holds the last reply from LoadProductFromWEB or LoadFromWebSite; the static save methods
        /// neither read nor write it.
        /// </summary>
        public CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }


        /// <summary>
        /// Escape value for SQL string literal
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Escaped value</returns>
        private static string EscapeSql(string value)
        {
            // Null becomes an empty string, so a missing value is written as '' instead of
            // throwing on Replace.
            if (value == null)
                return string.Empty;

            // Backslashes and single quotes are doubled. For example, the text a\b'c becomes
            // a\\b''c, so both characters stay literal inside the quoted SQL value.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }


        /// <summary>
        /// Save table ps_product and ps_product_lang to WEB server
        /// </summary>
        /// <param name="pr"></param>
        /// <returns></returns>
        public static CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL SaveProductDataToWEB(PRODUCT_ITEMS pr)
        {
            // active is written without quotes as 1 or 0, the only two values produced here.
            string Visible = pr.VisibleProduct == true ? "1" : "0";
            CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL data;

            // The other values are sent inside quotes, and date_upd takes the database server's
            // CURRENT_TIMESTAMP rather than a client time.
            string SqlQuery = "UPDATE ps_product SET " +
                        "   quantity = '" + EscapeSql(pr.Quantity) + "', price = '" + EscapeSql(pr.Price) + "', reference = '" + EscapeSql(pr.Reference) +
                        "', id_tax_rules_group = '" + EscapeSql(pr.Tax) + "', active = " + Visible +
                        ", id_manufacturer = '" + EscapeSql(pr.Manufacturer) +
                        "', date_upd = CURRENT_TIMESTAMP() " +
                        "  WHERE id_product = '" + EscapeSql(pr.IDProduct_WEB) + "'";

            try
            {

               // Any exception from the bridge is logged together with the SQL text and turns into
               // a null result. This includes the case where Kernel.PHPMySQL is still null before
               // InitKernel.
               data = Kernel.PHPMySQL.NonQuery(SqlQuery);
                // An Error status returns at once, so ps_product_lang is left untouched when the
                // ps_product update failed, and the caller receives that failing reply.
                if (data.OTXML_StatusQuery == StatusQuery.Error)
                    return data;

                
            }
            catch (Exception er)
            {

                Err.WriteErr("Update table Product faild SQL [" + SqlQuery + "]", er);
                return null;
            }

            // Reached only when the ps_product update did not report Error; the same id_product
            // ties both updated rows together.
            SqlQuery = "UPDATE ps_product_lang SET " +
                   "   link_rewrite = '" + EscapeSql(pr.Link_rewrite) + "', meta_description = '" + EscapeSql(pr.Meta_description) +
                   "', meta_keywords = '" + EscapeSql(pr.Meta_keywords) + "', meta_title = '" + EscapeSql(pr.Meta_title) +

                    "', name = '" + EscapeSql(pr.ProductName) +
                   "' WHERE id_product = '" + EscapeSql(pr.IDProduct_WEB) + "'";

            try
            {
                data = Kernel.PHPMySQL.NonQuery(SqlQuery);

                if (data.OTXML_StatusQuery == StatusQuery.Error)
                    return data;

               
            }
            catch (Exception er)
            {
                Err.WriteErr("Update table Product_lang faild SQL [" + SqlQuery + "]", er);
                return null;
            }

            // Return contract: null means an exception was logged, an Error status comes from
            // whichever update failed, and anything else is the reply to the second update.
            return data;
        }


        /// <summary>
        /// Update product description on WEB
        /// </summary>
        /// <param name="pr"></param>
        /// <returns></returns>
        public static CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL UpdateDesriptionToWEB(PRODUCT_ITEMS pr)
        {
            // Descriptions arrive with their apostrophes already turned into spaces by the
            // PRODUCT_ITEMS setters, so here EscapeSql mostly doubles backslashes; for example,
            // Kid's has already become Kid s.
            string SqlQuery = "UPDATE ps_product_lang " +
                        " SET description = '" + EscapeSql(pr.Description_Long) + "', description_short = '" + EscapeSql(pr.Description_Short) +
                        "' WHERE id_product = '" + EscapeSql(pr.IDProduct_WEB) + "'";

            try
            {
                // The reply is returned unchanged, so checking for an Error status is left to the
                // caller; null only follows a logged exception.
                return Kernel.PHPMySQL.NonQuery(SqlQuery);
            }
            catch (Exception er)
            {
                Err.WriteErr("Update Product faild SQL [" + SqlQuery + "]", er);
                return null;
            }
        }



        /// <summary>
        /// Convert Datarow to Product Class
        /// </summary>
        /// <param name="dtr">DataRow</param>
        /// <returns>PRODUCT_ITEMS</returns>
        /// 
        public static PRODUCT_ITEMS ConvertToProductClass(DataRow dtr)
        {
            // Every named column must exist in the row's table, otherwise the indexer throws, and
            // unlike the DataRowView overload the exception reaches the caller. DBNull values
            // become empty strings through ToString.
            PRODUCT_ITEMS PI;

            PI = new PRODUCT_ITEMS();

            PI.IDCategory = dtr["id_category"].ToString();

            PI.Description_Short = dtr["description_short"].ToString();

            PI.Description_Long = dtr["description"].ToString();

            PI.Position = dtr["position"].ToString();

            PI.Price = dtr["price"].ToString();

            PI.Quantity = dtr["quantity"].ToString();

            PI.ProductName = dtr["name"].ToString();

            PI.Reference = dtr["reference"].ToString();

            PI.IDProduct_WEB = dtr["id_product"].ToString();

            PI.Tax = dtr["id_tax_rules_group"].ToString();

            PI.Manufacturer = dtr["id_manufacturer"].ToString();

            PI.Meta_description = dtr["meta_description"].ToString();

            PI.Link_rewrite = dtr["link_rewrite"].ToString();

            PI.Meta_keywords = dtr["meta_keywords"].ToString();

            PI.Meta_title = dtr["meta_title"].ToString();

            // Only the exact text 1 marks the product visible; 0, the empty string from DBNull, or
            // any other text gives false.
            PI.VisibleProduct = dtr["active"].ToString() == "1" ? true : false;

            return PI;
        }

        /// <summary>
        /// Convert Datarow to Product Class
        /// </summary>
        /// <param name="dtr">DataRow</param>
        /// <returns>PRODUCT_ITEMS</returns>
        /// 
        public static PRODUCT_ITEMS ConvertToProductClass(DataRowView dtr)
        {
            // Same mapping as the DataRow overload, but any failure is logged and replaced by a
            // fresh PRODUCT_ITEMS that carries only its defaults: price 0, quantity 1 and a null
            // IDProduct_WEB.
            try
            {



                PRODUCT_ITEMS PI;

                PI = new PRODUCT_ITEMS();

                PI.IDCategory = dtr["id_category"].ToString();

                PI.Description_Short = dtr["description_short"].ToString();

                PI.Description_Long = dtr["description"].ToString();

                PI.Position = dtr["position"].ToString();

                PI.Price = dtr["price"].ToString();

                PI.Quantity = dtr["quantity"].ToString();

                PI.ProductName = dtr["name"].ToString();

                PI.Reference = dtr["reference"].ToString();

                PI.IDProduct_WEB = dtr["id_product"].ToString();

                PI.Tax = dtr["id_tax_rules_group"].ToString();

                PI.Manufacturer = dtr["id_manufacturer"].ToString();

                PI.Meta_description = dtr["meta_description"].ToString();

                PI.Link_rewrite = dtr["link_rewrite"].ToString();

                PI.Meta_keywords = dtr["meta_keywords"].ToString();

                PI.Meta_title = dtr["meta_title"].ToString();

                PI.VisibleProduct = dtr["active"].ToString() == "1" ? true : false;

                return PI;
            }
            catch (Exception er)
            {
                Err.WriteErr("Convert Datasource to PRODUCT_CLASS faild", er);

                return new PRODUCT_ITEMS();

            }
        }

        /// <summary>
        /// Load Product from WEB
        /// </summary>
        /// <param name="IDProduct">ID Product</param>
        /// <returns>PRODUCT_ITEMS</returns>
        public PRODUCT_ITEMS LoadProductFromWEB(string IDProduct)
        {

            // The filter follows the language condition. For id 42 the query ends with WHERE
            // (ps_product_lang.id_lang = <configured id>) and ps_product.id_product = '42' ORDER
            // BY ps_category_product.position ASC.
            string query = string.Format(SQL, " and ps_product.id_product = '" + EscapeSql(IDProduct) + "'");


            // Returned with its defaults when the reply is empty or an exception is logged, so its
            // IDProduct_WEB stays null.
            PRODUCT_ITEMS tmpIT = new PRODUCT_ITEMS();


            try
            {
                //Query Datasource
                this.data = Kernel.PHPMySQL.Query(query);

                if (this.data.DataIsEmpty)
                    return tmpIT;


                // Only the first table of the reply's DataSet is read.
                DataTable dt = this.data.TablePHP.ds.Tables[0];

                // Zero rows gives a different result from an empty reply: the returned item
                // carries the requested id, while all its other fields keep their defaults.
                if (dt.Rows.Count == 0)
                {
                    PRODUCT_ITEMS ret = new PRODUCT_ITEMS();
                    ret.IDProduct_WEB = IDProduct;
                    return ret;
                }

                // A product linked to several categories comes back as several rows; only the
                // first one, with the lowest category position, is converted.
                return ConvertToProductClass(dt.Rows[0]);


            }
            catch (Exception er)
            {
                Err.WriteErr(" Load data from web faild", er);

            }



            return tmpIT;
        }



        /// <summary>
        /// Load Category and Product from WEB
        /// </summary>
        /// <param name="IDCategory"> ID kategorie</param>
        public CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL LoadFromWebSite(string IDCategory)
        {
            string query;
            // Null or empty means no extra filter, so every product row in the configured language
            // is returned, ordered by category position.
            if (string.IsNullOrEmpty(IDCategory))
            {
                query = string.Format(this.SQL, "");
            }
            else
            {
                query = string.Format(this.SQL, " and ps_category_product.id_category = '" + EscapeSql(IDCategory) + "' ");
            }


            //Query Datasource
            this.data = Kernel.PHPMySQL.Query(query);

            // Unlike LoadProductFromWEB, this method does not catch exceptions from the bridge, so
            // they reach the caller; the reply is also kept in data.
            return data;


        }


        /// <summary>
        /// Add New product
        /// </summary>
        /// 
        public string AddNewProduct()
        {
            // Calls the database-side function product_insert with the configured language id and
            // receives its reply as text.
            CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL dt = Kernel.PHPMySQL.Query("select product_insert("+ ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang.ToString()+ ");");



            // Any status other than QueryRunOK, including Error, gives an empty string, so callers
            // need to test for empty text.
            if (dt.OTXML_StatusQuery == StatusQuery.QueryRunOK)
                return dt.OTXML_Data;
            
            return string.Empty;
        }

        #region Local data


        /// <summary>
        /// Built once per instance from ZALRORA_Config.Config_SKLAD, so that configuration must be
        /// loaded before a PRODUCT is created, and a later change of language id does not reach
        /// existing instances. Rows come from product-language records joined to their category
        /// links and to ps_product. The {0} slot sits just after the closing parenthesis of the
        /// WHERE clause, so any filter must begin with and.
        /// </summary>
        private string sql = "SELECT ps_category_product.id_category,  ps_product_lang.description_short," +
                            "  ps_product_lang.description,  ps_product_lang.link_rewrite,  ps_product_lang.meta_description," +
                            "  ps_product_lang.meta_keywords,  ps_product_lang.meta_title,  ps_product_lang.name," +
                            "  ps_category_product.position,  ps_product.price,  ps_product.quantity,  ps_product.active," +
                            "  ps_product.reference," +
                            "   ps_product.id_manufacturer,  ps_product.id_tax_rules_group,  ps_product.id_product" +
                            "  FROM    (   (   ps_product_lang ps_product_lang" +
                            "  LEFT OUTER JOIN" +
                            "  ps_category_lang ps_category_lang  ON (ps_product_lang.id_lang = ps_category_lang.id_lang))" +
                            "  INNER JOIN" +
                            "  ps_category_product ps_category_product  ON (ps_category_product.id_category = ps_category_lang.id_category)" +
                            "   AND (ps_product_lang.id_product = ps_category_product.id_product))" +
                            "  LEFT OUTER JOIN" +
                            "  ps_product ps_product" +
                            "  ON (ps_product.id_product = ps_category_product.id_product)" +
                            "  WHERE (ps_product_lang.id_lang = " + ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang.ToString() +
                            ") {0}" + " " +
                            " ORDER BY ps_category_product.position ASC "
                            ;

        /// <summary>
        /// Starts as an empty reply, so Data is not null before the first load.
        /// </summary>
        private CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL data = new CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL();



        #endregion

        #endregion

    }

    /// <summary>
    /// Product Item
    /// </summary>
    public class PRODUCT_ITEMS
    {

        #region Local data

        /// <summary>
        /// Stays null on an item built by the constructor alone; the save methods then send it
        /// through EscapeSql as an empty id.
        /// </summary>
        private string idProduct;
        public string IDProduct_WEB
        {
            get { return idProduct; }
            set { idProduct = value; }
        }


        private string productName = string.Empty;
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }


        private string idCategory;
        public string IDCategory
        {
            get { return idCategory; }
            set { idCategory = value; }
        }

        /// <summary>
        /// Every assignment replaces apostrophes with spaces, so the stored text never contains
        /// one.
        /// </summary>
        private string description_Short = string.Empty;
        public string Description_Short
        {
            get { return description_Short; }
            set { description_Short = value.Replace('\'', ' '); }
        }

        /// <summary>
        /// Same apostrophe-to-space rule as Description_Short.
        /// </summary>
        private string description_Long = string.Empty;
        public string Description_Long
        {
            get { return description_Long; }
            set { description_Long = value.Replace('\'', ' '); }
        }

        private string position;
        public string Position
        {
            get { return position; }
            set { position = value; }
        }


        /// <summary>
        /// A new item sends price 0 and quantity 1 when the caller sets no other value.
        /// </summary>
        private string price = "0";
        public string Price
        {
            get { return price; }
            set { price = value; }
        }

        private string quantity = "1";
        public string Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        private string reference;
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }


        private string tax;
        public string Tax
        {
            get { return tax; }
            set { tax = value; }
        }

        private string manufacturer;
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }


        private string link_rewrite;
        public string Link_rewrite
        {
            get { return link_rewrite; }
            set { link_rewrite = value; }
        }

        private string meta_description;
        public string Meta_description
        {
            get { return meta_description; }
            set { meta_description = value; }
        }

        private string meta_keywords;
        public string Meta_keywords
        {
            get { return meta_keywords; }
            set { meta_keywords = value; }
        }


        private string meta_title;
        public string Meta_title
        {
            get { return meta_title; }
            set { meta_title = value; }
        }


        private bool visibleProduct;
        public bool VisibleProduct
        {
            get { return visibleProduct; }
            set { visibleProduct = value; }
        }


        #endregion



        /// <summary>
        /// Gives only the id, name, short description and price; the other fields are left out.
        /// </summary>
        public override string ToString()
        {
            return "IDPRoduct:[" + idProduct + "] ProductName:[" + ProductName +
                "] Desription short:[" + Description_Short + "] price:["+price+"]";
        }

    }

}
