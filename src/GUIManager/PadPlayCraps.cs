public partial class GUIManager
{
	public static PlayCrapsPanel PadPlayCraps
	{
		get { return Screen<PlayCrapsPanel>("PlayCrapsPanel"); }
	}
}
