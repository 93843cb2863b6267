/*
 * A popup with two modes selected by SureAction. With Show, SureAction is null, the text names the
 * map of the mission's talk NPC, and confirming sends the player to that NPC. With ShowTips,
 * confirming runs the supplied sure action, and an optional countdown runs it automatically when
 * time is up. Update drives the countdown. Close runs the cancel action when one is set, and both
 * exit paths restore the joystick when no pad is open.
 */
using UnityEngine;
using System;

public class UIToolmissonTip : MonoBehaviour {
    [SerializeField] 
    public UILabel Desc;
    [SerializeField]
    public UILabel timelabel;
    private uint curId;

    public UILabel titlelab;
    public UILabel btnlab;
    System.Action SureAction;
    System.Action cancelAction;
    /// <summary>
    /// A value of -1 or below zero means no countdown; a positive value is the number of seconds
    /// left.
    /// </summary>
    public float CountTime = -1;

    public void Show(uint id,bool isshow) {
        if (isshow)
        {
            Desc.alignment = NGUIText.Alignment.Automatic;
            curId = id;

            // 改变随机任务追踪内容文字
            string missionDescribe = SystemManager.database.GetLanguagePark("tranmission", "transmit");

            // Stays 0 when the mission has no goal or the goal has no talknpc, and 0 is then
            // passed to the map lookup.
            uint npcid = 0;
            cfg_var_base missionConfig = CfgDatabase.svrMissionConfig.get_mission_conf(id, PlayerManager.characterInfo.camp);
            if (missionConfig.ContainsKey("goal"))
            {
                cfg_var_base goalConfig = Mission.get_goal_conf(missionConfig);
                if (goalConfig.ContainsKey("talknpc"))
                {
                    npcid = (uint)goalConfig.GetInt("talknpc");
                }
            }
            uint mapID = LoadConfigManager.svrMapConfig.get_npc_map_id(npcid);
            string mapName = SystemManager.database.GetLanguagePark("mapName", mapID.ToString());

            // Inserts the map name into the localized description template.
            missionDescribe = DebugTrace.Printf(missionDescribe, mapName);

            Desc.text = missionDescribe;
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
        // Runs in both branches. Clearing SureAction puts OnCklickSure on the mission path and
        // stops Update from firing. cancelAction is left as it was.
        SureAction = null;
        CountTime = -1;
        timelabel.gameObject.SetActive(false);
    }
    /// <summary>
    /// 跳出窗口 共有逻辑  归组队 这使用
    /// </summary>
    public void ShowTips(string text, System.Action sure, System.Action cancel,float time)
    {
        titlelab.text = SystemManager.database.GetLanguagePark("missontippanel", "missontiplab0");
        btnlab.text = SystemManager.database.GetLanguagePark("missontippanel", "missontiplab1");
        Desc.text = text;
        Desc.alignment = NGUIText.Alignment.Center;
        // A countdown already running on a visible popup is kept. For example, with 4 s left, a
        // new call with time 10 leaves it at 4.
        if (CountTime <= 0 || !gameObject.activeSelf)
        {
            CountTime = time;
        }
        SureAction = sure;
        cancelAction = cancel;
        // With time of 0 or less and no countdown running, CountTime is not positive, so Update
        // calls sure on the next active frame.
        if(time > 0)
            timelabel.gameObject.SetActive(true);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// A null SureAction means the popup was opened by Show, so confirming walks to the mission
    /// NPC.
    /// </summary>
    public void OnCklickSure() {
        if (SureAction == null)
        {
            GameDataManager.missionData.go_toNpc(curId);
            gameObject.SetActive(false);
            if(PadBase.activePadBaseListClone==null || PadBase.activePadBaseListClone.Count == 0)
                if (WorldManager.Instance != null)
                    WorldManager.Instance.ShowJoyStick(true, true);
        }
        else
        {
            SureAction();
            SureAction = null;
            CountTime = -1;
            gameObject.SetActive(false);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    void Update()
    {
        if (CountTime > 0)
        {
            CountTime -= Time.deltaTime;
            // Shows whole seconds, truncated: 3.7 seconds left displays "3s".
            timelabel.text = ((int)CountTime).ToString() + "s";
        }else if(CountTime <= 0 && SureAction!=null)
        {
            SureAction();
            SureAction = null;
            CountTime = -1;
            timelabel.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
    }
    public void Close() {
        // The countdown state is reset only when a cancel action exists. cancelAction is cleared
        // after it runs, so it fires at most once.
        if (cancelAction != null)
        {
            cancelAction();
            cancelAction = null;
            CountTime = -1;
            timelabel.gameObject.SetActive(false);
            SureAction = null;
        }

        gameObject.SetActive(false);
        if (PadBase.activePadBaseListClone == null || PadBase.activePadBaseListClone.Count == 0)
            if (WorldManager.Instance != null)
                WorldManager.Instance.ShowJoyStick(true, true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
