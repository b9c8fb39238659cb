/*
 * Tests the product category tree control against the shop database prepared by Shop.Init, with
 * each test building its own product's category links through direct SQL. The helpers are used in
 * a fixed order: NewProduct writes the links, LoadedTree fills the tree and can check one
 * product's categories, then Node, Checked and Links read the outcome back from the view or from
 * ps_category_product. AutomaticSave selects between writing a check change at once and writing
 * only when the save handler runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BeldeVik.Component;
using BeldeVik.PrestaSHOP;
using BeldeVik.PrestaSHOP.WCT;
using Xunit;

namespace Tests
{
    /// <summary>
    /// OTCATEGORY_TREE against the shop stand-in (categories 1 Home > 2 Nabytek > 4 Zidle, 1 > 3 Osvetleni).
    /// Each test makes its own product.
    /// </summary>
    public class CategoryTreeTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so Shop.Init runs before each one.
        /// </summary>
        public CategoryTreeTests()
        {
            Shop.Init();
        }

        /// <summary>
        /// With no arguments the product ends up with no category links at all.
        /// </summary>
        static string NewProduct(params string[] categories)
        {
            string id = new PRODUCT().AddNewProduct();
            // Links that AddNewProduct may have created are removed first, so later assertions see
            // only the categories passed in, each at position 50.
            Kernel.PHPMySQL.NonQuery("delete from ps_category_product where id_product = ?", id);
            foreach (string c in categories)
                Kernel.PHPMySQL.NonQuery("insert into ps_category_product (id_category, id_product, position) values (?, ?, 50)", c, id);
            return id;
        }

        static string Links(string idProduct)
        {
            // Gives id:position pairs sorted by category id, e.g. "2:50,4:50" for a product made
            // by NewProduct("2", "4").
            return Shop.Scalar("select group_concat(id_category, ':', position order by id_category) from ps_category_product where id_product = ?", idProduct);
        }

        static OTCATEGORY_TREE LoadedTree(string idProduct, bool automaticSave)
        {
            OTCATEGORY_TREE tree = new OTCATEGORY_TREE();
            // AutomaticSave is set before the data is loaded and the product is checked, so the
            // load itself already runs in the chosen mode.
            tree.AutomaticSave = automaticSave;
            tree.RefeshData_Click(null, EventArgs.Empty);
            // A null id skips CheckCategory and leaves the tree with no product's categories
            // checked.
            if (idProduct != null) tree.CheckCategory(idProduct);
            return tree;
        }

        static OTTreeView View(OTCATEGORY_TREE tree)
        {
            // The inner view is found by its control name, so renaming that control breaks every
            // helper below.
            return (OTTreeView)tree.Controls["otTreeViewCategory"];
        }

        static TreeNode Node(OTCATEGORY_TREE tree, string idCategory)
        {
            // Nodes are keyed by category id and searched at all depths; [0] throws when the id is
            // not in the tree.
            return View(tree).Nodes.Find(idCategory, true)[0];
        }

        static string Checked(OTCATEGORY_TREE tree)
        {
            // Names are sorted numerically, so the result is "2,4" whatever order getChceckedNode
            // returns them in.
            return string.Join(",", View(tree).getChceckedNode().Select(n => n.Name).OrderBy(long.Parse));
        }

        [Fact]
        public void TreeShowsCategoriesUnderTheirParents()
        {
            OTCATEGORY_TREE tree = LoadedTree(null, false);

            TreeNode chairs = Node(tree, "4");
            Assert.Equal("Židle", chairs.Text);
            Assert.Equal("Nábytek", chairs.Parent.Text);
            Assert.Equal("Home", chairs.Parent.Parent.Text);
            Assert.Equal("1", Node(tree, "3").Parent.Name);
            // Each node's Tag holds the category's language data.
            Assert.Equal("zidle", ((CATEGORY_TREE_LANG_DATA)chairs.Tag).Link_Rewrite);
        }

        [Fact]
        public void CheckCategoryChecksExactlyTheProductsCategories()
        {
            string first = NewProduct("2", "4");
            string second = NewProduct("3");
            OTCATEGORY_TREE tree = LoadedTree(first, false);
            Assert.Equal("2,4", Checked(tree));

            // Checking a second product must clear the first product's checks rather than add to
            // them.
            tree.CheckCategory(second);
            Assert.Equal("3", Checked(tree));
            // A refresh must keep the current product's checks.
            tree.RefeshData_Click(null, EventArgs.Empty);
            Assert.Equal("3", Checked(tree));
        }

        [Fact]
        public void SaveLeavesExactlyTheCheckedLinks()
        {
            string product = NewProduct("2");
            string other = NewProduct("3");
            OTCATEGORY_TREE tree = LoadedTree(product, false);

            Node(tree, "2").Checked = false;
            Node(tree, "3").Checked = true;
            // With AutomaticSave off, toggling nodes leaves the table untouched until the save
            // handler runs.
            Assert.Equal("2:50", Links(product));

            // The saved link is expected one past the highest position in category 3, e.g. with 50
            // as the highest it becomes 3:51.
            int last = int.Parse(Shop.Scalar("select max(position) from ps_category_product where id_category = 3"));
            tree.SaveDataCategory_Click(null, EventArgs.Empty);
            Assert.Equal("3:" + (last + 1), Links(product));
            // The other product's link in the same category must stay as it was.
            Assert.Equal("3:50", Links(other));
        }

        [Fact]
        public void AutomaticSaveWritesACheckAtOnceButNotWhileLoading()
        {
            string product = NewProduct("2", "4");
            OTCATEGORY_TREE tree = LoadedTree(product, true);
            // Loading with AutomaticSave on must not rewrite the existing links, so both positions
            // stay 50.
            Assert.Equal("2:50,4:50", Links(product));

            Node(tree, "3").Checked = true;
            // The position given to the new link is not fixed, so only its presence is matched.
            Assert.Matches(@"^2:50,3:\d+,4:50$", Links(product));
        }

        [Fact]
        public void WithoutProductNothingIsWritten()
        {
            OTCATEGORY_TREE tree = LoadedTree(null, true);
            // With no product chosen, neither the automatic save on check nor the explicit save
            // may add rows, which is checked by comparing the total row count.
            string before = Shop.Scalar("select count(*) from ps_category_product");

            Node(tree, "3").Checked = true;
            tree.SaveDataCategory_Click(null, EventArgs.Empty);
            Assert.Equal(before, Shop.Scalar("select count(*) from ps_category_product"));
        }
    }
}
