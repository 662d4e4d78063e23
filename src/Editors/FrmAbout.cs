using System.Reflection;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Shows the program's name and version, read from the assembly.
	/// </summary>
	public partial class FrmAbout : Form
	{
		public FrmAbout()
		{
			InitializeComponent();
			AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
			Text = "About " + assembly.Name;
			lblProduct.Text = assembly.Name + " - Intelligent map designer";
			lblVersion.Text = "Version " + assembly.Version;
		}
	}
}
