namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Kind of screen a stage maps: a captured screen image or an Android UI dump.
	/// </summary>
	public enum StageType
	{
		CANVAS,
		ANDROID
	}
}
