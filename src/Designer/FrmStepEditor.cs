/*
 * Shows one step's fields in a modal dialog and writes them back onto the same CtrlAction object
 * only when the dialog closes with OK. The constructor copies values into the controls, and
 * OnFormClosed copies them back, so Cancel or closing the window leaves the step untouched.
 */
using System.Windows.Forms;
using AiMap.Designer.Entity;

namespace AiMap.DorbeZo.UI.Designer {
	/// <summary>
	/// Edits a step's properties; OK applies them, Cancel leaves the step as it was.
	/// </summary>
	public partial class FrmStepEditor : Form
	{
		readonly CtrlAction step;

		public FrmStepEditor(CtrlAction step)
		{
			InitializeComponent();
			this.step = step;
			txtName.Text = step.Name;
			cbActionName.SelectedItem = step.ActionName;
			txtValue.Text = step.Value;
			txtEvidenceTitle.Text = step.EvidenceTitle;
			txtSeLocatorString.Text = step.SeLocatorString;
			txtLocatorType.Text = step.LocatorType;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (DialogResult == DialogResult.OK) {
				step.Name = txtName.Text;
				// If nothing is selected in the list, SelectedItem is null and the step keeps its
				// previous action.
				step.ActionName = cbActionName.SelectedItem as string ?? step.ActionName;
				step.Value = txtValue.Text;
				step.EvidenceTitle = txtEvidenceTitle.Text;
				step.SeLocatorString = txtSeLocatorString.Text;
				step.LocatorType = txtLocatorType.Text;
			}
			base.OnFormClosed(e);
		}
	}
}
