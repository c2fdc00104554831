// Stand-in for Sunny.UI (not served by NuGet): UITreeView, UIComboTreeView and the navigation menu UINavMenu.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITreeView : UIPanel
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

        public UITreeView()
        {
            ShowText = false;
            Controls.Add(tree);
            tree.NodeMouseClick += (s, e) => NodeMouseClick?.Invoke(this, e);
        }

        public event TreeNodeMouseClickEventHandler NodeMouseClick;
        public TreeNodeCollection Nodes => tree.Nodes;
        public bool CheckBoxes { get => tree.CheckBoxes; set => tree.CheckBoxes = value; }
        public Color LineColor { get => tree.LineColor; set => tree.LineColor = value; }
        public override Color FillColor { get => base.FillColor; set => base.FillColor = tree.BackColor = value; }
        public void ExpandAll() => tree.ExpandAll();
    }

    public class UIComboTreeView : UIDropControl
    {
        public delegate void OnNodeSelected(object sender, TreeNode node);
        public event OnNodeSelected NodeSelected;

        readonly UIDropForm drop = new UIDropForm();
        readonly TreeView tree = new TreeView { Name = "treeView", Dock = DockStyle.Fill };

        public UIComboTreeView()
        {
            drop.Controls.Add(tree);
            tree.NodeMouseClick += (s, e) =>
            {
                if (e.Node.Nodes.Count > 0 && !CanSelectRootNode) return;
                drop.Hide();
                Text = e.Node.Text;
                NodeSelected?.Invoke(this, e.Node);
            };
        }

        public TreeNodeCollection Nodes => tree.Nodes;
        public bool CanSelectRootNode { get; set; }

        protected override void DropDown() => drop.DropAt(this, new Size(Width, 240));

        protected override void Dispose(bool disposing)
        {
            if (disposing) drop.Dispose();
            base.Dispose(disposing);
        }
    }

    public class NavMenuItem
    {
        public string Text { get; set; }
        public int PageIndex { get; set; }
    }

    // Two-level menu: nodes carry a NavMenuItem with their page index; a click or selection raises MenuItemClick.
    public class UINavMenu : TreeView
    {
        public delegate void OnMenuItemClick(TreeNode node, NavMenuItem item, int pageIndex);
        public event OnMenuItemClick MenuItemClick;

        public UINavMenu()
        {
            Font = new Font("微软雅黑", 12F);
            FullRowSelect = true;
            HideSelection = false;
            ShowLines = false;
            ItemHeight = 36;
        }

        public TreeNode CreateNode(string text, int pageIndex) => Add(Nodes, text, pageIndex);

        public TreeNode CreateChildNode(TreeNode parent, string text, int pageIndex) => Add(parent.Nodes, text, pageIndex);

        static TreeNode Add(TreeNodeCollection nodes, string text, int pageIndex)
        {
            var node = nodes.Add(text);
            node.Tag = new NavMenuItem { Text = text, PageIndex = pageIndex };
            return node;
        }

        void Raise(TreeNode node)
        {
            if (node?.Tag is NavMenuItem item) MenuItemClick?.Invoke(node, item, item.PageIndex);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Action != TreeViewAction.ByMouse) Raise(e.Node);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (e.Node.Nodes.Count > 0) e.Node.Toggle();
            Raise(e.Node);
        }
    }
}
