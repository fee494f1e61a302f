using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Tree view helpers of the report and template windows.
    /// </summary>
    public class TreeView01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public TreeView01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void SupprimerAllNodesOnTreeView(ref TreeView trvTreeViewArg)
        {
            trvTreeViewArg.Nodes.Clear();
        }

        /// <summary>
        /// The first node, at any depth, whose text is the one given; null when there is none.
        /// </summary>
        public TreeNode nodeRechNodeOnTreeView(ref TreeView trvTreeViewArg, string szTextNodeArg)
        {
            return nodeRechNodeInNodes(trvTreeViewArg.Nodes, szTextNodeArg);
        }

        private TreeNode nodeRechNodeInNodes(TreeNodeCollection nodesArg, string szTextNodeArg)
        {
            foreach (TreeNode node in nodesArg)
            {
                if (node.Text == szTextNodeArg)
                {
                    return node;
                }
                TreeNode nodeFound = nodeRechNodeInNodes(node.Nodes, szTextNodeArg);
                if (nodeFound != null)
                {
                    return nodeFound;
                }
            }
            return null;
        }
    }
}
