using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Edits the work folders, kept one per line in mru.ini beside the executable, where the
	/// designer reads them to build a menu of maps per folder. OK writes the file.
	/// </summary>
	public partial class FrmDirectoriesOfWork : Form
	{
		readonly string mruPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "mru.ini");

		public FrmDirectoriesOfWork()
		{
			InitializeComponent();
			if (File.Exists(mruPath)) {
				lbFolders.Items.AddRange(File.ReadAllLines(mruPath));
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				if (dialog.ShowDialog(this) == DialogResult.OK && !lbFolders.Items.Contains(dialog.SelectedPath)) {
					lbFolders.Items.Add(dialog.SelectedPath);
				}
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (lbFolders.SelectedIndex >= 0) {
				lbFolders.Items.RemoveAt(lbFolders.SelectedIndex);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult == DialogResult.OK) {
				File.WriteAllLines(mruPath, lbFolders.Items.Cast<string>());
			}
		}
	}
}
