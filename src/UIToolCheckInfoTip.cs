/*
 * Shows a popup of action buttons for another player, identified by name and cid. Show stores the
 * target and close callback, sizes the background by button count, sets the title, and rebuilds
 * one button per TipsEnum entry. Each button is wired to a handler that reads the stored
 * CurrentName and CurrentCid. Most handlers hide the tooltip through UIToolTipManager and play the
 * same click sound. Kick and captain changes first open a confirmation dialog and act only in its
 * callback. The cloak button requests the player's info, then hands education entries, grouped by
 * type, to the rank panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIToolCheckInfoTip : MonoBehaviour
{
    public UILabel Name;
    public Transform List;
    public UIGrid ListGrid;
    public GameObject BtnPrefab;//一个按键的预设
    public UISprite bg;

    /// <summary>
    /// Holds the buttons made by the enum overload of _setBtnName, so index i matches BtnName[i]
    /// while wiring handlers. It is emptied only at the start of that method.
    /// </summary>
    private List<GameObject> AllPrefabs;//所有的预设
    /// <summary>
    /// Callback given to Show and forwarded to the role info panel when the player views
    /// attributes.
    /// </summary>
    private System.Action OnClose;
    private string CurrentName;
    private uint CurrentCid;

    /// <summary>
    /// The list and name are created in the constructor, so AllPrefabs is never null when Show
    /// runs.
    /// </summary>
    public UIToolCheckInfoTip()
    {
        AllPrefabs = new List<GameObject>();
        CurrentName = string.Empty;
    }

    /// <summary>
    /// 显示对话框
    /// </summary>
    /// <param name="IsShow">是否显示</param>
    /// <param name="OnClose">关闭时，要执行的回调</param>
    public void Show(List<UIToolTipManager.TipsEnum> BtnName, string name,uint cid, bool IsShow, System.Action OnClose = null)
    {
        if (IsShow)
        {
            // The target and callback are stored before the buttons are built. The click handlers
            // read CurrentCid and CurrentName at click time instead of capturing them. Background
            // height depends only on the button count.
            this.OnClose = OnClose;
            CurrentName = name;
            CurrentCid = cid;
            gameObject.SetActive(true);
            _setBgSize(BtnName.Count);
            _setName(name);
            _setBtnName(BtnName);
        }
        else
        {
            close();
        }
    }

    /// <summary>
    /// 设置物体要显示的枚举
    /// </summary>
    private void _setBtnName(List<UIToolTipManager.TipsEnum> BtnName)
    {
        // Buttons from the previous showing are destroyed and the list cleared first. New buttons
        // then start at index zero, so AllPrefabs[i] is the button just created for BtnName[i].
        for (int i = 0; i < AllPrefabs.Count; i++ )
        {
            Destroy(AllPrefabs[i]);
        }
        AllPrefabs.Clear();

        for (int i = 0; i < BtnName.Count; i++)
        {
            AllPrefabs.Add(_creatpefab());
            switch (BtnName[i])
            {
                case UIToolTipManager.TipsEnum.addFriend:
                    {
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("buddy", "addFriendPanelTitle");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            addFriendMessage();
                        }));
                        break;
                    }
                case UIToolTipManager.TipsEnum.addTeam:
                    {
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("buddy", "funcNameInviteToTeam");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            addTeam();
                        }));
                        break;
                    }
                case UIToolTipManager.TipsEnum.back:
                    {
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool11");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            close();
                        }));
                        break;
                    }
                case UIToolTipManager.TipsEnum.lookInfo:
                    {
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_privatemsg_0");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            lookInfo();
                        }));
                        break;
                    }
				case UIToolTipManager.TipsEnum.privateChat:
					{
						AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "chatset_private");
						EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
						{
							privateChat();
						}));
						break;
					}
			    case UIToolTipManager.TipsEnum.kickTeam:
				    {
					    AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool12");
					    EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
					    {
						    kickteam();
					    }));
					    break;
				    }
			    case UIToolTipManager.TipsEnum.promoteToCap:
				    {
					    AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool13");
					    EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
					    {
						    promoteToCap();
					    }));
					    break;
				    }
			    case UIToolTipManager.TipsEnum.addBlack:
				    {
					    AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool14");
					    EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
					    {
						    addBlackFirend();
					    }));
					    break;
				    }
                case UIToolTipManager.TipsEnum.cloakInfo:
                    {
                        // The cloak button alone also swaps its background sprite before its label
                        // is set.
                        AllPrefabs[i].transform.GetComponent<UISprite>().spriteName = "中型按钮-黄色";
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool15");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            ShowCloakInfo();
                        }));
                        break;
                    }
                // An enum value with no case is logged but still gets a working button, labelled
                // and wired like back, so the popup can still be closed.
                default:
                    {
                        UnityEngine.Debug.LogError("UIToolTipManager.TipsEnum doesn't contain this key !!  this key is " + BtnName[i]);
                        AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool11");
                        EventDelegate.Add(AllPrefabs[i].GetComponent<UIButton>().onClick, new EventDelegate(delegate()
                        {
                            close();
                        }));
                        break;
                    }
            }
        }
        ListGrid.enabled = true;
    }
    //添加好友1
    private void addFriendMessage()
    {
        GUIManager.FriendPanel.changeFriendType(3, 1,CurrentCid);
        UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    //邀请参加队伍2
    private void addTeam()
    {
        // Inviting needs an existing team; otherwise create_teamToCid is called with the local
        // player's cid.
        if (GameDataManager.teamData.selfHasTeam)
        {
            GameDataManager.teamData.invite_join_team(CurrentCid, "");
        }
        else
        {
            GameDataManager.teamData.create_teamToCid((int)PlayerManager.characterInfo.cid);
        }
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        UIToolTipManager.Instance.SetToolTipsHide();
    }

    //查看属性3
    private void lookInfo()
    {
        // The close callback is forwarded only when one was given, so a null callback leaves the
        // role panel's earlier OnCloseDo in place.
        if (OnClose != null)
        {
            GUIManager.RoleInfoPanel.OnCloseDo=OnClose;
        }

        PadBase.cachePb = null;
        //排行榜装备显示不完全 在这里特殊处理一下
		if (GUIManager.PadRank.IsShow() && GUIManager.PadRank._uintCurSelectedRankTypeIndex == 8)
		{
            //需要显示除了时装以外的装备，因此用这个
			RemotePlayerManager.Instance.GetPlayerInfoByCid(CurrentCid, GUIManager.RoleInfoPanel.setVlaue, 1, true);
		}
		else
		{
			RemotePlayerManager.Instance.GetPlayerInfoByCid(CurrentCid, 	GUIManager.RoleInfoPanel.setVlaue,1);
		}
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

	//私聊4
    private void privateChat()
    {
		// The tooltip is hidden first. Then the chat panel opens and the same value 5 is selected
		// in both calls before a private chat to the stored name is added.
		UIToolTipManager.Instance.SetToolTipsHide();
		GUIManager.chattingroomPanel.ShowPad(true, 5);
		GUIManager.chattingroomPanel.setClickRadio(5);
		GUIManager.chattingroomPanel.AddPrivateChat(CurrentName);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	//踢出队伍5
    private void kickteam()
    {
		// Kicking asks for confirmation first. The dialog text is the tool16 template filled with
		// the target's name, and the kick runs only when the dialog calls _kickyes.
		string info =DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool16"),CurrentName);
		UIToolTipManager.Instance.ShowDialogTip(info,_kickyes);
	}
    private void _kickyes()
    {
        GameDataManager.teamData.kick_team_member(CurrentCid);
		UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	//队长转让6
    private void addblick()
    {
		string info =DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool17"),CurrentName);
		UIToolTipManager.Instance.ShowDialogTip(info,_yes);
	}
    /// <summary>
    /// Confirmation callback for the captain change. It hands leadership to the stored cid, then
    /// hides the tooltip.
    /// </summary>
    private void _yes()
    {
        GameDataManager.teamData.change_team_leader(CurrentCid);
		UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	//提升为队长7
    private void promoteToCap()
    {
		// Promotion asks for confirmation with the tool17 template and the target's name; the
		// leader change happens only in _yes.
		string info =DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool17"),CurrentName);
		UIToolTipManager.Instance.ShowDialogTip(info,_yes);
	}

	//加入黑名单8
    private void addBlackFirend()
    {
		// Blacklisting goes through the friend panel with the same first argument as adding a
		// friend, but 3 instead of 1 as the second.
		GUIManager.FriendPanel.changeFriendType(3, 3,CurrentCid);
		UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

    //查看光环信息
    private void ShowCloakInfo()
    {
        // The reply goes to ShowCloakInfoPanel, which closes this tooltip only when the reply has
        // education entries.
        RemotePlayerManager.Instance.GetPlayerInfoByCid(CurrentCid, ShowCloakInfoPanel,-1);
    }

    private void ShowCloakInfoPanel(uint cid, NetSocket.Request.s2c_query_ply_info_res info)
    {
        // With no education entries, nothing is shown and this tooltip stays open.
        if (info.education != null && info.education.Count > 0)
        {
            //根据类型排序
            List<education> biYiList = new List<education>();     //碧衣坊
            List<education> JiTianList = new List<education>();   //吉天坊
            List<education> ShaoLinList = new List<education>();  //少林寺
            List<education> HuangChuanList = new List<education>();//黄川堂
            List<education> jinDanList = new List<education>();   //金丹堂
            for (int i = 0; i < info.education.Count; i++)
            {
                var cfg = CfgDatabase.svrGeneralConfig.GetEducationConfById(info.education[i].id);
                // Entries are sorted into five lists by the config's edu_tp, keeping reply order
                // inside each list. Entries with no config, a type of zero or below, or a type
                // above 5 are dropped.
                if (cfg!=null&&cfg.edu_tp>0)
                {
                    switch (cfg.edu_tp)
                    {
                        case 1:
                            biYiList.Add(info.education[i]);
                            break;
                        case 2:
                            JiTianList.Add(info.education[i]);
                            break;
                        case 3:
                            ShaoLinList.Add(info.education[i]);
                            break;
                        case 4:
                            HuangChuanList.Add(info.education[i]);
                            break;
                        case 5:
                            jinDanList.Add(info.education[i]);
                            break;
                    }
                }
            }

            // The tooltip is hidden before the rank screen's cloak panel is filled with the
            // player's name and the five lists.
            UIToolTipManager.Instance.SetToolTipsHide();
            GUIManager.PadRank.ToolCloakInfoTip.InitCloakInfos(info.name, biYiList, JiTianList, ShaoLinList, HuangChuanList, jinDanList);

        }
    }

    //自定义加载按键提示
    private void _setBtnName(List<string> BtnName)
    {
        for (int i = 0; i < BtnName.Count; i++)
        {
            AllPrefabs.Add(_creatpefab());
            AllPrefabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = BtnName[i];
        }
        ListGrid.enabled = true;

		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    private GameObject _creatpefab()
    {
        // Each button is a copy of BtnPrefab parented under List. Its local scale is reset to one
        // after reparenting so List's transform does not rescale it.
        var gb= Instantiate(BtnPrefab);
        gb.transform.parent = List;
        gb.transform.localScale = Vector3.one;
        return gb;
    }

    private void _setName(string txt)
    {
        // Name is optional; the title is set only when the label is assigned.
        if (Name != null)
        {
            Name.text = txt;
        }
    }

    //点击次物体的返回按键，直接关闭所有按键
    public void close()
    {
        // Destroy is deferred to the end of the frame, so childCount stays fixed while this loop
        // runs and every child gets removed.
        for (int i = 0; i < List.childCount; i++)
        {
            Destroy(List.GetChild(i).gameObject);
        }
        _setName(string.Empty);
        // The background returns to its four-button size: 136 + 58 = 194.
        _setBgSize(4);

        // The hide and click sound happen only while the popup is active, so closing a hidden
        // popup just clears its contents.
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    //设置BG的大小，只适用于此对话框 5个按键左右
    private void _setBgSize(int cnt)
    {
        // Height starts at 136 for one row and grows by 58 per extra row, with two buttons per
        // row. For example, 5 buttons give 3 rows and 136 + 2 × 58 = 252, 4 buttons give 194, and
        // 2 or fewer keep 136.
        int bgHeight = 136;
        int multi = 1;
        //按键的个数如果是偶数
        int leftNumber = cnt % 2;
        if (cnt <= 2)
        {
            multi = 1;
        }
        else if (leftNumber > 0)
        {
            multi = cnt / 2 + 1;
        }
        else if (leftNumber == 0)
        {
            multi = cnt / 2;
        }
        for (int i = 0; i < multi - 1; i++)
        {
            bgHeight += 58;
        }
        bg.height = bgHeight;
    }
 }
