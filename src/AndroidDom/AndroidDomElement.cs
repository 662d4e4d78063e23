using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AiMap.DorbeZo.UI.AndroidDom {
	/// <summary>
	/// One node of an Android uiautomator dump, as the property grid shows it.
	/// </summary>
	public class AndroidDomElement
	{
		static readonly string[] Shown = { "class", "text", "resource-id", "content-desc", "package", "clickable", "bounds" };

		readonly XElement node;

		public AndroidDomElement(XElement node)
		{
			this.node = node;
			Match m = Regex.Match(Attribute("bounds"), @"\[(-?\d+),(-?\d+)\]\[(-?\d+),(-?\d+)\]");
			if (m.Success) {
				Bounds = Rectangle.FromLTRB(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value));
			}
		}

		/// <summary>
		/// The node's bounds on the device screen.
		/// </summary>
		public Rectangle Bounds { get; }

		public string Class => Attribute("class");

		public string Text => Attribute("text");

		public string ResourceId => Attribute("resource-id");

		public string ContentDesc => Attribute("content-desc");

		public string Package => Attribute("package");

		public string Clickable => Attribute("clickable");

		/// <summary>
		/// The node's other attributes, as name=value.
		/// </summary>
		public string[] OtherAttributes => node.Attributes().Where(a => !Shown.Contains(a.Name.LocalName)).Select(a => a.Name.LocalName + "=" + a.Value).ToArray();

		/// <summary>
		/// The DOM action chosen for the node (Tap or SendKeys).
		/// </summary>
		[Browsable(false)]
		public string AlbeZaDomActionName { get; set; }

		/// <summary>
		/// An XPath that finds the node: by resource-id, else text, else content-desc, else its
		/// position in the dump (for example /hierarchy/node[1]/node[2]).
		/// </summary>
		public string AlbeZaPythonCriteria {
			get {
				foreach (string name in new[] { "resource-id", "text", "content-desc" }) {
					string value = Attribute(name);
					if (value.Length > 0) {
						string quote = value.Contains("'") ? "\"" : "'";
						return $"//*[@{name}={quote}{value}{quote}]";
					}
				}
				return "/hierarchy" + string.Concat(node.AncestorsAndSelf("node").Reverse().Select(n => $"/node[{n.ElementsBeforeSelf("node").Count() + 1}]"));
			}
		}

		string Attribute(string name)
		{
			return (string)node.Attribute(name) ?? "";
		}
	}
}
