using System.Windows.Forms;

namespace DorbeZo.CSharp.Windows.Forms {
	/// <summary>
	/// The Windows Forms message box.
	/// </summary>
	public class MessageBoxBase : IMessageBoxBase
	{
		public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
