using System.Windows.Forms;

namespace DorbeZo.CSharp.Windows.Forms {
	/// <summary>
	/// A message box that can be replaced, for example in tests.
	/// </summary>
	public interface IMessageBoxBase
	{
		DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
	}
}
