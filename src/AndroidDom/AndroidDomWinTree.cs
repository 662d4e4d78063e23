using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AiMap.DorbeZo.UI.AndroidDom {
	/// <summary>
	/// Shows an Android uiautomator dump as a tree: the selected node in the property grid and
	/// its bounds on the working area, and the DOM actions on a right-click.
	/// </summary>
	public class AndroidDomWinTree
	{
		public delegate void DomActionDefinedHandler(AndroidDomElement selectedElement);

		/// <summary>
		/// Raised when a DOM action is chosen for the selected node.
		/// </summary>
		public event DomActionDefinedHandler DomActionDefined;

		readonly TreeView treeView;

		readonly PictureBox pToRecv;

		ContextMenuStrip actionsMenu;

		/// <summary>
		/// Size of the device screen the loaded dump refers to.
		/// </summary>
		Size screenSize;

		public AndroidDomWinTree(string name, TreeView treeView, PictureBox pToRecv, PropertyGrid propertyGrid)
		{
			this.treeView = treeView;
			this.pToRecv = pToRecv;
			treeView.AfterSelect += (s, e) => {
				propertyGrid.SelectedObject = e.Node.Tag;
				pToRecv.Invalidate();
			};
			treeView.NodeMouseClick += (s, e) => {
				if (e.Button == MouseButtons.Right && actionsMenu != null) {
					treeView.SelectedNode = e.Node;
					actionsMenu.Show(treeView, e.Location);
				}
			};
			pToRecv.Paint += (s, e) => {
				if (treeView.SelectedNode?.Tag is AndroidDomElement element) {
					e.Graphics.DrawRectangle(Pens.Red, ObtainScaledBounds(element.Bounds));
				}
			};
		}

		/// <summary>
		/// Size of the stage bitmap the bounds are drawn on; empty for unscaled bounds.
		/// </summary>
		public Size ScaledScreenSize { get; set; }

		/// <summary>
		/// The menu a right-click on a node shows; it gets the items Tap and SendKeys.
		/// </summary>
		public ContextMenuStrip ActionsMenu {
			get { return actionsMenu; }
			set {
				actionsMenu = value;
				foreach (string action in new[] { "Tap", "SendKeys" }) {
					ToolStripItem item = value.Items.Add(action);
					item.Name = action;
					item.Click += (s, e) => {
						if (treeView.SelectedNode?.Tag is AndroidDomElement element) {
							element.AlbeZaDomActionName = action;
							DomActionDefined?.Invoke(element);
						}
					};
				}
			}
		}

		/// <summary>
		/// Loads a uiautomator dump (&lt;hierarchy&gt;&lt;node ...&gt;) into the tree.
		/// </summary>
		public void LoadAndroidDom(string dom, Size screenSize)
		{
			Clear();
			this.screenSize = screenSize;
			treeView.BeginUpdate();
			AddNodes(treeView.Nodes, XElement.Parse(dom));
			treeView.ExpandAll();
			treeView.EndUpdate();
		}

		static void AddNodes(TreeNodeCollection nodes, XElement parent)
		{
			foreach (XElement node in parent.Elements("node")) {
				AndroidDomElement element = new AndroidDomElement(node);
				string label = element.Class.Split('.').Last();
				string detail = element.Text.Length > 0 ? element.Text : element.ResourceId.Split('/').Last();
				TreeNode treeNode = nodes.Add(detail.Length > 0 ? $"{label} ({detail})" : label);
				treeNode.Tag = element;
				AddNodes(treeNode.Nodes, node);
			}
		}

		/// <summary>
		/// Bounds on the device screen scaled to ScaledScreenSize; unscaled when either size is
		/// empty.
		/// </summary>
		public Rectangle ObtainScaledBounds(Rectangle bounds)
		{
			if (screenSize.IsEmpty || ScaledScreenSize.IsEmpty) {
				return bounds;
			}
			double x = (double)ScaledScreenSize.Width / screenSize.Width;
			double y = (double)ScaledScreenSize.Height / screenSize.Height;
			return Rectangle.FromLTRB((int)(bounds.Left * x), (int)(bounds.Top * y), (int)(bounds.Right * x), (int)(bounds.Bottom * y));
		}

		public void Clear()
		{
			treeView.Nodes.Clear();
			pToRecv.Invalidate();
		}
	}
}
