using System.Drawing;
using System.Windows.Forms;

namespace AiMap.DorbeZo.UI.AndroidDom {
	// SKELETON: filled by the editing work (issue 5).
	public class AndroidDomWinTree
	{
		public delegate void DomActionDefinedHandler(AndroidDomElement selectedElement);

		public event DomActionDefinedHandler DomActionDefined;

		public AndroidDomWinTree(string name, TreeView treeView, PictureBox pToRecv, PropertyGrid propertyGrid) { }

		public Size ScaledScreenSize { get; set; }

		public ContextMenuStrip ActionsMenu { get; set; }

		public void LoadAndroidDom(string dom, Size screenSize) { }

		public Rectangle ObtainScaledBounds(Rectangle bounds) { return bounds; }

		public void Clear() { }
	}
}
