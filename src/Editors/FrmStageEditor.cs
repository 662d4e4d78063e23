using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using AiMap.DorbeZo.UI.Designer;
using DorbeZo.CSharp.Windows.Forms;
using DorbeZo.Tools.AlbeZa.App;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Edits a stage's name, type, Android DOM and source code. OK applies the edits unless
	/// another stage of the map already has the name or the DOM is not XML; a typed dump sets the
	/// stage's screen size from its root node's bounds. Cancel leaves the stage as it was.
	/// </summary>
	public partial class FrmStageEditor : Form
	{
		public FrmStageEditor()
		{
			InitializeComponent();
		}

		public AIModel CurrentMapModel { get; set; }

		public AIStage StageToEdit { get; set; }

		/// <summary>
		/// The designer that opened the editor: its message box shows the editor's messages.
		/// </summary>
		public Form DesignerFormInstance { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = "Stage " + StageToEdit.Name;
			txtName.Text = StageToEdit.Name;
			cbType.SelectedItem = StageToEdit.Type;
			txtDom.Text = StageToEdit.DomString;
			txtSourceCode.Text = StageToEdit.SourceCode;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult != DialogResult.OK) {
				return;
			}
			IMessageBoxBase messages = (DesignerFormInstance as FrmDesigner)?.MessageBox ?? new MessageBoxBase();
			if (CurrentMapModel.Stages.Any(s => s != StageToEdit && s.Name == txtName.Text)) {
				messages.Show($"The map already has a stage named \"{txtName.Text}\". Please, choose another name.",
					"Stage name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
				return;
			}
			XElement dom = null;
			try {
				dom = txtDom.Text.Length > 0 ? XElement.Parse(txtDom.Text) : null;
			}
			catch (XmlException ex) {
				messages.Show("The DOM is not an Android uiautomator dump the designer can read: " + ex.Message,
					"Stage DOM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
				return;
			}
			if (txtDom.Text != (StageToEdit.DomString ?? "") && StageManager.DumpScreenSize(dom) is Size size) {
				StageToEdit.ScreenSize = size;
			}
			StageToEdit.Name = txtName.Text;
			StageToEdit.Type = (StageType)cbType.SelectedItem;
			StageToEdit.DomString = Edited(StageToEdit.DomString, txtDom.Text);
			StageToEdit.SourceCode = Edited(StageToEdit.SourceCode, txtSourceCode.Text);
		}

		/// <summary>
		/// The text box's text, or the old value while the box still shows it, so an unset (null)
		/// value is not turned into an empty one.
		/// </summary>
		static string Edited(string old, string text)
		{
			return text == (old ?? "") ? old : text;
		}
	}
}
