/*
 * Handles server-to-client messages for buddies, VIP, skills, combat, movement, items, spawning,
 * level-up and map change. Each handler takes one decoded message, writes it into shared stores
 * (GameDataManager, PlayerManager), and passes per-entity events to PlayController,
 * RemotePlayerManager and MonsterManager. It then refreshes the affected panels or shows a pop
 * tip. Several handlers compare an iid with PlayerManager.characterInfo.iid to pick out messages
 * about the local player. In several handlers res == 1 is the success path, and any other res is
 * looked up as a "ServerErrorCode" text. The Refresh callback stored by SetFunRefresh is run once
 * by the next WhenPlayerShowInfo and then cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using Mogo.Util;

public partial class MsgManager : MonoBehaviour
{
	private void WhenAddBuddyRes(s2c_add_buddy_res msg)
	{
		// The buddy is stored before any tip is shown. Type 1 and type 3 each pick a "buddy" text
		// formatted with the buddy's name, and any other type is added without a tip.
		if(msg.res == 1){
			GameDataManager.buddyData.addBuddy(msg);
			if(msg.type == 1 ){
				UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("buddy","becomeFriend"),new string[]{msg.buddy.name}),PopTipMsgType.SYSMSG_TYPE_RB1 ,0,false);
			}else if(msg.type == 3){
				UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("buddy","becomeBadFriend"),new string[]{msg.buddy.name}),PopTipMsgType.SYSMSG_TYPE_RB1 ,0,false);
			}
		}else{
			// The numeric result is turned into a string key, so res 5 looks up "5" in the
			// "ServerErrorCode" table.
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode",msg.res.ToString()),PopTipMsgType.SYSMSG_TYPE_RB1 ,0,false);
		}
	}

	private void WhenRmvBuddyRes(s2c_rmv_buddy_res msg)
	{
		if(msg.res == 1){
			GameDataManager.buddyData.rmvBuddy(msg.cid,msg.type);
			// Type 1 selects the friend-removed text, and every other type selects the
			// enemy-removed text.
			string tipMsg = msg.type == 1 ? SystemManager.database.GetLanguagePark("friend","delete_fiend") : SystemManager.database.GetLanguagePark("friend","delete_enemy") ;
			UIToolTipManager.Instance.ShowPopTipMessage(tipMsg,PopTipMsgType.SYSMSG_TYPE_MIDMSG ,0,false);
		}else{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode",msg.res.ToString()),PopTipMsgType.SYSMSG_TYPE_RB1 ,0,false);
		}
	}

	private void WhenGetBuddyRes(s2c_get_buddy_res msg)
	{
		GameDataManager.buddyData.setBuddyList(msg);
	}

	private void WhenBecomeBuddy(s2c_become_buddy msg)
	{
		GameDataManager.buddyData.becomeBuddy(msg);
	}

	private void WhenGetBuddyOlRes(s2c_get_buddy_ol_res msg)
	{
		GameDataManager.buddyData.getOLBuddy(msg);
	}

	public void WhenGetVipRes(s2c_get_vip_res msg)
	{
		GameDataManager.vipInfoData.set_vipData(msg);
		// The death tip is only refreshed with the new VIP data while it is already visible.
		if(UIToolTipManager.Instance.ToolDeathTip.gameObject.activeSelf){
			UIToolTipManager.Instance.ToolDeathTip.ShowMsg(msg);
		}
	}

	private void WhenRecSkillInfo(s2c_get_skill_info_res msg)
	{
		GameDataManager.skillData.set_skill_list(msg);
	}

	private void WhenSkillLearn(s2c_skill_learn msg)
	{
		GameDataManager.skillData.learn_skill(msg);
		// Mission progress is re-evaluated after the skill store changes, so it sees the newly
		// learned skill.
		GameDataManager.missionData.skillMisChange();
	}

	private void WhenSkillUpRes(s2c_skillup_res msg)
	{
		GameDataManager.skillData.setUpSkill(msg);
		GameDataManager.missionData.skillMisChange();
		// The red point is rechecked last, after both the skill data and the missions have been
		// updated.
		GUIManager.SkillPanel.CheckRedPoint();
	}

	private void WhenSkexpUpRes(s2c_skexp_up_res msg)
	{
		// Results 1, 2 and 3 all charge costs through decCost. Result 1 also updates marry points
		// and the love tree, and result 2 passes on to the clan skill-up. Any other result shows
		// the "skilltips" text without charging anything.
		if(msg.res == 1){
			GameDataManager.skillData.decCost(msg);
			
			//更新爱情树信息
			if(msg.upmatept_cost>-9999999){
				GameDataManager.marryData.SetMarryPt(msg.upmatept_cost);
			}
			if(GUIManager.MarryPanel.LoveTreePage.activeSelf ){
				GUIManager.MarryPanel.lovetree.SetData();
				// Re-clicks the currently selected love skill so its detail view shows the new
				// data. It is guarded against a null or empty skill array, but curSkillsIdx is
				// used unchecked.
				if (GUIManager.MarryPanel.lovetree.showMarrySkill.gameObject.activeSelf && GUIManager.MarryPanel.lovetree.loveSkills != null && GUIManager.MarryPanel.lovetree.loveSkills.Length > 0) {
				    GUIManager.MarryPanel.lovetree.loveSkills[GUIManager.MarryPanel.lovetree.curSkillsIdx].OnClickSkill(null);
				}
			}
		}else if(msg.res == 2){
			GameDataManager.skillData.decCost(msg);
			
			PlayerManager.characterInfo.OnClanSKillUp(msg);
		}else if(msg.res == 3)
		{
			GameDataManager.skillData.decCost(msg);
		}else{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry_tree","skilltips"),PopTipMsgType.SYSMSG_TYPE_RB1 ,0,false);
		}
		// This runs for every result, including the failure tip path.
		GUIManager.SkillPanel.CheckRedPoint();
	}

	private void WhenObjectAttack(s2c_attack msg)
	{	
		// A plain attack carries no skill id or hp change, so 0 is passed for both. Both managers
		// receive the same call whoever frm_iid is.
		RemotePlayerManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, 0, 0);
		MonsterManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, 0, 0);
	}

	private void WhenObjectUnderAttack(s2c_single_skill_res msg)
	{
		MonsterManager.Instance.HandleSkillUnderAttck(msg);
		// Only hits aimed at the local player reach PlayController. Self-inflicted ones (frm_iid
		// == to_iid) skip the hit reaction, but their state is still applied.
		if (msg.to_iid == PlayerManager.characterInfo.iid) {
			if(msg.frm_iid != msg.to_iid){
				PlayController.Instance.HandleUnderAttack();
			}
			if(msg.states!=null){
				// The single state in the message is wrapped in a one-element list for AddStates.
				PlayController.Instance.AddStates(new List<msg_state_par>(){msg.states});
			}
		}
		RemotePlayerManager.Instance.HandleSkillUnderAttck(msg);
	}

	private void WhenObjectStop(s2c_stop msg)
	{
		if(msg.iid == PlayerManager.characterInfo.iid) {
			// Only the local player's position is corrected here. Monsters and remote players are
			// always handed the stop message.
			PlayController.Instance.CorrectPos(msg.iid, msg.x, msg.y, msg.face);
		}
		MonsterManager.Instance.HandleMonsterStopMove(msg);	
		RemotePlayerManager.Instance.HandleRemoteStopMove(msg);
	}

	private void WhenAttChange(s2c_attchange msg)
	{
		if(msg.iid == PlayerManager.characterInfo.iid) {
			// The local player's values are updated first, then the monster and remote-player hp
			// updates always run.
			PlayerManager.characterInfo.UpdateVaules(msg);
		}
		MonsterManager.Instance.UpdateHpValues(msg);
		RemotePlayerManager.Instance.UpdateHpValues(msg);	
	}

	private void WhenSelfAttChange(s2c_self_attchange msg)
	{
		if(msg.lvlshare!=null){
			GameDataManager.levelData.RefreshLvlShare(msg.lvlshare);
		}
		PlayerManager.characterInfo.UpdateVaules(msg);
		// After applying its own attribute change, the client requests the skill list from the
		// server again.
		c2s_get_skill_info query = new c2s_get_skill_info();
		NetworkManager.ClientHandle.Send(query);
	}

	private void WhenRecSkillRes(s2c_cast_skill_res msg)
	{
		// The skill result is dropped when no local PlayerController exists yet.
		if(PlayerManager.Instance.PlayerController != null){
			PlayerManager.Instance.PlayerController.components.skillmgr.HandleSkillRes(msg);
		}
	}

	private void WhenRecSkill(s2c_cast_target_skill msg)
	{
		// A targeted skill is passed with identical arguments to the local controller, the remote
		// players and the monsters.
		PlayController.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
		RemotePlayerManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
		MonsterManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
	}

	private void WhenRecSelfSkill(s2c_cast_self_skill msg)
	{
		// A self skill has no target, so 0 is passed for to_iid and the movement arguments are
		// omitted.
		PlayController.Instance.HandleCastSkill(msg.frm_iid, 0, msg.sid, msg.hp_c);
		RemotePlayerManager.Instance.HandleCastSkill(msg.frm_iid, 0, msg.sid, msg.hp_c);
		MonsterManager.Instance.HandleCastSkill(msg.frm_iid, 0, msg.sid, msg.hp_c);
	}

	private void WhenRecGroundSkill(s2c_cast_ground_skill msg)
	{
		// The hp change is cast to int here, which the other skill handlers don't do.
		PlayController.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, (int)msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
		RemotePlayerManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, (int)msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
		MonsterManager.Instance.HandleCastSkill(msg.frm_iid, msg.to_iid, msg.sid, (int)msg.hp_c, msg.jump, msg.fly, msg.telep, msg.x, msg.y);
	}





	private void WhenObjectMove(s2c_move msg)
	{
		// Each manager is null-checked, so movement arriving before a manager exists is ignored
		// for that manager.
		if (MonsterManager.Instance != null) {
			MonsterManager.Instance.HandleMonsterMove(msg);		
		}
		if (RemotePlayerManager.Instance != null) {
			RemotePlayerManager.Instance.HandleRemotePlayerMove(msg);
		}
	}

	private void WhenLineChange(s2c_line_change msg)
	{
	}

	private void WhenGainAchive(s2c_gain_achive msg)
	{
		GameDataManager.achivesData.OnAddAchive(msg);
	}

	private void WhenFcmNotify(s2c_fcm_notify msg)
	{
	}

	public void WhenPkStateChange(NetSocket.Request.s2c_pk_state_change msg){
		// States at or below -9999999 are ignored. A state equal to the current one shows the
		// "compose_lack_4" tip and returns before anything is stored.
		if (msg.pk_state > -9999999){
			if(msg.pk_state == PlayerManager.characterInfo.pk_state)
			{
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("compose","compose_lack_4"),  PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
      
			// The new state is stored as uint and then shown in the main GUI. Remote players'
			// alliance types are recomputed because they depend on it.
			GameDataManager.generalData.PKStateChange((uint)msg.pk_state);	
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("PKtips","kill00"),  PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
			GUIManager.MainGUIPanel.ChangePk(msg.pk_state);
			if (RemotePlayerManager.Instance != null) {
				RemotePlayerManager.Instance.UpdateAllPlayerAllianceType();
			}
		}
	}


	public void WhenEqpForgeRes(NetSocket.Request.s2c_eqp_forge_res msg)
	{
		PlayerManager.bagPacks.WhenEqpForgeRes(msg);
	}

	public void WhenEmbedStoneRes(s2c_embed_stone_res msg)
	{
		PlayerManager.bagPacks.WhenEmbedStoneRes(msg);
	}

	public void WhenRemoveStoneRes(s2c_remove_stone_res msg)
	{
		PlayerManager.bagPacks.WhenRemoveStoneRes(msg);
	}

	public void WhenJoinClanReqRes(s2c_join_clan_req_res msg){
	}

	private void WhenCampMsg(s2c_camp_msg msg){
		//1、玩家请求阵营信息后，返回阵营信息
		if(msg.tp == 1){
			// Only tp 1 is handled, and every other tp is ignored.
			GameDataManager.playerFunData.SetCampPlcnts(msg.camp_plcnts);
		}
	}

	private void WhenSellItemRes(s2c_sell_item_res msg)
	{
		PlayerManager.bagPacks.WhenSellItemRes(msg);
	}

	private void WhenGetItemsRes(s2c_get_items_res msg)
	{
		// Any nonzero prepo counts as true.
		PlayerManager.characterInfo.prepo = msg.prepo != 0;

		// sold selects the destination. 0 fills the bag and initialises the offline data, 1 does
		// nothing, 2 fills the repository, 3 fills temporary storage, and other values match no
		// case.
		switch(msg.sold)
		{
		case 0:
			PlayerManager.bagPacks.SetItems(msg);
			GameDataManager.playerFunData.FirstOpenOffineData();
			break;
		case 1:
			break;
		case 2:
			GameDataManager.itemData.repo_set_items(msg.info);
			break;
		case 3:
			GameDataManager.itemData.temp_set_items(msg.info);
			break;
		}
		// The delayed mission check runs for every sold value.
		GameDataManager.missionData.DelayCheckMis();
	}


	private void WhenSplitItemRes(s2c_split_item_res msg)
	{
		if(msg.res == 1){
			// The new stack is a clone of the source item given the server's new id and count. The
			// source stack is then set to msg.frm.cnt, so splitting 3 off a stack of 10 gives a
			// new item with cnt 3 and leaves the source at the server's 7.
			EquipInfo newItem = PlayerManager.bagPacks.BagItemPackIndexs[msg.frm.id].info.Clone();
			newItem.id = msg.to.id;
			newItem.cnt = msg.to.cnt;
			PlayerManager.bagPacks.AddBagItem(newItem);
			PlayerManager.bagPacks.pkg_mod_item_cnt(msg.frm.id,msg.frm.cnt,0);
			GUIManager.PlayerShopPanel.SaleNeedSaleItem(msg.frm.id);
			// When the trade window is open, the split-off stack is sent straight into the trade
			// and the split dialog is closed.
			if(GUIManager.TradPanel.trade.activeInHierarchy){
				GUIManager.TradPanel.RfreshToggleAndBag();
				GUIManager.TradPanel.sendSplitItemToTrade(msg.to.id);
				GUIManager.TradPanel.CloseSplitObj();
			}	
		}else{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode",msg.res.ToString()),  PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
		}
	}

	private void WhenUseItemsRes(s2c_use_uitem_res msg)
	{
		if(msg.res == 1){
			PlayerManager.bagPacks.WhenUseItemRes(msg);
		}else{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode",msg.res.ToString()),  PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
		}
	}

	private void WhenTryOnEquipmentRes(s2c_change_eqp_res msg)
	{	
		PlayerManager.bagPacks.WhenTryOnEquipmentRes(msg);
	}

	private void WhenOtherEqpChange(s2c_other_eqp_change msg)
	{
		if (RemotePlayerManager.Instance != null)
		{
			RemotePlayerManager.Instance.OnOtherEquipChange(msg);
		}
	}
	
	private void WhenDeleteItem(s2c_delete_item_res msg)
	{	
		if(msg.res == 1){
			// The bag UI entry is removed before the bag data. A failed delete gives no feedback.
			GUIManager.BagPanel.RemoveBagItem(msg.id);
			PlayerManager.bagPacks.RemoveDeletedItem(msg.id);
		}
	}

	private void WhenItemChange(s2c_item_change msg)
	{
		if(msg.pkgitmidx != null){
			PlayerManager.bagPacks.UpdateItems(msg);
		}
		// This check is independent of the one above, so any tp other than 3 also updates bag
		// items.
		if(msg.tp != 3){
			PlayerManager.bagPacks.UpdateItems(msg);
		}
		if(msg.repoitmidx != null){
			GameDataManager.itemData.SortWarehouseItems(msg);
		}
		
		//天命值变化
		if(msg.tmgx_pt > 0){
			PlayerManager.characterInfo.tmgx_pt((int)msg.tmgx_pt);
			GUIManager.pad_DestinyExchange.UpdataLotexpt();
		}

		// Signed deltas are applied by sign. Positive values are added, negative values are
		// negated and subtracted, and zero is ignored, so gold -50 calls sub_gold(50).
		if(msg.gold > 0){
			PlayerManager.characterInfo.add_gold( (uint)msg.gold);
		}else if(msg.gold < 0){
			PlayerManager.characterInfo.sub_gold( (uint)(msg.gold * -1));
		}

		if (msg.yb > 0){
			PlayerManager.characterInfo.add_yb((uint)msg.yb);
		}
		// When both yb and ybcharge are positive, the yb amount also counts toward
		// SevenRechargeYb. A negative yb is subtracted with the extra true argument.
		if (msg.yb > 0 && msg.ybcharge > 0){
			if (msg.yb > 0){
				GameDataManager.playerFunData.SevenRechargeYb += (uint)msg.yb;
			}
			
		}else if(msg.yb < 0){
			PlayerManager.characterInfo.sub_yb((uint)(msg.yb * -1), true);
		}

		if (msg.ybpt > 0){
			PlayerManager.characterInfo.add_ybpt((uint)msg.ybpt);
		}else if(msg.ybpt < 0){
			PlayerManager.characterInfo.sub_ybpt((uint)(msg.ybpt * -1));
		}

		// A ybcharge above -9999999 replaces the stored recharge total, and the shop reloads its
		// recharge info only while it is shown.
		if (msg.ybcharge > -9999999){
			PlayerManager.characterInfo.ybcharge = (uint)msg.ybcharge;
			if(GUIManager.PadShop.IsShow()){
				GUIManager.PadShop.GetRechargeInfo();
			}
		}
		if (msg.bndyb > 0){
			PlayerManager.characterInfo.add_bndyb((uint)msg.bndyb);
		}else if(msg.bndyb < 0){
			PlayerManager.characterInfo.sub_bndyb((uint)(msg.bndyb * -1));
		}

		// Added items go to temporary storage and the lottery tip only when tp is 3.
		if(msg.add != null && msg.add.Count > 0 && msg.tp == 3){
			GameDataManager.itemData.temp_add_items(msg.add);
			GUIManager.LotteryPanel.SetTipData(msg.add);
		}
		// Only flag 8 charges level time cost from this message.
		if (msg.flag > 0 && msg.flag == 8){
			GameDataManager.levelData.LvlTmCost(msg);
		}
		if(msg.modcnts != null){
			for (int i = 0; i < msg.modcnts.Count; i++) { 
				modcnts modcnt = msg.modcnts[i];
				// Per-item count changes go to the bag for tp 0, passing the flag, and to
				// temporary storage for tp 3. Other tp values leave counts unchanged.
				if (msg.tp == 0) {
					PlayerManager.bagPacks.pkg_mod_item_cnt(modcnt.id, modcnt.cnt,(int)msg.flag);
				} else if (msg.tp == 3) {
					GameDataManager.itemData.temp_mod_item_cnt(modcnt.id, modcnt.cnt);
				}
			}
		}

		if(msg.rmvids != null && msg.rmvids.Count > 0 && msg.tp == 3){
			GameDataManager.itemData.pkg_remove_wareitems(msg.rmvids);
		}
		
		if(msg.temprepoitmidx != null){
			GUIManager.LotteryPanel.ToolWareHouse.SortItem(msg);
		}
		
		// The bag and the activity red points are refreshed for every item change, whatever it
		// contained.
		GUIManager.BagPanel.SetBagItems();

		GUIManager.CbActPanel.ItemMergeRes();
		GUIManager.FestivalPanel.ItemMergeRes();
		GUIManager.MainGUIPanel.CheckSelfRedPoint();
	}

	public void SetFunRefresh(System.Action temp)
	{
		// The callback is kept until the next player-show message, which runs it once and clears
		// it.
		Refresh = temp;
	}

	private void WhenPlayerShowInfo(s2c_player_show_info msg)
	{
		RemotePlayerManager.Instance.AddRemotePlayer(msg);
		if(Refresh != null){
			// Refresh is cleared after the call, so each stored callback fires at most once.
			Refresh();
			Refresh = null;
		}
	}

	private void WhenPlayerEnter(s2c_player_enter_zone msg)
	{
		if(RemotePlayerManager.Instance != null){
			RemotePlayerManager.Instance.RemotePlayerEnter(msg);
		}
	}



	private void WhenReSpawnMonster(s2c_monster_spawn msg)
	{
		// A positive hp revives the monster through MonsterManager. A zero or lower hp is handed
		// to the world-boss data instead.
		if(msg.hp > 0){
			if (MonsterManager.Instance != null) {
				MonsterManager.Instance.WhenMonsterRelive(msg);
			}
		}else{
			GameDataManager.worldboss.on_monster_spawn(msg);
		}
	}

	private void WhenPlayerRespawn(s2c_player_respawn msg)
	{
		// The message fields are copied into a PlayerRespawnInfo so that the local controller and
		// the remote-player manager share one object.
		PlayerRespawnInfo respawninfo = new PlayerRespawnInfo();

		respawninfo.iid = msg.iid;
		respawninfo.hp = msg.hp;
		respawninfo.face = msg.face;
		respawninfo.mp = msg.mp;
		respawninfo.x = msg.x;
		respawninfo.y = msg.y;
		respawninfo.type = msg.type;
		respawninfo.shield = msg.shield;

		if(msg.iid == PlayerManager.characterInfo.iid) {
			// For the local player, the respawn is applied and then the death tip and other
			// tooltips are hidden.
			PlayController.Instance.WhenReSpawn(respawninfo);
			UIToolTipManager.Instance.ToolDeathTip.Show(false);
			UIToolTipManager.Instance.SetToolTipsHide();
		}

		// RemotePlayerRelive is called for every respawn, including the local player's.
		RemotePlayerManager.Instance.RemotePlayerRelive(respawninfo);
		// After our own respawn, auto-play resumes if the autoRespawn
		// setting is on.
		if (msg.iid == PlayerManager.characterInfo.iid && GameDataManager.systemData._autoData["autoRespawn"]._bool) {
			GUIManager.MainGUIPanel.OnClickAutoGame();
		}
	}

	private void WhenMonsterEnter(s2c_monster_enter_zone msg)
	{	
		if (MonsterManager.Instance != null) {
			MonsterManager.Instance.AddMonster(msg);
		}
	}

	private void WhenLvlUp(s2c_lvl_up msg)
	{
		if(msg.iid == PlayerManager.characterInfo.iid){
			PlayerManager.characterInfo.UpdateVaules(msg);
			GameDataManager.rmissionData.PlayerInfoChanged();
			//神魂等级到30级及之后每5级
			if (msg.level >= 30 && msg.level % 5 == 0) {
				GameDataManager.cardData.get_itmcards(null);
			}

			// A player with no camp who reaches level 3 is assigned camp 1 or 2 at random, because
			// the int overload of Random.Range excludes its maximum.
			if(PlayerManager.characterInfo.camp == 0 && PlayerManager.characterInfo.level == 3){
				uint camp = (uint)UnityEngine.Random.Range(1,3);
				GameDataManager.playerFunData.SetSelfCamp(camp, 0);
			}
			GUIManager.MainGUIPanel.JudgeOpenStrongerFunc();
			// Level info is sent after the GUI check, but SendLevelInfo has an empty body.
			SendLevelInfo();
		}
	}

	void SendLevelInfo()
	{
	}
	
	public void WhenModExp(s2c_mod_exp msg)
	{	
		PlayerManager.characterInfo.on_mod_exp(msg);
	}
	
	private void WhenSpriteLeave(s2c_sprite_leave_zone msg)
	{
		PlayerManager.Instance.SpriteLeave(msg);
	}

	private void WhenMapChange(s2c_ret_map_change msg)
	{
		LoggerHelper.Info(" s2c_ret_map_change to map id == " + msg.mapid + ", time: " + Time.realtimeSinceStartup, true);
		// Without a WorldManager the map change can't be applied, so the connection is closed and
		// the handler stops.
		if(WorldManager.Instance == null){
			NetworkManager.ClientHandle.Disconnect(false);
			return;
		}
		if(GUIManager.MainGUIPanel != null){
			GUIManager.MainGUIPanel.QuXiaoGenSui();
		}
		// A repeated change to map 782 while the copy-end panel shows the player dead, and already
		// on that map, is ignored.
		if(GUIManager.Instance != null && GUIManager.CopyEndPanel != null && GUIManager.CopyEndPanel.isdead && MapManager.Instance.currentId == msg.mapid && msg.mapid == 782){
			return;
		}
		//是否是第一次进入地图（创建角色后）
		if(msg.is_first > 0){
			// On the first entry after character creation the flag is set and the handler returns,
			// leaving _change_map_id untouched.
			SystemManager.instance.isFirst = true;
			return; 
		}else{
			SystemManager.instance.isFirst = false;
		}
		// The pending map change id is reset before either branch enters or leaves the map.
		MapManager.Instance._change_map_id = -1;

		// When LeaveTo returns false, the game is entered with this message and dialogs are
		// hidden. Otherwise map 782's resources are cleaned and SetToNext(false) is called. A null
		// GUIManager.Instance also takes the second branch.
		if(GUIManager.Instance != null && GUIManager.CopyEndPanel != null && !GUIManager.CopyEndPanel.LeaveTo()){
			SystemManager.instance.DoEnterGame(msg);
			if(UIToolTipManager.Instance != null){
				UIToolTipManager.Instance.ToolDialogTip.Show(false);
				UIToolTipManager.Instance.SetToolTipsHide();
			}
		}else{
			if(MapManager.Instance.currentId == 782)
			{
				MapManager.Instance.CleanMapResAndGc();
			}

			if(GUIManager.CopyEndPanel != null){
				GUIManager.CopyEndPanel.SetToNext(false);
			}
		}
		
	}
}
