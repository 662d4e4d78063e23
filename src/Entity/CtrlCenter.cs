using System.Drawing;
using System.Windows.Forms;

namespace AiMap.Designer.Entity {
	/// <summary>
	/// Offset marker of a step: the point where the step's action lands.
	/// </summary>
	public class CtrlCenter : Control
	{
		public const int Radius = 4;

		public CtrlCenter(CtrlAction owner)
		{
			Owner = owner;
			Size = new Size(Radius * 2 + 1, Radius * 2 + 1);
			BackColor = Color.Red;
			Cursor = Cursors.SizeAll;
		}

		public CtrlAction Owner { get; }

		/// <summary>
		/// Centre of the marker in the coordinates of its parent.
		/// </summary>
		public Point Center {
			get { return new Point(Left + Radius, Top + Radius); }
			set { Location = new Point(value.X - Radius, value.Y - Radius); }
		}

		protected override void OnLocationChanged(System.EventArgs e)
		{
			base.OnLocationChanged(e);
			Owner.UpdateOffsetFromMarker();
		}
	}
}
