using System.Drawing;

namespace AiMap.DorbeZo.UI.AndroidDom {
	// SKELETON: filled by the editing work (issue 5).
	public class AndroidDomElement
	{
		public Rectangle Bounds { get; set; }

		public string AlbeZaDomActionName { get; set; }

		public string AlbeZaPythonCriteria { get; set; }
	}
}
