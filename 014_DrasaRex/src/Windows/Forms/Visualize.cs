/*
 * Opens a window showing the given nodes in a fully expanded tree that fills it; a node already in
 * another TreeView cannot be added.
 */
using System.Windows.Forms;

namespace DrasaRex.Windows.Forms
{
    /// <summary>
    /// Shows a settings tree.
    /// </summary>
    public class Visualize : Form
    {
        public Visualize(TreeNode[] nodes)
        {
            TreeView tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.Nodes.AddRange(nodes);
            tree.ExpandAll();
            Controls.Add(tree);
            Text = "Settings";
            Width = 400;
            Height = 500;
        }
    }
}
