/*
 * Lists the category links of one product. LoadData runs the formatted query through
 * Kernel.PHPMySQL. It then raises Category once per returned row, passing id_category in ascending
 * order.
 */
using System;

namespace BeldeVik.PrestaSHOP.WCT
{
    public class CATEGORY_TREE_CHECK_PRODUCT : ICategory
    {
        /// <summary>
        /// The {0} placeholder receives the parsed product id. A query assigned through SQL must
        /// keep it.
        /// </summary>
        private string sql = @"select * from ps_category_product where id_product = {0} order by id_category asc";

        public delegate void delegateCategory(object o, String CategoryId);
        public event delegateCategory Category;

        public String NameQuery
        {
            get
            {
                return "CATEGORY TREE CHECK  - Load Product and select check category";
            }
        }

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

        public void LoadData(String Id_Product)
        {
            long t_id;
            // A non-numeric id such as "abc" returns without querying or raising any event. "42"
            // produces "id_product = 42".
            if (long.TryParse(Id_Product, out t_id) == false) return;
            String q = String.Format(sql, t_id.ToString());
            Kernel.PHPMySQL.Query(q);
            // The rows are read from the first table of the result that Query left in the shared
            // bridge object.
            foreach (System.Data.DataRow dr in Kernel.PHPMySQL.PHPMySQLBridge.XMLWEBRequest.TablePHP.ds.Tables[0].Rows)
            {
                if (Category != null)
                {
                    Category(this, dr["id_category"].ToString());
                }
            }
        }
    }
}
