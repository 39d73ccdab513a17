using System;
using System.Linq;
using System.Windows.Forms;
using FtpTransferCore.StringResources;

namespace FtpTransferCore.UiControls.FtpFolderBrowser
{
    /// <summary>
    /// Connects with the given client and shows the server's folders as a tree, loading each
    /// folder's sub-folders when it is expanded. The tree opens at SelectedPath; OK returns the
    /// chosen folder in SelectedPath. The form disposes the client when it closes.
    /// </summary>
    public class FtpFolderBrowserForm : Form
    {
        private readonly IFtpClient _client;
        private readonly TreeView _folderTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public FtpFolderBrowserForm(IFtpClient client)
        {
            _client = client;
            Text = Strings.SelectAFolderOnTheServer;
            Button okButton = new Button { Text = Strings.Ok, DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            Controls.Add(_folderTree);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            _folderTree.BeforeExpand += FolderTree_BeforeExpand;
        }

        public string SelectedPath { get; set; }

        /// <summary>
        /// A failed connection shows its error and closes the form with Cancel.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                _client.Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Strings.ConnectionFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            ShowFolderTree();
        }

        /// <summary>
        /// Adds the root folder and opens the tree down to SelectedPath as far as it exists.
        /// </summary>
        private void ShowFolderTree()
        {
            TreeNode node = CreateFolderNode("/", "/");
            _folderTree.Nodes.Add(node);
            foreach (string name in (SelectedPath ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                TreeNode child = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
                if (child == null)
                {
                    break;
                }
                node = child;
            }
            node.Expand();
            _folderTree.SelectedNode = node;
        }

        /// <summary>
        /// A node gets a placeholder child so that it shows as expandable before its sub-folders
        /// are read.
        /// </summary>
        private static TreeNode CreateFolderNode(string name, string path)
        {
            TreeNode node = new TreeNode(name) { Tag = path };
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private void FolderTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
            {
                return;
            }
            e.Node.Nodes.Clear();
            foreach (string path in _client.GetSubFolders((string)e.Node.Tag))
            {
                e.Node.Nodes.Add(CreateFolderNode(path.Substring(path.LastIndexOf('/') + 1), path));
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && _folderTree.SelectedNode != null)
            {
                SelectedPath = (string)_folderTree.SelectedNode.Tag;
            }
            _client.Dispose();
            base.OnFormClosed(e);
        }
    }
}
