/*
 * Stand-in for WindowsExplorer.ExplorerTree, the third-party folder-tree control that the MaxViewer
 * page shows above its file list. It is a tree of the machine's folders, read as the nodes open,
 * under an address bar that shows the selected path. Each change of folder raises PathChanged: one
 * chosen by the user (in the tree, or typed in the address bar and confirmed with Enter) or set
 * from code (SelectedPath, setCurrentPath). The toolbar and the My Documents, Favorites and
 * Network entries of the control are not drawn here; their flags are only kept.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsExplorer
{
    public class ExplorerTree : UserControl
    {
        public delegate void PathChangedEventHandler(object sender, EventArgs e);
        public event PathChangedEventHandler PathChanged;

        public bool ShowToolbar, ShowMyDocuments, ShowMyFavorites, ShowMyNetwork;

        private TextBox address = new TextBox();
        private TreeView tree = new TreeView();
        private string selectedPath = "";
        private bool fromCode;

        public ExplorerTree()
        {
            address.Dock = DockStyle.Top;
            address.KeyDown += new KeyEventHandler(address_KeyDown);
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.BeforeExpand += new TreeViewCancelEventHandler(tree_BeforeExpand);
            tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            foreach (string drive in Directory.GetLogicalDrives())
                tree.Nodes.Add(Node(drive, drive));
            Controls.Add(tree);
            Controls.Add(address);
        }

        public bool ShowAddressbar
        {
            get { return address.Visible; }
            set { address.Visible = value; }
        }

        public string SelectedPath
        {
            get { return selectedPath; }
            set { setCurrentPath(value); }
        }

        /// <summary>
        /// Selects the folder's node, opening the nodes above it. Each part of the path is matched
        /// whatever its case, and once the whole path is found SelectedPath takes the folder's own
        /// spelling.
        /// </summary>
        public void setCurrentPath(string path)
        {
            selectedPath = path;
            TreeNode node = null;
            TreeNodeCollection nodes = tree.Nodes;
            string root = Path.GetPathRoot(path);
            string[] parts = path.Substring(root.Length).Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            int found = -1;
            foreach (TreeNode drive in nodes)
                if (string.Equals(drive.Text, root, StringComparison.OrdinalIgnoreCase)) node = drive;
            while (node != null && ++found < parts.Length)
            {
                Charge(node);
                TreeNode child = null;
                foreach (TreeNode n in node.Nodes)
                    if (string.Equals(n.Text, parts[found], StringComparison.OrdinalIgnoreCase)) child = n;
                if (child == null) break;
                node = child;
            }
            if (node != null && found == parts.Length) selectedPath = node.Name;
            address.Text = selectedPath;
            fromCode = true;
            tree.SelectedNode = node;
            fromCode = false;
            if (PathChanged != null) PathChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the selected folder and brings it into view.
        /// </summary>
        public void Aff_Detail()
        {
            if (tree.SelectedNode == null) return;
            tree.SelectedNode.Expand();
            tree.SelectedNode.EnsureVisible();
        }

        /// <summary>
        /// A folder's node is named by its path; until it is read it holds one empty node, so that
        /// it shows as one that opens.
        /// </summary>
        private static TreeNode Node(string text, string path)
        {
            TreeNode node = new TreeNode(text);
            node.Name = path;
            node.Nodes.Add("");
            return node;
        }

        /// <summary>
        /// Adds the folders not yet in the node; the nodes already there stay, with their state.
        /// </summary>
        private void Charge(TreeNode node)
        {
            if (node.Nodes.Count == 1 && node.Nodes[0].Name == "") node.Nodes.Clear();
            try
            {
                string[] folders = Directory.GetDirectories(node.Name);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string folder in folders)
                    if (!node.Nodes.ContainsKey(folder)) node.Nodes.Add(Node(Path.GetFileName(folder), folder));
            }
            catch { }
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Charge(e.Node);
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (fromCode) return;
            selectedPath = e.Node.Name;
            address.Text = selectedPath;
            if (PathChanged != null) PathChanged(this, EventArgs.Empty);
        }

        private void address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            setCurrentPath(address.Text);
        }
    }
}
