/*
 * Turns server-to-client network messages into updates of game data and UI for player shops and
 * auctions, item combining and merging, server errors, missions, map changes, character states and
 * teams. Every handler first checks its own hotfix delegate; when that delegate is set, it gets
 * the manager and the message and the built-in body is skipped. Otherwise the handler writes the
 * message into the GameDataManager or PlayerManager stores, then refreshes panels through
 * GUIManager or shows popups through UIToolTipManager. The general player message handler fans out
 * by type and subtype codes. The only state this file both reads and writes is LastMsg, which
 * throttles one repeated error popup.
 */
using NetSocket.Request;
using UnityEngine;



	public partial class MsgManager : MonoBehaviour
	{
		/// <summary>
		/// Routes an auction list response by auctp first and cid second. With auctp 0 the list
		/// belongs to a player's shop, and the local player's own panel is refreshed only when cid
		/// matches the local character. A positive auctp is ignored. Negative auctp with cid 0 or
		/// below fills the market list. For example, auctp -1 with cid 0 reaches the market branch,
		/// while auctp -1 with cid 5 matches no branch and changes nothing.
		/// </summary>
		private void WhenGetPlyAucListRes(s2c_get_ply_auc_list_res msg)
		{
			if (null != this.__Hotfix0_WhenGetPlyAucListRes)
			{
				this.__Hotfix0_WhenGetPlyAucListRes(this, msg);
			}
			else
			{
                 
                if (msg.auctp == 0)
                {
                    if (msg.cid == PlayerManager.characterInfo.cid)
                    {
                        GUIManager.PlayerShopPanel.SetIncome(msg.yb);
                        GUIManager.PlayerShopPanel.UpdateMyGoodsList(msg.itms, msg.maxi);
                        // The flag passes yb != 0, so the marker clears again once the pending
                        // income is zero.
                        GUIManager.MainGUIPanel.RedBack(msg.yb != 0, 10);
                    }
                    // The item data store receives every list with a positive cid, including other
                    // players' shops. Own-shop items are also written through pshop_set_items
                    // before that general call.
                    if (msg.cid > 0)
                    {
                        if (msg.cid == PlayerManager.characterInfo.cid)
                            GameDataManager.itemData.pshop_set_items(msg);
                        GameDataManager.itemData.GetPlyAucListRes(msg);
                    }
                }
                else if (msg.auctp > 0)
                {
                    
                }
                else if ((msg.cid <= 0))
                {
                    GUIManager.PlayerShopPanel.UpdateShopInfoList(msg.itms);
                    GameDataManager.marketData.setMarketData(msg);
                }
            }
		}

        /// <summary>
        /// Applies the gold and yb amounts collected from auction sales. Each amount is added only
        /// when it is non-zero and greater than -9999999; any other value is skipped.
        /// </summary>
        private void WhenFetchAucMoneyRes(NetSocket.Request.s2c_fetch_auc_money_res msg)
        {
            if (null != this.__Hotfix0_WhenFetchAucMoneyRes)
                this.__Hotfix0_WhenFetchAucMoneyRes(this, msg);
            else
            {
                if (msg.gld_add > -9999999 && msg.gld_add != 0)
                    PlayerManager.characterInfo.add_gold((uint)msg.gld_add);
                if (msg.yb_add > -9999999 && msg.yb_add != 0)
                    PlayerManager.characterInfo.add_yb((uint)msg.yb_add);
                // Runs whether or not an amount was added, so the income display always returns to
                // 0 after a collection.
                GUIManager.PlayerShopPanel.SetIncome(0);
            }
        }

		/// <summary>
		/// On success the target stack is set to its new count. The source stack is set to what is
		/// left, or removed from the bag when nothing remains. For example, merging a source with
		/// left 0 into a target that ends at cnt 20 sets the target to 20 and deletes the source
		/// entry.
		/// </summary>
		private void When_Combine_item_res(s2c_combine_item_res msg)
		{
			if (null != this.__Hotfix0_When_Combine_item_res)
			{
				this.__Hotfix0_When_Combine_item_res(this, msg);
			}
			else
			{
				if (msg.res == 1)
				{
					s2c_combine_item_res.toC to = msg.to;
					s2c_combine_item_res.frmC frm = msg.frm;
					PlayerManager.bagPacks.pkg_mod_item_cnt(to.id, to.cnt, 0);
					if (frm.left > 0U)
					{
						PlayerManager.bagPacks.pkg_mod_item_cnt(frm.id, frm.left, 0);
					}
					else
					{
						PlayerManager.bagPacks.pkg_remove_items(frm.id);
					}
				}
				else
				{
					// The numeric result is turned into a string and used as the key into the
					// ServerErrorCode text table.
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				}
			}
		}

		/// <summary>
		/// Shows server error codes to the player, with special cases. Code -2569 opens a confirm
		/// dialog whose accept callback is the team panel's _yesLeave. Every other code needs a
		/// live tooltip manager, and -1902 is dropped silently. Code -1407 also toggles a clan page
		/// value before the normal tip.
		/// </summary>
		private void WhenerrMsg(s2c_err_msg msg)
		{
			if (null != this.__Hotfix0_WhenerrMsg)
			{
				this.__Hotfix0_WhenerrMsg(this, msg);
			}
			else
			{
				if(msg.res == -2569) //cross pvp mis accept err
				{
					if(UIToolTipManager.Instance != null)
						UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("ui_text","teamtipmsg"),GUIManager.Teampanel._yesLeave,null,true,string.Empty,string.Empty);
				}
				else if(UIToolTipManager.Instance != null)
				{
					if(msg.res == -1902)  //武勋府--正在挑战
						return;
					
					if(msg.res == -1407)
					{
						// Set is given the negation of the current value, so each -1407 error
						// flips the flag once.
						GUIManager.ClanPanel.MyClanPage.direciton.Set(!GUIManager.ClanPanel.MyClanPage.direciton.value);
					}
					// showtips runs for every code that reaches this point, including -179 errors
					// whose popup is later suppressed.
					showtips(msg.res);
					// Throttles this code to one popup per window of 5 server-time units, where
					// the unit is cur_server_tm divided by 1000. If LastMsg.time is 100, an error
					// at 103 returns early. One at 106 replaces LastMsg with time 106 and shows
					// the popup. LastMsg changes only when a popup is shown, so each window is
					// measured from the last shown popup.
					if(msg.res == -179)   //操作太快，请稍候
					{
						if(LastMsg != null && (NetSocket.Connection.cur_server_tm/1000 - LastMsg.time < 5))
						{
							return;
						}
						else
							LastMsg = new PopMsg(-179,NetSocket.Connection.cur_server_tm/1000);
					}
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode",msg.res.ToString()),PopTipMsgType.SYSMSG_TYPE_MIDMSG);
				}
			}
		}

		private void Whenmisatamodify(s2c_mis_data_modify msg)
		{
			if (null != this.__Hotfix0_Whenmisatamodify)
			{
				this.__Hotfix0_Whenmisatamodify(this, msg);
			}
			else
			{
				// The mission store applies the changed mission fields from the message.
				GameDataManager.missionData.mis_data_modify(msg);
			}
		}

		/// <summary>
		/// With no hotfix delegate set, this message has no effect.
		/// </summary>
		private void WhenGetDbmktItmRes(s2c_get_dbmkt_itm_res msg)
		{
			if (null != this.__Hotfix0_WhenGetDbmktItmRes)
			{
				this.__Hotfix0_WhenGetDbmktItmRes(this, msg);
			}
			else
			{

			}
		}

		/// <summary>
		/// Finishes a mission commit. The mission is marked committed, the SDK event is sent and
		/// the sound plays whatever res is. The AI manager is told whether res was 1, and only a
		/// failed result shows a popup.
		/// </summary>
		private void WhenComitRes(s2c_comit_mis_res msg)
		{
			if (null != this.__Hotfix0_WhenComitRes)
			{
				this.__Hotfix0_WhenComitRes(this, msg);
			}
			else
			{
				GameDataManager.missionData.commit_mis(msg.misid);
				// The event name is built from the mission id; misid 1203 gives
				// "comit_mis_id_1203".
				PlatformSdkManager.Instance.SDKEventPoint("comit_mis_id_" + msg.misid);
				
				GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1", "jm_ls_1");
				PlayController.Instance.components.aiMgr.onCommitMis(msg.misid, msg.res == 1);
				if (msg.res != 1)
				{
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res),
						PopTipMsgType.SYSMSG_TYPE_MIDMSG);
				}
			}
		}

		/// <summary>
		/// Handles the result of accepting a mission. On res 1 the mission is stored, and a
		/// transfer tip is offered when the mission store asks for one. Any other result shows the
		/// system error text. The AI manager is told either way, once each object in the chain is
		/// confirmed non-null, msg.mis included.
		/// </summary>
		private void WhenAcceptRes(s2c_accept_mis_res msg)
		{
			if (null != this.__Hotfix0_WhenAcceptRes)
			{
				this.__Hotfix0_WhenAcceptRes(this, msg);
			}
			else
			{
				if (msg.res == 1)
				{
					GameDataManager.missionData.accept_mis_res(msg.mis);
                    
                    // This reads msg.mis.misid, so a successful response is expected to carry
                    // mission data.
                    bool needDialog = GameDataManager.missionData.IsNeedMissionPrompt(msg.mis.misid);
                    if(needDialog)
                    {
                        UIToolTipManager.Instance.ShowMissTransTip(msg.mis.misid, true);    
                    }
                
				}
				else
				{
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res),
						PopTipMsgType.SYSMSG_TYPE_MIDMSG);
				}
				

				if (msg.mis != null && PlayController.Instance != null && PlayController.Instance.components != null &&
				    PlayController.Instance.components.aiMgr != null)
				{
					PlayController.Instance.components.aiMgr.onAcceptMis(msg.mis.misid, msg.res == 1);
				}
			}
		}

		/// <summary>
		/// On a failed map change the error is shown and _change_map_id is reset to -1, so no
		/// pending target map is kept. On success GameManager starts the map change.
		/// </summary>
		private void WhenMapchangeRes(s2c_begin_change_map_res msg)
		{
			if (null != this.__Hotfix0_WhenMapchangeRes)
			{
				this.__Hotfix0_WhenMapchangeRes(this, msg);
			}
			else
			{
                
				if (msg.res != 1)
				{
			        
					// Both singletons are null-checked on the failure path, so the failure path
					// does nothing for a missing instance instead of dereferencing null.
					if (UIToolTipManager.Instance != null)
						UIToolTipManager.Instance.ShowPopTipMessage(
							SystemManager.database.GetSystemErrorMsg(msg.res),
							PopTipMsgType.SYSMSG_TYPE_MIDMSG);
					if (MapManager.Instance != null)
						MapManager.Instance._change_map_id = -1;
				}
				else
				{
			        
					GameManager.Instance.onBeginChangeMap();
				}
			}
		}

		void WhenBstateChange(s2c_bstate_change msg)
		{
			if (null != this.__Hotfix0_WhenBstateChange)
			{
				this.__Hotfix0_WhenBstateChange(this, msg);
			}
			else
			{
				// The bless state change is applied directly to the local character info.
				PlayerManager.characterInfo.BlessChange(msg);
			}
		}

		private void WhenAddCharStates(s2c_add_state msg)
		{
			if (null != this.__Hotfix0_WhenAddCharStates)
			{
				this.__Hotfix0_WhenAddCharStates(this, msg);
			}
			else
			{
				// State additions and removals from the server are forwarded to PlayerManager,
				// which owns the character state lists.
				PlayerManager.Instance.AddCharStates(msg);
			}
		}

		private void WhenRemoveCharState(s2c_rmv_state msg)
		{
			if (null != this.__Hotfix0_WhenRemoveCharState)
			{
				this.__Hotfix0_WhenRemoveCharState(this, msg);
			}
			else
			{
				PlayerManager.Instance.RemoveCharStates(msg);
			}
		}

		private void WhenAddNpc(s2c_add_npcs msg)
		{
			if (null != this.__Hotfix0_WhenAddNpc)
			{
				this.__Hotfix0_WhenAddNpc(this, msg);
			}
			else
			{
				// NPCs from this message are added to the map as temporary objects.
				MapManager.Instance.AddMapsTempObj(msg);
			}
		}
		private void WhenDmisRes(s2c_dmis_res msg)
		{
			if (null != this.__Hotfix0_WhenDmisRes)
			{
				this.__Hotfix0_WhenDmisRes(this, msg);
			}
			else
			{
				// The whole response is passed to the dmission data store.
				GameDataManager.dmissionData.DmisRes(msg);
				
			}
		}

		/// <summary>
		/// On a successful merge the bag is updated first, then the skill book panel. The panel is
		/// refreshed only when it is showing. A failed merge goes to the bag's composeError instead
		/// of a popup shown here.
		/// </summary>
		public void WhenItmMergeRes(s2c_itm_merge_res msg)
		{
			if (null != this.__Hotfix0_WhenItmMergeRes)
			{
				this.__Hotfix0_WhenItmMergeRes(this, msg);
			}
			else
			{
				if (msg.res == 1)
				{
					PlayerManager.bagPacks.OnItemMergeRes(msg);
					// In Unity, isActiveAndEnabled is true only when the component is enabled and
					// its GameObject is active in the hierarchy. A hidden panel is therefore not
					// updated here.
					if (GUIManager.pad_SkillBook.isActiveAndEnabled)
					{
						GUIManager.pad_SkillBook.OnItemMergeRes(msg);
					}
				}
				else
				{
                    
                    PlayerManager.bagPacks.composeError(msg);
                    
				}
			}
        
		}
		private void WhenActRes(s2c_get_ract_res msg)
		{
			if (null != this.__Hotfix0_WhenActRes)
			{
				this.__Hotfix0_WhenActRes(this, msg);
			}
			else
			{
				// The activity store is filled before GetTodayActivityData runs, so the tooltip
				// manager reads the new data.
				GameDataManager.activityData.GetActivityRes(msg);
				if (UIToolTipManager.Instance != null)
				{
					UIToolTipManager.Instance.GetTodayActivityData();
				}
			}
		}

		private void WhenMissionLineStateRes(s2c_get_mis_line_state_res msg)
		{
			if (null != this.__Hotfix0_WhenMissionLineStateRes)
			{
				this.__Hotfix0_WhenMissionLineStateRes(this, msg);
			}
			else
			{
				// Only the misline part of the message is passed on.
				GameDataManager.missionData.get_mis_line_state_res(msg.misline);
			}
		}

		/// <summary>
		/// Applies team settings in which each field is optional and wrapped. A null field leaves
		/// the current setting unchanged, so the server can send partial updates. The team data
		/// rebuild and the title refresh run even when every field is null.
		/// </summary>
		private void WhenRecTeamSetting(s2c_team_setting msg)
		{
			if (null != this.__Hotfix0_WhenRecTeamSetting)
			{
				this.__Hotfix0_WhenRecTeamSetting(this, msg);
			}
			else
			{
				if (msg.dir_join != null)
					GameDataManager.teamData.CheckBoxInvStatus = msg.dir_join._bool;
				if (msg.memb_inv != null)
					GameDataManager.teamData.memb_inv = msg.memb_inv._bool;
				if (msg.ltpid != null)
				{
					// The ltpid is stored in the team data and also pushed to the team panel,
					// which keeps both in step.
					GameDataManager.teamData.team_ltpid = msg.ltpid._int;
					GUIManager.Teampanel.SetNowServCopyltpid(msg.ltpid._int);
				}
				GameDataManager.teamData.SetTeamTeamData();
				GUIManager.Teampanel.setTitleMsg();
			}
		}

		/// <summary>
		/// Dispatches create-team responses by tp. Only tp 1 means this player created a team. The
		/// other listed values hand the whole message to a specific team data method or show a
		/// fixed tip. A tp with no branch, such as 2 or 9, does nothing.
		/// </summary>
		private void WhenRecCreateTeamRes(s2c_create_team_res msg)
		{
			if (null != this.__Hotfix0_WhenRecCreateTeamRes)
			{
				this.__Hotfix0_WhenRecCreateTeamRes(this, msg);
			}
			else
			{
				if (msg.tp == 1)
				{
					GameDataManager.teamData.on_create_team(msg.teamid);
					UIToolTipManager.Instance.ShowPopTipMessage(
						SystemManager.database.GetLanguagePark("newpanel", "creatTeam"),
						PopTipMsgType.SYSMSG_TYPE_FUNBAR3);
				}
				else if (msg.tp == 3)
				{
					// The three calls in tp 3, 4 and 5 each receive the full message, and each
					// reads its own fields from it.
					GameDataManager.teamData.refreshAskTeamCondition(msg);
				}
				else if (msg.tp == 4)
				{
					GameDataManager.teamData.refreshAskTeamBack(msg);
				}
				else if (msg.tp == 5)
				{
					GameDataManager.teamData.SetSvreCentPly(msg);
				}
				else if (msg.tp == 6)
				{
					GameDataManager.teamData.SetShowCentPly(msg);
				}
				else if (msg.tp == 7)
				{
					GameDataManager.teamData.SetSendTp7(msg);
				}
				else if (msg.tp == 8)
				{
					GameDataManager.teamData.SetSendTp8(msg);
				}
				else if (msg.tp == 10) //组队传送
				{
					GameDataManager.teamData.refreshChuansong(msg);
				}
				else if (msg.tp == 11) //组队传送
				{
					GameDataManager.teamData.refreshChuansongSid(msg);
				}
				else if (msg.tp == 12) //队长没有使用此技能
				{
					UIToolTipManager.Instance.ShowPopTipMessage(
						SystemManager.database.GetLanguagePark("teamerror", "1"),
						PopTipMsgType.SYSMSG_TYPE_FUNBAR3);
				}
			}
		}

		private void WhenRecJoinTeamReq(s2c_join_team_req msg)
		{
			if (null != this.__Hotfix0_WhenRecJoinTeamReq)
			{
				this.__Hotfix0_WhenRecJoinTeamReq(this, msg);
			}
			else { GameDataManager.teamData.add_req(msg); }
		}

		private void WhenRecCancelJoinTeamReq(s2c_cancel_join_team_req msg)
		{
			if (null != this.__Hotfix0_WhenRecCancelJoinTeamReq)
			{
				this.__Hotfix0_WhenRecCancelJoinTeamReq(this, msg);
			}
			else { GameDataManager.teamData.remove_req(msg.cid); }
		}

		/// <summary>
		/// Removes the refused join request, then tells non-leaders. The player's name is placed in
		/// front of the localized text, and the popup appears only when the local character is not
		/// the team leader.
		/// </summary>
		private void WhenRecRefuseJoinTeamReq(s2c_refuse_join_team_req msg)
		{
			if (null != this.__Hotfix0_WhenRecRefuseJoinTeamReq)
			{
				this.__Hotfix0_WhenRecRefuseJoinTeamReq(this, msg);
			}
			else
			{
				GameDataManager.teamData.remove_req(msg.cid);
				if (GameDataManager.teamData.team_leader != PlayerManager.characterInfo.cid)
				{
					UIToolTipManager.Instance.ShowPopTipMessage(
						msg.name + SystemManager.database.GetLanguagePark("Teaminterface", "team_5"),
						PopTipMsgType.SYSMSG_TYPE_RB1);
				}
			}
		}

		/// <summary>
		/// Removing the teammate passes the whole leave message to the team data.
		/// </summary>
		private void WhenRecLeaveTeam(s2c_leave_team msg)
		{
			if (null != this.__Hotfix0_WhenRecLeaveTeam)
			{
				this.__Hotfix0_WhenRecLeaveTeam(this, msg);
			}
			else { GameDataManager.teamData.remove_teammate(msg); }
		}

		private void WhenRecInviteJoinTeam(s2c_invite_join_team msg)
		{
			if (null != this.__Hotfix0_WhenRecInviteJoinTeam)
			{
				this.__Hotfix0_WhenRecInviteJoinTeam(this, msg);
			}
			else { GameDataManager.teamData.OnInviteAddTeam(msg); }
		}

		/// <summary>
		/// No default action is taken for this message or for the drop-item, roll and pick messages
		/// below unless a hotfix delegate is set.
		/// </summary>
		private void WhenRecCancelInviteJoinTeam(s2c_cancel_invite_join_team msg)
		{
			if (null != this.__Hotfix0_WhenRecCancelInviteJoinTeam)
			{
				this.__Hotfix0_WhenRecCancelInviteJoinTeam(this, msg);
			}
			else { }
		}

		private void WhenRecRefuseInviteJoinTeam(s2c_refuse_invite_join_team msg)
		{
			if (null != this.__Hotfix0_WhenRecRefuseInviteJoinTeam)
			{
				this.__Hotfix0_WhenRecRefuseInviteJoinTeam(this, msg);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(
					msg.name + SystemManager.database.GetLanguagePark("Teaminterface", "team_6"),
					PopTipMsgType.SYSMSG_TYPE_RB1);
			}
		}

		private void WhenRecPublishTeamRes(s2c_publish_team_res msg)
		{
			if (null != this.__Hotfix0_WhenRecPublishTeamRes)
			{
				this.__Hotfix0_WhenRecPublishTeamRes(this, msg);
			}
			else { GameDataManager.teamData.publish_team_res(msg); }
		}

		private void WhenRecDropTeamDpitm(s2c_drop_team_dpitm msg)
		{
			if (null != this.__Hotfix0_WhenRecDropTeamDpitm)
			{
				this.__Hotfix0_WhenRecDropTeamDpitm(this, msg);
			}
			else { }
		}

		private void WhenRecChangeTeamLeader(s2c_change_team_leader msg)
		{
			if (null != this.__Hotfix0_WhenRecChangeTeamLeader)
			{
				this.__Hotfix0_WhenRecChangeTeamLeader(this, msg);
			}
			else
			{
				// The leader is assigned before the callback runs, so ChangeleaderCallBack already
				// sees the new leader.
				GameDataManager.teamData.team_leader = msg.cid;
				GameDataManager.teamData.ChangeleaderCallBack();
			}
		}

		private void WhenRecGetPubedTeamRes(s2c_get_pubed_team_res msg)
		{
			if (null != this.__Hotfix0_WhenRecGetPubedTeamRes)
			{
				this.__Hotfix0_WhenRecGetPubedTeamRes(this, msg);
			}
			else { GameDataManager.teamData.pulished_team_res(msg); }
		}

		private void WhenRecTeamRollDpitm(s2c_team_roll_dpitm msg)
		{
			if (null != this.__Hotfix0_WhenRecTeamRollDpitm)
			{
				this.__Hotfix0_WhenRecTeamRollDpitm(this, msg);
			}
			else { }
		}

		/// <summary>
		/// Loads the full team state after joining. The scalar team fields come first, then the
		/// member and request lists. SetTeamTeamData runs only after all of them are in place. The
		/// main panel is then told whether tid is non-zero, and JoinTeam(true) is called even when
		/// tid is 0.
		/// </summary>
		private void WhenRecJoinTeamRes(s2c_join_team_res msg)
		{
			if (null != this.__Hotfix0_WhenRecJoinTeamRes)
			{
				this.__Hotfix0_WhenRecJoinTeamRes(this, msg);
			}
			else
			{
				GameDataManager.teamData.team_id = msg.tid;
				GameDataManager.teamData.team_leader = msg.leader_cid;
				GameDataManager.teamData.CheckBoxInvStatus = msg.dir_join;
				GameDataManager.teamData.memb_inv = msg.memb_inv;
				// ltpid is cast to int here because team_ltpid and the panel setter both take an
				// int.
				GameDataManager.teamData.team_ltpid = (int) msg.ltpid;
				// The team panel is null-checked here only, unlike the main GUI panel calls below.
				if (GUIManager.Teampanel != null)
					GUIManager.Teampanel.SetNowServCopyltpid((int) msg.ltpid);
				
				GameDataManager.teamData.set_teammates(msg.plys);
				GameDataManager.teamData.set_reqs(msg.join_reqs);
				GameDataManager.teamData.SetTeamTeamData();
				GUIManager.MainGUIPanel.ChanegeAutoffSpriteWhenTidChanege(msg.tid != 0);
				GUIManager.MainGUIPanel.JoinTeam(true);
			}
		}

		private void WhenRecPlayerJoinTeam(s2c_player_join_team msg)
		{
			if (null != this.__Hotfix0_WhenRecPlayerJoinTeam)
			{
				this.__Hotfix0_WhenRecPlayerJoinTeam(this, msg);
			}
			else { GameDataManager.teamData.add_teammate(msg); }
		}

		private void WhenRecRoomOperateRes(s2c_room_operate_res msg)
		{
			if (null != this.__Hotfix0_WhenRecRoomOperateRes)
			{
				this.__Hotfix0_WhenRecRoomOperateRes(this, msg);
			}
			else { GameDataManager.teamData.OnRoomOperateRes(msg); }
		}

		private void WhenRecTeamChange(s2c_team_change msg)
		{
			if (null != this.__Hotfix0_WhenRecTeamChange)
			{
				this.__Hotfix0_WhenRecTeamChange(this, msg);
			}
			else { GameDataManager.teamData.OnTeamChange(msg); }
		}

		/// <summary>
		/// The online change uses the three-argument form, passing true together with the online
		/// flag. The attribute change below passes only the cid.
		/// </summary>
		private void WhenRecMemberOnlineChange(s2c_member_online_change msg)
		{
			if (null != this.__Hotfix0_WhenRecMemberOnlineChange)
			{
				this.__Hotfix0_WhenRecMemberOnlineChange(this, msg);
			}
			else { GameDataManager.teamData.modify_teammate_data(msg.cid, true, msg.online); }
		}

		private void WhenRecMemberAttChange(s2c_member_att_change msg)
		{
			if (null != this.__Hotfix0_WhenRecMemberAttChange)
			{
				this.__Hotfix0_WhenRecMemberAttChange(this, msg);
			}
			else
			{
				GameDataManager.teamData.modify_teammate_data(msg.cid);
				// After the teammate entry is marked changed, the remote player copy is refreshed
				// from the same message.
				GameDataManager.teamData.refresh_teammate_RemotePlayerData(msg);
			}
		}

		private void WhenRecTeamPickDpitm(s2c_team_pick_dpitm msg)
		{
			if (null != this.__Hotfix0_WhenRecTeamPickDpitm)
			{
				this.__Hotfix0_WhenRecTeamPickDpitm(this, msg);
			}
			else { }
		}

		private void WhenLvlSideInfo(s2c_lvl_side_info msg)
		{
			if (null != this.__Hotfix0_WhenLvlSideInfo)
			{
				this.__Hotfix0_WhenLvlSideInfo(this, msg);
			}
			else { GameDataManager.levelData.on_lvl_side_info(msg); }
		}

		/// <summary>
		///  分支包:
		///     10  飞升
		///     14  挂机设置
		///     17  改名
		///     19  物品栏
		///     26  宠物教育
		///     28  地图
		///     31  宠物
		///     32  背包加锁
		///     38  关卡扫荡
		///     39  金装交易回调
		///     40  开始历练回调
		///     41  放弃扫荡
		///     43  大富翁
		///     44  购买历练次数
		///     45  改变护盾
		///     48  下棋
		///     57  答题
		///     64	爵位活动
		///     72	反馈按钮的有效性
		/// </summary>
		private void WhenRecPlyMsg(s2c_ply_msg msg)
		{
			// Dispatches general player messages by tp, then by subtp where a case has subtypes. A
			// tp with no case reaches default and returns with no effect. For tp 28 and 29, any
			// subtp without its own branch falls through to a level data call. For tp 31, 33, 76,
			// 89 and 90, any subtp that is not listed is ignored.
			if (null != this.__Hotfix0_WhenRecPlyMsg)
			{
				this.__Hotfix0_WhenRecPlyMsg(this, msg);
			}
			else
			{
				switch (msg.tp)
				{
					case 10:
						GameDataManager.playerFunData.OnUpgradeNobRes(msg);
						break;
					case 13:
						GameDataManager.playerFunData.OnInvestBack(msg);
						break;
					case 14:
						GameDataManager.playerFunData.OfflineRobotSet(msg);
						break;
					case 17:
						// The new name is stored first, so every panel refreshed after this line
						// reads the updated name. The rename window is then closed and a
						// confirmation popup is shown.
						PlayerManager.characterInfo.UpdateName(msg);
						GUIManager.BagPanel.SetRoleName();
						GUIManager.BagPanel.SetRoleNameLable();
					       GUIManager.PadShop.playerName();
						GUIManager.SystemPanel.setCharacterName();
						GUIManager.VipPanel.setCharacterName();

						GUIManager.WuxunPanel.setCharacterName();
						GUIManager.headsDisplay.UpdateHeadDisplay(PlayerManager.Instance.PlayerController, false, 0);
						// The remote player manager may not exist, so the alliance refresh is
						// skipped when it is null.
						if(RemotePlayerManager.Instance != null)
						{
							RemotePlayerManager.Instance.UpdateAllPlayerAllianceType();
						}
						GUIManager.ChangeNamePanel.closeChangeName();
						GUIManager.ClanPanel.MyClanPage.setCharacterName();
						UIToolTipManager.Instance.ShowPopTipMessage(
						SystemManager.database.GetLanguagePark("changename","name01"),
						PopTipMsgType.SYSMSG_TYPE_RB1);
						break;
					case 19:
						GameDataManager.playerFunData.PkgsItemBack(msg);
						break;
					case 26:
						GameDataManager.educationData.RecEduData(msg);
						break;
					case 28:
						// Subtp 1 is matched so that it does nothing; without this branch it would
						// fall into the Synchrdata call at the end.
						if (msg.subtp == 1)
						{
						}
						else if (msg.subtp == 6)
						{
							GameDataManager.activityData.RecKillMonData(msg);
							GameDataManager.newActivityData.GetNewKfActiveInfo(msg);
						}
						else if (msg.subtp == 7)
						{
							GameDataManager.playerFunData.RefreshShopDataItemData(msg);
						}
						else if (msg.subtp == 8)
						{
							GameDataManager.missionData.refreshSvrMissTarData(msg);
						}
						else
						{
							GameDataManager.levelData.Synchrdata(msg);
						}
						break;
					case 29:
						// Subtp 6 is matched so that it does nothing, which keeps it out of
						// UpdateLvlInfo.
						if (msg.subtp == 6)
						{
						}
						else if (msg.subtp == 7)
						{
							// Trade errors at or below -9999999 are not shown. Otherwise the item
							// name comes from tpid and the format comes from the error code.
							// DebugTrace.Printf fills the format with the item name and
							// can_trade_cnt, in that order.
							if (msg.trade_error > -9999999)
							{
								string itemName = SystemManager.database.GetLanguagePark("itemname", msg.tpid.ToString());
								string format = SystemManager.database.GetLanguagePark("trade", msg.trade_error.ToString());
								string text = DebugTrace.Printf(format, new string[] { itemName, msg.can_trade_cnt.ToString() });
								UIToolTipManager.Instance.ShowPopTipMessage(text, PopTipMsgType.SYSMSG_TYPE_CENTER3);
							}
						}
						else if (msg.subtp == 8)
						{
							GameDataManager.playerFunData.UpdateDailyData(msg);
						}
						else if (msg.subtp == 9)
						{
							GameDataManager.playerFunData.UpdataMarryTrans(msg);
						}
						else
						{
							GameDataManager.levelData.UpdateLvlInfo(msg);
						}
						break;
					case 30:
						GameDataManager.levelData.UpdateLvlmisInfo(msg);
						break;
					case 31:
						if (msg.subtp == 1)
						{
							PlayerManager.characterInfo.UpdatePetValues(msg);
							GUIManager.padXunshou.UpdatePetInfo();
							GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1", "jm_ls_1");
						}
						break;
					case 32:
						GameDataManager.playerFunData.SetPkgLockData(msg);
						break;
					case 33:
						// Subtp 1 does nothing, and subtp values other than 2, 3 and 6 are
						// ignored.
						if (msg.subtp == 1)
						{
						}
						else if (msg.subtp == 2)
						{
							GameDataManager.playerFunData.SetBossKiller(msg.k_boss);
						}
						else if (msg.subtp == 3)
						{
							GameDataManager.tradeData.SetTradeLimitInfo(msg);
						}
						else if (msg.subtp == 6)
						{
							GameDataManager.missionData.OnArenaDayInfo(msg);
						}
						break;
					case 34:
						GameDataManager.playerFunData.SetCrossCollision(msg);
						break;
					case 38:
						GameDataManager.levelData.RecSweepSingleLvl(msg);
						break;
					case 39:
						// The limit price and tpid are packed as alternating key and value entries
						// for setAveData.
						GUIManager.PlayerShopPanel.setAveData(APP.createGroup(new object[] { "limit_price", msg.limit_price, "tpid", msg.tpid }));
						break;
					case 40:
						GameDataManager.olAwardData.set_undo_data(msg);
						break;
					case 41:
						GameDataManager.olAwardData.mode_undo_data(msg);
						break;
					case 43:
						GameDataManager.playerFunData.S2CRichmanDataBack(msg);
						break;
					case 44:
						GameDataManager.levelData.RecBuyLevelTm(msg);
						break;
					case 45:
						// Only one shield is updated per message, and pro_shield wins when both
						// are present. OnShieldRes runs even when neither shield field is set.
						if (msg.pro_shield != null)
						{
							PlayerManager.characterInfo.pro_shield = msg.pro_shield;
						}
						else if (msg.iron_shield != null)
						{
							PlayerManager.characterInfo.iron_shield = msg.iron_shield;
						}
						GameDataManager.sheildData.OnShieldRes();
						break;
					case 47:
						GUIManager.MainGUIPanel.bossHurtRank.InitContent(msg);
						break;
					case 48:
						GameDataManager.playerFunData.S2CchessGameMsgRetrun(msg);
						break;
					case 57:
						GameDataManager.playerFunData.AnswerGameReturn(msg);
						break;
					case 58:
						GameDataManager.clanData.SetInviteAddData(msg);
						break;
					case 59:
						GameDataManager.clanData.adoptedInvite_add_clan(msg.cid);
						break;
					case 63:
						GameDataManager.lguiNewKfActivityData.SetDoubleLevel(msg);
						break;
					case 64:
						GameDataManager.playerFunData.SetBrokenNobility(msg);
						break;
					case 72:
						GameDataManager.playerFunData.S2CFeedBackInfo(msg);
						break;
					case 76:
						// Each subtp branch breaks on its own; any other subtp reaches the final
						// break with no effect.
						if (msg.subtp == 1)
						{
							GameDataManager.singleboss.bossdata_list(msg.selfboss);
							break;
						}
					    if (msg.subtp == 2)
					    {
					        GameDataManager.singleboss.bossdata_bymid(msg.selfboss_data);
					        break;
					    }
						break;
					case 78:
						GameDataManager.playerFunData.SaveAppActDate(msg);
						break;
					case 79:
						GameDataManager.playerFunData.RefreshSevenTargetData(msg);
						break;

					case 105:
					{
						PlayerManager.characterInfo.SetMarryTree(msg);
						break;
					}
					case 108:
						GUIManager.PadShop.SetFirstRechargeData(msg.first_recharge_infos);
						break;
					case 109:
						GUIManager.PadShop.SetGiftPackageLimitData(msg.yb_change_items);
						break;
					case 110:
						GUIManager.CbActPanel.setWishSvrData(msg.ceremony_gift);
						break;
					case 89:
					{
						if (msg.subtp == 1)
						{
							GUIManager.ChargeBackPanel.UpdataConf(msg.recharge_info);
						}
						else if (msg.subtp == 2)
						{
							// Award info for subtp 2 is applied only while the charge-back panel
							// is showing, so updates sent while it is closed are dropped.
							if (GUIManager.ChargeBackPanel.IsShow())
							{
								GUIManager.ChargeBackPanel.UpdataGetAwdInfo(msg.id, msg.flag, msg.begin, msg.end);
							}
						}
						else if (msg.subtp == 3)
						{
							GUIManager.ChargeBackPanel.UpdataPlayerChargeInfos(msg.recharge_infos);
							GUIManager.ChargeBackPanel.UpdataPlayerContinuty(msg.recharge_continuity);
						}
						else if (msg.subtp == 5)
						{
							GUIManager.ChargeBackPanel.UpdataAwdContinuity(msg.id, msg.flag);
						}
						break;
					}

					case 90:
						if (msg.subtp == 1)
						{
                            GUIManager.FestivalPanel.SetDropBagItem(msg.php_awd);
						}
						else if (msg.subtp == 2)
						{
							GameDataManager.playerFunData.getNeedShowGift(msg.shopping_act);
						}
						else if (msg.subtp == 3)
						{
							GameDataManager.playerFunData.getNeedShowLandingActItem(msg.landing_act);
						}
						break;
					case 91:
						GameDataManager.playerFunData.RefreshMyWingData(msg);
						break;
					case 92:
						GameDataManager.playerFunData.RefreshMyMagicData(msg);
						break;
					case 93: //守护
						GameDataManager.playerFunData.RefreshMyGuardData(msg);
						break;
				    default:
				        // Nothing follows the switch, so returning here has the same effect as
				        // breaking.
				        return;
				}
			}
		}
	}
