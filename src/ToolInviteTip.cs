/*
 * Holds references to an invitation tip's name and level labels, head icon and accept toggle.
 */
using System.Runtime;
using UnityEngine;

public class ToolInviteTip : MonoBehaviour
{
    public UILabel PlayerName;
    public UILabel PlayerLvl;
    public UISprite HeadIcon;
    public UIToggle YesBtn;

    public void SetValue()
    {
	}

}
