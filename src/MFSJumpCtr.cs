/*
 * Switches among the mail, friend and settings panels. Each jump shows its own panel and hides the
 * other two, unless its tab sprite already has the marker name, in which case it returns without
 * touching any panel.
 */
using UnityEngine;

public class MFSJumpCtr : MonoBehaviour {
	public UISprite mail;
	public UISprite friend;
	public UISprite setting;

    public void JumpToMail()
    {
        if (mail.spriteName == "侧标签选中态")
        {
            return;
        }
        GUIManager.MailPanel.ShowPad(true);
        GUIManager.FriendPanel.ShowPad(false);
        GUIManager.SystemPanel.ShowPad(false);
    }
    public void JumpToFriend()
    {
        if (friend.spriteName == "侧标签选中态")
        {
            return;
        }
        GUIManager.FriendPanel.ShowPad(true);
        GUIManager.MailPanel.ShowPad(false);
        GUIManager.SystemPanel.ShowPad(false);

    }
    public void JumpToSetting()
    {
        if (setting.spriteName == "侧标签选中态")
        {
            return;
        }
        GUIManager.SystemPanel.ShowPad(true);
        GUIManager.FriendPanel.ShowPad(false);
        GUIManager.MailPanel.ShowPad(false);

    }

}
