/*
 * User control that loads the shop's category tree from the web database and uses check boxes to
 * show which categories the current product belongs to. RefeshData_Click rebuilds the tree and
 * then calls CheckCategory, which remembers the product id and checks every category reported for
 * it. SaveDataCategory_Click compares the checked nodes with the product's stored links, deleting
 * links for unchecked categories and inserting links for newly checked ones. When AutomaticSave is
 * set, each check change made by the user saves at once, while checkingProduct blocks saving
 * during programmatic checking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYDAVIK.WEB.MILETO;

namespace BeldeVik.PrestaSHOP.WCT
{
    /// <summary>
    /// Strom kategorii obchodu se zaskrtnutim kategorii produktu. Zaskrtnute kategorie se ukladaji
    /// do ps_category_product.
    /// </summary>
    public partial class OTCATEGORY_TREE : UserControl
    {
        /// <summary>
        /// Sorting by level_depth puts each parent row before its children. The single ? takes the
        /// language id, and the WHERE on ps_category_lang keeps only categories that have a row in
        /// that language.
        /// </summary>
        private string sql = "SELECT ps_category.id_category, ps_category.id_parent, ps_category.active, ps_category_lang.name, ps_category_lang.description," +
                             " ps_category_lang.link_rewrite, ps_category_lang.meta_title, ps_category_lang.meta_keywords, ps_category_lang.meta_description" +
                             " FROM ps_category ps_category LEFT OUTER JOIN ps_category_lang ps_category_lang ON (ps_category.id_category = ps_category_lang.id_category)" +
                             " WHERE (ps_category_lang.id_lang = ?) ORDER BY ps_category.level_depth, ps_category.position";

        /// <summary>
        /// Produkt, jehoz kategorie jsou zaskrtnuty
        /// </summary>
        private string idProduct = "";

        /// <summary>
        /// Pri zaskrtavani kategorii produktu programem se neuklada
        /// </summary>
        private bool checkingProduct = false;

        /// <summary>
        /// Kazde zaskrtnuti kategorie se hned ulozi na WEB
        /// </summary>
        [Browsable(true),
            Category("OT-CATEGORY"),
            Description("Zaskrtnuti kategorie se hned ulozi na WEB")]
        public bool AutomaticSave { get; set; }

        public OTCATEGORY_TREE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nacte cely strom kategorii z WEBu a znovu zaskrtne kategorie produktu
        /// </summary>
        public void RefeshData_Click(object sender, EventArgs e)
        {
            // Uses the first table of the reply, with the language id taken from the
            // configuration's PRESTA_SETUP.
            DataTable dt = Kernel.PHPMySQL.Query(sql, CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang).TablePHP.ds.Tables[0];

            // BeginUpdate and EndUpdate stop repainting while the whole tree is cleared and
            // rebuilt.
            otTreeViewCategory.BeginUpdate();
            otTreeViewCategory.Nodes.Clear();
            foreach (DataRow row in dt.Rows)
            {
                CATEGORY_TREE_DATA cat = new CATEGORY_TREE_DATA();
                cat.idCategory = row["id_category"].ToString();
                cat.IdParent = row["id_parent"].ToString();
                cat.Name = row["name"].ToString();
                cat.Description = row["description"].ToString();
                cat.MetaDescription = row["meta_description"].ToString();

                TreeNode node = new TreeNode(cat.Name);
                // The node's Name holds the category id, which lets Nodes.Find locate a category
                // at any depth.
                node.Name = cat.idCategory;
                node.Tag = new CATEGORY_TREE_LANG_DATA(cat, row["meta_title"].ToString(), row["meta_keywords"].ToString(),
                                                      row["link_rewrite"].ToString(), row["active"].ToString() == "1");

                //Rodic je uz ve strome, protoze kategorie jsou serazeny dle level_depth
                TreeNode[] parent = otTreeViewCategory.Nodes.Find(cat.IdParent, true);
                // When no parent node is found, for example for a top category whose parent is not
                // in the result, the node is added as a root.
                if (parent.Length > 0)
                    parent[0].Nodes.Add(node);
                else
                    otTreeViewCategory.Nodes.Add(node);
            }
            otTreeViewCategory.ExpandAll();
            otTreeViewCategory.EndUpdate();

            // Clearing the nodes dropped all checks, so the remembered product's categories are
            // checked again.
            CheckCategory(idProduct);
        }

        /// <summary>
        /// Zapamatuje produkt a zaskrtne prave jeho kategorie
        /// </summary>
        public void CheckCategory(string idProduct)
        {
            this.idProduct = idProduct;
            // Set before any Checked change, because each change fires AfterCheck, which would
            // otherwise save a half-updated tree. The finally block resets it even if loading
            // throws.
            checkingProduct = true;
            try
            {
                // Unchecks everything first, so only the current product's categories stay
                // checked.
                foreach (TreeNode node in otTreeViewCategory.getChceckedNode())
                    node.Checked = false;

                CATEGORY_TREE_CHECK_PRODUCT check = new CATEGORY_TREE_CHECK_PRODUCT();
                check.Category += check_Category;
                // Each Category event raised while LoadData runs goes to check_Category with one
                // category id.
                check.LoadData(idProduct);
            }
            finally
            {
                checkingProduct = false;
            }
        }

        private void check_Category(object o, string CategoryId)
        {
            // Checks every node with that id, and an id that is not in the tree changes nothing.
            foreach (TreeNode node in otTreeViewCategory.Nodes.Find(CategoryId, true))
                node.Checked = true;
        }

        /// <summary>
        /// Ulozi zaskrtnute kategorie produktu do ps_category_product
        /// </summary>
        public void SaveDataCategory_Click(object sender, EventArgs e)
        {
            // Without a product set by CheckCategory, nothing is saved.
            if (string.IsNullOrEmpty(idProduct)) return;

            //Kategorie, ve kterych produkt je
            List<string> linked = new List<string>();
            // The current links are read fresh through LoadData, so the tree is compared with what
            // is stored and not with earlier check state.
            CATEGORY_TREE_CHECK_PRODUCT check = new CATEGORY_TREE_CHECK_PRODUCT();
            check.Category += delegate(object o, string CategoryId) { linked.Add(CategoryId); };
            check.LoadData(idProduct);

            //Odskrtnute kategorie produkt opusti
            foreach (string id in linked)
            {
                TreeNode[] nodes = otTreeViewCategory.Nodes.Find(id, true);
                // A linked category that is missing from the tree is left alone. Only an existing
                // node that is unchecked removes its link.
                if (nodes.Length > 0 && !nodes[0].Checked)
                    Kernel.PHPMySQL.NonQuery("delete from ps_category_product where id_product = ? and id_category = ?", idProduct, id);
            }

            //Do nove zaskrtnutych se prida na konec pozic kategorie
            foreach (TreeNode node in otTreeViewCategory.getChceckedNode())
            {
                // Only categories that are not yet linked are inserted, so saving twice adds no
                // duplicates. The new position is one past the category's highest, or 0 for an
                // empty category; existing positions 0, 1 and 4 give 5.
                if (!linked.Contains(node.Name))
                    Kernel.PHPMySQL.NonQuery("insert into ps_category_product (id_category, id_product, position)" +
                                             " select ?, ?, ifnull(max(position) + 1, 0) from ps_category_product where id_category = ?",
                                             node.Name, idProduct, node.Name);
            }
        }

        private void otTreeViewCategory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only changes made by the user reach this save, and each single check change runs a
            // complete compare-and-save with its database calls.
            if (AutomaticSave && !checkingProduct)
                SaveDataCategory_Click(sender, e);
        }
    }
}
