using System;
using System.Collections.Generic;
using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	// SKELETON: filled by the runs work (issue 4).
	public partial class AIModel
	{
		public delegate void StepInitializingEventHandler(AIStage AStage, CtrlAction AAction, ref bool Handled, ref bool Cancel, ref bool DontShowEvidence);

		public delegate void StepFinishedEventHandler(AIStage AStage, CtrlAction AAction);

		public delegate void DataRowFinishedEventHandler(int currentRow, int totalRows);

		public event StepInitializingEventHandler OnStepInitializing;

		public event StepFinishedEventHandler OnStepFinished;

		public event DataRowFinishedEventHandler OnDataRowFinished;

		public bool MustCompileCode { get; set; }

		public bool PauseExecution { get; set; }

		public KeyboardController KeyboardController { get; } = new KeyboardController();

		public void UpdateController(StageType type) { }

		public void InitiateExecutionPauser() { throw new NotImplementedException(); }

		public void StopExecutionPauser() { }

		public void ExecuteAll(bool showEvidence) { throw new NotImplementedException(); }

		public void ExecuteFromStage(AIStage stage) { throw new NotImplementedException(); }

		public void ExecuteOnlyThisStage(AIStage stage, bool justCurrentStage) { throw new NotImplementedException(); }

		public void ExecuteFromTo(string fromStage, string fromStep, string toStage, string toStep) { throw new NotImplementedException(); }

		/// <summary>
		/// Runs one step of a stage ("Run only the current step").
		/// </summary>
		public void ExecuteOnlyThisStep(AIStage stage, CtrlAction step) { throw new NotImplementedException(); }

		public string CalculateCsvFilePath() { throw new NotImplementedException(); }

		public List<Exception> ExecuteWithCsvFile() { throw new NotImplementedException(); }
	}
}
