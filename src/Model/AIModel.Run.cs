using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using AiMap.Designer.Entity;
using Microsoft.CSharp;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Running the map: stages in order, each with the controller its type picks, the map's code, the
	/// pause key, evidences and the CSV replication.
	/// </summary>
	public partial class AIModel
	{
		public delegate void StepInitializingEventHandler(AIStage AStage, CtrlAction AAction, ref bool Handled, ref bool Cancel, ref bool DontShowEvidence);

		public delegate void StepFinishedEventHandler(AIStage AStage, CtrlAction AAction);

		public delegate void DataRowFinishedEventHandler(int currentRow, int totalRows);

		public event StepInitializingEventHandler OnStepInitializing;

		public event StepFinishedEventHandler OnStepFinished;

		public event DataRowFinishedEventHandler OnDataRowFinished;

		IStepController controller;

		/// <summary>
		/// The compiled method of each stage that has code; null until the code is compiled.
		/// </summary>
		Dictionary<AIStage, MethodInfo> stageCode;

		volatile bool pauseExecution;

		volatile bool pauserRunning;

		Thread pauser;

		AIStage runningStage;

		CtrlAction runningStep;

		public bool MustCompileCode { get; set; }

		/// <summary>
		/// While true the run waits before its next step.
		/// </summary>
		public bool PauseExecution {
			get { return pauseExecution; }
			set { pauseExecution = value; }
		}

		public KeyboardController KeyboardController { get; } = new KeyboardController();

		/// <summary>
		/// Picks the controller for a stage type: CANVAS acts on this screen, ANDROID on the device
		/// through adb.
		/// </summary>
		public void UpdateController(StageType type)
		{
			controller = type == StageType.ANDROID ? (IStepController)new AndroidController() : new CanvasController(this);
		}

		/// <summary>
		/// Starts a watcher that toggles PauseExecution at each press of the key armed in KeyboardController.
		/// </summary>
		public void InitiateExecutionPauser()
		{
			StopExecutionPauser();
			// Presses made before the run do not pause it.
			bool showRuler = false;
			while (!KeyboardController.KeyPauseCheckIfContinue(ref showRuler)) {
				showRuler = false;
			}
			pauserRunning = true;
			pauser = new Thread(() => {
				while (pauserRunning) {
					bool ruler = false;
					if (!KeyboardController.KeyPauseCheckIfContinue(ref ruler)) {
						PauseExecution = !PauseExecution;
					}
					Thread.Sleep(20);
				}
			}) { IsBackground = true, Name = "ExecutionPauser" };
			pauser.Start();
		}

		public void StopExecutionPauser()
		{
			pauserRunning = false;
			pauser?.Join();
			pauser = null;
			PauseExecution = false;
		}

		public void ExecuteAll(bool showEvidence)
		{
			Execute(Stages, null, null, showEvidence);
		}

		/// <summary>
		/// Runs the stage and every stage after it.
		/// </summary>
		public void ExecuteFromStage(AIStage stage)
		{
			Execute(Stages.Skip(Stages.IndexOf(stage)), null, null, true);
		}

		/// <summary>
		/// Runs only the stage (justCurrentStage) or the first stage up to and including it.
		/// </summary>
		public void ExecuteOnlyThisStage(AIStage stage, bool justCurrentStage)
		{
			Execute(justCurrentStage ? new[] { stage } : Stages.Take(Stages.IndexOf(stage) + 1), null, null, true);
		}

		/// <summary>
		/// Runs the steps from one step to another, both included, in map order.
		/// </summary>
		public void ExecuteFromTo(string fromStage, string fromStep, string toStage, string toStep)
		{
			AIStage first = FindStage(fromStage), last = FindStage(toStage);
			int from = Stages.IndexOf(first);
			Execute(Stages.Skip(from).Take(Stages.IndexOf(last) - from + 1), FindStep(first, fromStep), FindStep(last, toStep), true);
		}

		/// <summary>
		/// Runs one step of a stage ("Run only the current step").
		/// </summary>
		public void ExecuteOnlyThisStep(AIStage stage, CtrlAction step)
		{
			Execute(new[] { stage }, step, step, true);
		}

		/// <summary>
		/// CsvFilePath (relative to the map's folder when relative), or the map path with .csv.
		/// </summary>
		public string CalculateCsvFilePath()
		{
			if (string.IsNullOrEmpty(CsvFilePath)) {
				return Path.ChangeExtension(ModelPath ?? "", ".csv");
			}
			return Path.Combine(string.IsNullOrEmpty(ModelPath) ? "" : Path.GetDirectoryName(ModelPath), CsvFilePath);
		}

		/// <summary>
		/// Runs the whole map once per data row of the CSV file (header row = step names; each row sets
		/// those steps' Value). A failed row does not stop the others: its exception is returned, with a
		/// Data key saying the row, stage and step.
		/// </summary>
		public List<Exception> ExecuteWithCsvFile()
		{
			string[] lines = File.ReadAllLines(CalculateCsvFilePath()).Where(l => l.Trim().Length > 0).ToArray();
			string[] header = lines[0].Split(',').Select(h => h.Trim()).ToArray();
			List<Exception> errors = new List<Exception>();
			for (int row = 1; row < lines.Length; row++) {
				string[] values = lines[row].Split(',');
				for (int column = 0; column < Math.Min(header.Length, values.Length); column++) {
					foreach (CtrlAction step in Stages.SelectMany(s => s.Steps).Where(s => s.Name == header[column])) {
						step.Value = values[column].Trim();
					}
				}
				try {
					if (!Execute(Stages, null, null, true)) {
						break;
					}
				}
				catch (Exception e) {
					e.Data[string.Format("Row {0}, {1}, {2}", row, runningStage?.Name, runningStep?.Name)] = e.Message;
					errors.Add(e);
				}
				OnDataRowFinished?.Invoke(row, lines.Length - 1);
			}
			return errors;
		}

		/// <summary>
		/// Runs the stages in order, each from step first (or its first step) to step last (or its last
		/// step); the stage's code runs when the stage starts. False when a step cancelled the run.
		/// </summary>
		bool Execute(IEnumerable<AIStage> stages, CtrlAction first, CtrlAction last, bool showEvidence)
		{
			CompileCode();
			bool started = first == null, stepDone = false;
			foreach (AIStage stage in stages.ToList()) {
				runningStage = stage;
				runningStep = null;
				UpdateController(stage.Type);
				MethodInfo code;
				if (stageCode.TryGetValue(stage, out code)) {
					try {
						code.Invoke(null, new object[] { this, stage });
					}
					catch (TargetInvocationException e) {
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
				}
				foreach (CtrlAction step in stage.Steps.ToList()) {
					started = started || step == first;
					if (started) {
						// In supervised mode the run pauses after every step, until the pause key is pressed.
						if (stepDone && RunInSupervisedMode) {
							PauseExecution = true;
						}
						if (!ExecuteStep(stage, step, showEvidence)) {
							return false;
						}
						stepDone = true;
						if (step == last) {
							return true;
						}
					}
				}
			}
			return true;
		}

		bool ExecuteStep(AIStage stage, CtrlAction step, bool showEvidence)
		{
			while (PauseExecution) {
				Thread.Sleep(50);
			}
			runningStep = step;
			bool handled = false, cancel = false, dontShowEvidence = !showEvidence;
			OnStepInitializing?.Invoke(stage, step, ref handled, ref cancel, ref dontShowEvidence);
			if (cancel) {
				return false;
			}
			if (!handled) {
				controller.Perform(stage, step);
			}
			if (!dontShowEvidence && !string.IsNullOrEmpty(step.EvidenceTitle) && !string.IsNullOrEmpty(LogFolderPath)) {
				Directory.CreateDirectory(LogFolderPath);
				string name = string.Join("_", string.Format("{0}_{1}_{2}_{3:yyyyMMddHHmmssfff}", stage.Name, step.Name, step.EvidenceTitle, DateTime.Now).Split(Path.GetInvalidFileNameChars()));
				using (Bitmap evidence = ScreenCapture.Capture()) {
					evidence.Save(Path.Combine(LogFolderPath, name + ".png"), ImageFormat.Png);
				}
			}
			OnStepFinished?.Invoke(stage, step);
			return true;
		}

		/// <summary>
		/// Compiles the map's code when MustCompileCode is set or nothing is compiled yet. Convention:
		/// GlobalSourceCode is a C# file of type declarations (with its own usings); a stage's SourceCode
		/// is the body of a method run when its stage starts, with `AIModel map` and `AIStage stage` in
		/// scope and System, System.Drawing, System.Windows.Forms, DorbeZo.Tools.AlbeZa.Model and
		/// AiMap.Designer.Entity imported. References: System, System.Drawing, System.Windows.Forms,
		/// this program and every DLL of ExternalDotNetPluginFolder. Errors are reported by stage name
		/// (or GlobalSourceCode) and line within that code.
		/// </summary>
		void CompileCode()
		{
			if (!MustCompileCode && stageCode != null) {
				return;
			}
			stageCode = null;
			List<AIStage> coded = Stages.Where(s => !string.IsNullOrWhiteSpace(s.SourceCode)).ToList();
			StringBuilder source = new StringBuilder("using System; using System.Drawing; using System.Windows.Forms; using DorbeZo.Tools.AlbeZa.Model; using AiMap.Designer.Entity;\npublic static class AlbeZaStageCode {\n");
			for (int i = 0; i < coded.Count; i++) {
				source.AppendFormat("public static void Stage{0}(AIModel map, AIStage stage) {{\n#line 1 \"{1}\"\n{2}\n#line default\n}}\n", i, coded[i].Name, coded[i].SourceCode);
			}
			source.Append("}\n");
			Dictionary<AIStage, MethodInfo> methods = new Dictionary<AIStage, MethodInfo>();
			if (coded.Count > 0 || !string.IsNullOrWhiteSpace(GlobalSourceCode)) {
				CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", typeof(AIModel).Assembly.Location }) { GenerateInMemory = true };
				if (!string.IsNullOrEmpty(ExternalDotNetPluginFolder) && Directory.Exists(ExternalDotNetPluginFolder)) {
					parameters.ReferencedAssemblies.AddRange(Directory.GetFiles(ExternalDotNetPluginFolder, "*.dll"));
				}
				CompilerResults results;
				using (CSharpCodeProvider provider = new CSharpCodeProvider()) {
					results = provider.CompileAssemblyFromSource(parameters, "#line 1 \"GlobalSourceCode\"\n" + GlobalSourceCode, source.ToString());
				}
				if (results.Errors.HasErrors) {
					throw new InvalidOperationException("The map code does not compile:\n" + string.Join("\n", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning)
						.Select(e => string.Format("{0} line {1}: {2} {3}", Path.GetFileName(e.FileName), e.Line, e.ErrorNumber, e.ErrorText))));
				}
				Type type = results.CompiledAssembly.GetType("AlbeZaStageCode");
				for (int i = 0; i < coded.Count; i++) {
					methods[coded[i]] = type.GetMethod("Stage" + i);
				}
			}
			stageCode = methods;
			MustCompileCode = false;
		}

		AIStage FindStage(string name)
		{
			AIStage stage = GetStage(name);
			if (stage == null) {
				throw new ArgumentException("There is no stage named '" + name + "'.");
			}
			return stage;
		}

		static CtrlAction FindStep(AIStage stage, string name)
		{
			CtrlAction step = stage.Steps.FirstOrDefault(s => s.Name == name);
			if (step == null) {
				throw new ArgumentException("Stage '" + stage.Name + "' has no step named '" + name + "'.");
			}
			return step;
		}
	}
}
