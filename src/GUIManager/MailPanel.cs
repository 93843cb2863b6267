public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_mail", typed mailPanel; OpenWindow's MailPanel opens the same screen.
	/// </summary>
	public static mailPanel MailPanel
	{
		get { return Screen<mailPanel>("Pad_mail"); }
	}
}
