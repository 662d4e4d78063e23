namespace DorbeZo.Tools.AlbeZa.Model {
	// SKELETON: filled by the runs work (issue 4).
	public class KeyboardController
	{
		public void KeyPauseInit(byte virtualKey) { }

		public bool KeyPauseCheckIfContinue(ref bool showRuler) { return true; }
	}
}
