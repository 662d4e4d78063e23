using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorbeZo.CSharp.Windows.Forms;
using DorbeZo.Tools.AlbeZa.App;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlbeZa.Tests {
	/// <summary>
	/// Records the designer's messages and answers them with a set result.
	/// </summary>
	public class FakeMessageBox : IMessageBoxBase
	{
		public List<string> Texts { get; } = new List<string>();

		public DialogResult Answer { get; set; } = DialogResult.OK;

		public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Texts.Add(text);
			return Answer;
		}
	}

	/// <summary>
	/// Drives FrmDesigner as the program joins it: constructed directly (behind the licence
	/// check), its handlers called by name, its modal dialogs answered.
	/// </summary>
	public sealed class DesignerHarness : IDisposable
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public DesignerHarness(string mapPath = null, bool runRightNow = false)
		{
			Form = mapPath == null ? new FrmDesigner() : new FrmDesigner(mapPath, runRightNow);
			Form.MessageBox = Messages;
			IntPtr handle = Form.Handle;
		}

		public FrmDesigner Form { get; }

		public FakeMessageBox Messages { get; } = new FakeMessageBox();

		public AIModel Model => Get<AIModel>("MyModel");

		public T Get<T>(string field)
		{
			return (T)typeof(FrmDesigner).GetField(field, Any).GetValue(Form);
		}

		/// <summary>
		/// Calls a handler or method of the designer by name.
		/// </summary>
		public object Call(string method, params object[] args)
		{
			try {
				return typeof(FrmDesigner).GetMethod(method, Any).Invoke(Form, args);
			}
			catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

		public void Click(string handler)
		{
			Call(handler, Form, EventArgs.Empty);
		}

		/// <summary>
		/// Runs the action while each modal dialog it opens is handed to onDialog and then
		/// closed with the result onDialog returns.
		/// </summary>
		public static void WithDialogs(Action action, Func<Form, DialogResult> onDialog)
		{
			HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Timer timer = new Timer() { Interval = 100 };
			timer.Tick += (s, e) => {
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !known.Contains(f));
				if (dialog != null) {
					known.Add(dialog);
					dialog.DialogResult = onDialog(dialog);
				}
			};
			timer.Start();
			try {
				action();
			}
			finally {
				timer.Dispose();
			}
		}

		public void Dispose()
		{
			Form.MessageBox = new FakeMessageBox() { Answer = DialogResult.No };
			Form.Dispose();
		}
	}
}
