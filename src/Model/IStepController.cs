using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Does the action of a step on what its stage maps (the screen or a device); AIModel.UpdateController
	/// picks one by stage type.
	/// </summary>
	public interface IStepController
	{
		/// <summary>
		/// Clicks or taps step.ActionPoint, then types the step's Value when the step sends keys.
		/// Throws when the step cannot act.
		/// </summary>
		void Perform(AIStage stage, CtrlAction step);
	}
}
