using System.Drawing;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.Designer.Entity {
	/// <summary>
	/// A step: a rectangle on its stage's screen with the action done at its offset point.
	/// </summary>
	public class CtrlAction : Control
	{
		string value = "";

		bool placingMarker;

		public CtrlAction()
		{
			Size = new Size(80, 30);
			ActionName = "MouseClick";
			ForeColor = Color.Blue;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			OffSetControl = new CtrlCenter(this);
		}

		/// <summary>
		/// MouseClick, Tap or SendKeys.
		/// </summary>
		public string ActionName { get; set; }

		public string Value {
			get { return value; }
			set { this.value = value ?? ""; }
		}

		public string EvidenceTitle { get; set; }

		public string SeLocatorString { get; set; }

		public string LocatorType { get; set; }

		public string ComplementaryDomActionName { get; set; }

		public AIStage ParentStage { get; set; }

		public CtrlCenter OffSetControl { get; set; }

		/// <summary>
		/// Distance from the step's centre to the point where its action lands.
		/// </summary>
		public Point Offset { get; set; }

		public Point Center {
			get { return new Point(Left + Width / 2, Top + Height / 2); }
		}

		/// <summary>
		/// The point, in stage screen coordinates, where the action lands.
		/// </summary>
		public Point ActionPoint {
			get { return new Point(Center.X + Offset.X, Center.Y + Offset.Y); }
		}

		/// <summary>
		/// Moves the marker to the step's centre plus its offset.
		/// </summary>
		public void PlaceOffsetMarker()
		{
			placingMarker = true;
			OffSetControl.Center = ActionPoint;
			placingMarker = false;
		}

		internal void UpdateOffsetFromMarker()
		{
			if (!placingMarker) {
				Offset = new Point(OffSetControl.Center.X - Center.X, OffSetControl.Center.Y - Center.Y);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(ForeColor, 2)) {
				e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
			}
			e.Graphics.DrawString(Name, Font, Brushes.Blue, 3, 3);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
