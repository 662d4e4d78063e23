using System;
using System.Linq;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Picks the first and the last step of a run from the map's stages and their steps. It
	/// starts on the first step of the first stage and the last step of the last stage.
	/// </summary>
	public partial class FrmRunSelection : Form
	{
		readonly AIModel model;

		public FrmRunSelection(AIModel model)
		{
			InitializeComponent();
			this.model = model;
			object[] stages = model.Stages.Select(s => (object)s.Name).ToArray();
			cbFromStage.Items.AddRange(stages);
			cbToStage.Items.AddRange(stages);
			if (stages.Length > 0) {
				cbFromStage.SelectedIndex = 0;
				cbToStage.SelectedIndex = stages.Length - 1;
				cbToStep.SelectedIndex = cbToStep.Items.Count - 1;
			}
		}

		public string FromStageName { get { return cbFromStage.SelectedItem as string; } set { cbFromStage.SelectedItem = value; } }

		public string FromStepName { get { return cbFromStep.SelectedItem as string; } set { cbFromStep.SelectedItem = value; } }

		public string ToStageName { get { return cbToStage.SelectedItem as string; } set { cbToStage.SelectedItem = value; } }

		public string ToStepName { get { return cbToStep.SelectedItem as string; } set { cbToStep.SelectedItem = value; } }

		private void cbFromStage_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillSteps(cbFromStage, cbFromStep);
		}

		private void cbToStage_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillSteps(cbToStage, cbToStep);
		}

		/// <summary>
		/// Lists the steps of the stage chosen in stageBox, the first one selected.
		/// </summary>
		void FillSteps(ComboBox stageBox, ComboBox stepBox)
		{
			stepBox.Items.Clear();
			stepBox.Items.AddRange(model.GetStage((string)stageBox.SelectedItem).Steps.Select(s => (object)s.Name).ToArray());
			stepBox.SelectedIndex = stepBox.Items.Count > 0 ? 0 : -1;
		}
	}
}
