using System.Collections.Generic;
using System.Drawing;
using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// A screen of the map with the steps drawn on it.
	/// </summary>
	public class AIStage
	{
		public string Name { get; set; }

		public StageType Type { get; set; }

		public Bitmap Screen { get; set; }

		/// <summary>
		/// Size of the device or screen that the DOM and the steps refer to.
		/// </summary>
		public Size ScreenSize { get; set; }

		/// <summary>
		/// Android uiautomator dump of the stage.
		/// </summary>
		public string DomString { get; set; }

		public string SourceCode { get; set; }

		public AIModel ParentMap { get; set; }

		public List<CtrlAction> Steps { get; } = new List<CtrlAction>();

		public void Clear()
		{
			foreach (CtrlAction step in Steps) {
				step.OffSetControl?.Dispose();
				step.Dispose();
			}
			Steps.Clear();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
