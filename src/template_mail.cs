using UnityEngine;

/// <summary>
/// One row of the mail list: its title and day, the attachment icon and the unread marker; a
/// click opens the mail.
/// </summary>
public class template_mail : MonoBehaviour
{
	public UILabel typetext;
	public UILabel dayText;
	public UISprite icon;
	public UISprite typeicon;
	public uint id;
	public uint glbmail;

	void OnClick()
	{
		GUIManager.MailPanel.SelectMail(id, glbmail);
	}
}
