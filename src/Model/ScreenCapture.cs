using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Captures the screen (under Mono, the X screen).
	/// </summary>
	public static class ScreenCapture
	{
		public static Bitmap Capture()
		{
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
			}
			return bitmap;
		}
	}
}
