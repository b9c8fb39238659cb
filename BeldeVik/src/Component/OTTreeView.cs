/*
 * A TreeView that gathers its checked nodes at every depth by walking the tree depth-first in
 * pre-order. A parent is listed before its children.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BeldeVik.Component
{
    public class OTTreeView : TreeView
    {
        /// <summary>
        /// getChceckedNode clears and returns this same list instance, so a list held from an
        /// earlier call is emptied by the next one.
        /// </summary>
        public List<TreeNode> AllChceckedNodes = new List<TreeNode>(7);

        public OTTreeView()
            : base()
        {

        }
        public List<TreeNode> getChceckedNode()
        {
            AllChceckedNodes.Clear();
            getcheckNodesinChild(this.Nodes);
            return AllChceckedNodes;
        }
        private void getcheckNodesinChild(TreeNodeCollection trn)
        {
            foreach (TreeNode node in trn)
            {
                if (node.Checked) AllChceckedNodes.Add(node);

                if (node.Nodes.Count > 0) getcheckNodesinChild(node.Nodes);
            }
        }
    }

}
