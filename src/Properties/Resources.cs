using System.Drawing;

namespace DorbeZo.Tools.AlbeZa.App.Properties {
	internal static class Resources
	{
		/// <summary>
		/// The blank start image of a new stage.
		/// </summary>
		internal static Bitmap GetBitmapResource2()
		{
			Bitmap bitmap = new Bitmap(500, 600);
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.Clear(Color.White);
			}
			return bitmap;
		}
	}
}
