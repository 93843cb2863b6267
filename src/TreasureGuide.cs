/*
 * Drives the guide panel of a treasure-collecting level. _setModeC resets the reward totals, shows
 * the level title and the collected/maximum count, asks the server for collectible status, and
 * schedules the left container to slide. Update moves that container 40 units per frame between x
 * = -339 and x = 24 and calls _processForModeC, which at most once per second rebuilds the
 * collectible rows from _collect_mons. _collect_mons is built from client config and filled with
 * respawn times by UpdateMonsRespawnTm. Clicking a row either shows a tip when the player already
 * stands in that collectible's area or sends the player to a random point inside it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
public class TreasureGuide : MonoBehaviour
{

    public  UILabel countLabel;
    public bool istreasure = false;
    public UILabel expLabel;


    public UILabel goldLabel;

    public UILabel nobptLabel;
    
    public UILabel skexpLabel;
    
    public  UILabel timeLabel;
    
    public BoxItems[] Items;
    protected int _MaxCollect;
    protected bool _isListenerModC = false;
    protected UInt32 _gold;
    protected int _exp;
    protected int _skexp;
    protected int _nobpt;

    protected Variant _collect_mons = null;
    protected Variant _collect_mons_arr = null;


    public GameObject LeftContainer1;
    /// <summary>
    /// 1 slides the container right to x = 24, 2 slides it left to -339, and 0 means it is at rest.
    /// </summary>
    int leftState;
    //触发地方
    int before = 2;

    public UISprite btn_arrow;
    bool flag=false;
    public int count;

    public UILabel title;

    public UILabel[] alllabs;

    private float cacheTime;
    private int _num;

    private void Awake()
    {
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "treasureguidelabs"+i);
        }
    }
    //向左侧淡出
    public void OnClickLeftFadeOut()
    {
        // Exact float equality holds only when Update has clamped the container to -339, so a
        // press during a slide is ignored.
        if (LeftContainer1.transform.localPosition.x==-339)
        {
            leftState = 1;
        }
    }

    //向右侧淡入
    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x==24)
        {
            leftState = 2;
        }
    }
    //向左侧淡出的按钮绑定
    public void OnClickLeftFade()
    {
        // Toggles the container: when it rests at 24 it slides back left, otherwise it slides
        // right.
        if (before==1)
        {
            OnClickLeftFadeIn();
        }
        else
        {
            OnClickLeftFadeOut();
        }
    }
   
    public  void OnPlayerIn()
    {
        // The first timer toggles the container and the later one slides it back left, which only
        // takes effect if it is then resting at x = 24.
        APP.Instance.timer.doOnce(4000, OnClickLeftFade, true);
        APP.Instance.timer.doOnce(8000,OnClickLeftFadeIn, true);
        
    }
   
     void Update()
    {
        if (this.gameObject.activeInHierarchy)
        {

            if (leftState==1)
            {
              

                // From -339, nine steps reach 21 and the tenth reaches 61, so the slide takes ten
                // frames and is clamped to exactly 24 below.
                LeftContainer1.transform.localPosition += new Vector3(40, 0, 0);
                Vector3 pos = LeftContainer1.transform.localPosition;
                if (pos.x >= 24f)
                {
                    leftState = 0;
                    before = 1;
                    btn_arrow.spriteName = "隐藏";
                    LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);
                }
            }
            else if (leftState == 2)
            {


                // From 24, the tenth step reaches -376, which is clamped to exactly -339 so the
                // equality checks in the click handlers can match.
                LeftContainer1.transform.localPosition += new Vector3(-40, 0, 0);
                if (LeftContainer1.transform.localPosition.x <= -339f)
                {
                    leftState = 0;
                    before = 2;
                    btn_arrow.spriteName = "消息";
                    LeftContainer1.transform.localPosition = new Vector3(-339, 0, 0);
                }
            }

            _processForModeC();
        }
    }

    public void _setModeC()
    {
        this.expLabel.text = "0";
        this.goldLabel.text = "0";
        this.nobptLabel.text = "0";
        this.skexpLabel.text = "0";
        this._exp = 0;
        this._gold = 0;
        this._nobpt = 0;
        this._skexp = 0;



        GUIManager.CopyGuidePanel.Treasure.SetActive(true);
        Variant collectInfo =GameDataManager.levelData.GetLvlCollectCnt(GUIManager.CopyGuidePanel._curLvlData.ltpid);
        cfg_level_lvl cfg=CfgDatabase.svrLevelConfig.get_level_data(GUIManager.CopyGuidePanel._curLvlData.ltpid);
        // The config count takes priority. Only when it is zero or less does the current collected
        // count become the maximum. For example, config 5 with 2 collected shows "2/5".
        if (cfg.collect_cnt>0)
        {
            this._MaxCollect = cfg.collect_cnt;
        }
        else
        {
            this._MaxCollect = collectInfo["collect_cnt"]._int;
        }
        this.title.text =  SystemManager.database.GetLanguagePark("activity_view_xml","a_"+cfg.tpid );
        this.countLabel.text = ""+collectInfo["collect_cnt"]._int+"/"+ this._MaxCollect;
        this.count = collectInfo["collect_cnt"]._int;

        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 28, subtype 2 for the current level instance is the same request that
        // UpdateMonsRespawnTm sends again after merging respawn times.
        msg.tp = 28;
        msg.subtp = 2;
        msg.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;

        NetworkManager.ClientHandle.Send(msg);

        flag = true;
        OnPlayerIn();

    }

    public  void _updateGetEXP(int exp)
    {
        // Only positive amounts are added, but the label is rewritten every time, so passing 0
        // just redraws the current total.
        if (exp > 0)
        {
            this._exp += exp;
        }
        this.expLabel.text = this._exp.ToString();

    }

    public  void _updateGetGold(UInt32 gold)
    {
        if (gold > 0)
        {
            this._gold += gold;
        }
        this.goldLabel.text = this._gold.ToString();
    }

    public  void _updateGetSkexp(int skexp)
    {
        if (skexp > 0)
        {
            this._skexp += skexp;
        }
        this.skexpLabel.text = this._skexp.ToString();
    }

    public  void _updateGetNobpt(int nobpt)
    {
        if (nobpt > 0)
        {
            this._nobpt += nobpt;
        }
        this.nobptLabel.text = this._nobpt.ToString();
    }

    /// <summary>
    /// Returns false while the panel is hidden or before the guide panel has both its client config
    /// and its level data, so callers skip their UI updates.
    /// </summary>
    public bool _shouldRefreshUI()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return false;
        }
        if (GUIManager.CopyGuidePanel._curClientConf == null || GUIManager.CopyGuidePanel._curLvlData == null)
        {
            return false;
        }

        return true;
    }

    public  void _setCollectMon()
    {
        // The server time is divided by 1000 so it is on the same scale as the respawn_tm values
        // it is compared with below.
        long sevTm = NetSocket.Connection.cur_server_tm / 1000;

        if (_collect_mons._arr.Count == 0)
        {
            return;
        }

        string monName = string.Empty;
        var refreshMons = new List<int>();
        cfg_monster_mon mon_cfg = null;
        uint mapid = GUIManager.CopyGuidePanel._getCurMap();

        // _collect_mons_arr is only set here, so OnClickCollect does nothing until this method has
        // run at least once.
        this._collect_mons_arr = _collect_mons;
        for (int i = 0; i < this._collect_mons._arr.Count; i++)
        {
            // Rows are matched to collectibles by index, so Items must hold at least as many
            // entries as _collect_mons.
            Items[i].sprite.gameObject.SetActive(true);
            monName = SystemManager.database.GetLanguagePark("monName",(string)this._collect_mons._arr[i]["mid"]);
            Items[i].name.text = monName;
            // The sprite is chosen by comparing the localized name with the names of two specific
            // monster ids. Any other collectible gets the default box sprite.
            if(monName== SystemManager.database.GetLanguagePark("monName", "5703"))
            {
                Items[i].sprite.spriteName = "金箱";
            }
            else if (monName == SystemManager.database.GetLanguagePark("monName", "5712"))
            {
                Items[i].sprite.spriteName = "银箱";
            }
            else
            {
                Items[i].sprite.spriteName = "宝箱";
            }
            // The row label's GameObject is renamed to the monster id so that OnClickCollect can
            // read the id back from obj.name.
            Items[i].name.gameObject.name = (string)_collect_mons._arr[i]["mid"];
            mon_cfg = CfgDatabase.svrMonsterConfig.get_monster_data((UInt32)(_collect_mons._arr[i]["mid"]));
            string time_str =string.Empty ;
            // A respawn time still in the future shows a countdown in the red color tag. For
            // example, respawn 1060 against server time 1000 passes 60 to get_time. A missing or
            // past time shows the refresh text in green.
            if (_collect_mons._arr[i].ContainsKey("respawn_tm") && ((Int64)_collect_mons._arr[i]["respawn_tm"] > sevTm))
            {
                	UInt32 relTm = (UInt32)((Int64)_collect_mons._arr[i]["respawn_tm"] - sevTm);
                	time_str = UIUtility.get_time(relTm, true, true);
                Items[i].status.text ="[d61414]"+ time_str;
            }
            else
            {
                Items[i].status.text = "[40ba3d]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "refresh");
            }
        }
    }

    public  void UpdateMonsRespawnTm(List<monC> mons)
    {

        if (_collect_mons == null)
        {
            // Built lazily from the guide panel's client config on the first call, so respawn
            // times merged later persist on the same object.
            _collect_mons = cfg_root_base.ObjToVariant(GUIManager.CopyGuidePanel._curClientConf.collect_mons,string.Empty,false);
        }
        if (mons.Count != 0)
        {
            for (int i = 0; i < _collect_mons._arr.Count; i++)
            {
                
                for (int j = 0; j < mons.Count; j++)
                {
                    // Each entry takes the respawn time of the first matching server monster.
                    // Entries with no match keep whatever time they had before.
                    if (_collect_mons._arr[i]["mid"]._uint == mons[j].mon_id)
                    {
                        _collect_mons._arr[i]["respawn_tm"] = new Variant();
                        _collect_mons._arr[i]["respawn_tm"] =(Int64)mons[j].respawn_tm;
                        break;
                    }
                }
                
            }
        }

        NetSocket.Request.c2s_ply_msg msg = new NetSocket.Request.c2s_ply_msg();
        msg.tp = 28;
        msg.subtp = 2;
        msg.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;

        NetworkManager.ClientHandle.Send(msg);
       
       
    }

    protected  void _processForModeC()
    {
        
        if (_collect_mons == null || _collect_mons._arr.Count == 0)
        {
            return;
        }
        // Uses real time since startup to rebuild the rows at most once per second while the
        // status countdown runs every frame.
        if (Time.realtimeSinceStartup - this.cacheTime > 1.0f)
        {
            this.cacheTime = Time.realtimeSinceStartup;
            _setCollectMon();
        }
        long sevTm = NetSocket.Connection.cur_server_tm /1000;
        // The remaining-time label is updated only while the level end time is ahead of server
        // time. After that it keeps its last text.
        if(GUIManager.CopyGuidePanel._endTm>sevTm)
        {
            string time_str = UIUtility.get_time((UInt32)(GUIManager.CopyGuidePanel._endTm - sevTm), true, true);
            this.timeLabel.text = time_str;
        }
    }

    public  void OnCollectInlvl(Variant data)
    {
        if (!_shouldRefreshUI())
        {
            return;
        }
        // Collect-count updates for other level templates are ignored.
        if (GUIManager.CopyGuidePanel._curLvlData.ltpid == (UInt32)data["ltpid"])
        {

            this.countLabel.text = (string)data["collect_cnt"] + "/" + this._MaxCollect;
            this.count = data["collect_cnt"]._int;
        }
       

    }

    public void OnClickCollect(GameObject obj)
    {
        // The clicked object's name holds the monster id set in _setCollectMon.
        int mid = (obj.name).ToInt();
       
        if (_collect_mons_arr == null)
        {
            Debug.Log("_collect_mons_arr为空");
            return;
        }
        Variant collectMon =null;

        cfg_general_mapex cfg =CfgDatabase.svrGeneralConfig.getMapex(GUIManager.CopyGuidePanel._getCurMap());

        cfg_general_colarea area=null;
        UInt32 aid=0;
        for (int i = 0; i < _collect_mons_arr._arr.Count; i++)
        {
            if (_collect_mons_arr._arr[i]["mid"]._int == mid)
            {
                collectMon = _collect_mons_arr._arr[i];

                break;
            }
        }

            // The collect area is looked up by the same monster id in the current map's extra
            // config. The first match wins.
            for (int i =0; i <cfg.colarea.ValueList.Count ; i++)
            {
            if (cfg.colarea.ValueList[i].mid == mid)
            {
                area = cfg.colarea.ValueList[i];
                aid =(UInt32)cfg.colarea.ValueList[i].id;
                break;
            }
            }

        if(area==null)
        {
            Debug.Log("area为null");
            return;
        }

        // Area bounds are divided by 100 to compare against the player's world x and z. For
        // example, area x = 1000 and width = 500 covers world x 10 to 15.
        if (PlayController.Instance.GetReadyBc().CacheTrans.position.x >= area.x / 100f && PlayController.Instance.GetReadyBc().CacheTrans.position.x <= area.width / 100f + area.x / 100f && PlayController.Instance.GetReadyBc().CacheTrans.position.z >= area.y / 100f && PlayController.Instance.GetReadyBc().CacheTrans.position.z <= area.height / 100f + area.y / 100f)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel","ClickBox"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);



        }
        else
        {
            this._num = 0;
            UInt32 h = MapManager.Instance._mapInfo.param.tile_size;
            // Starts one tile inside the area's corner and adds a random fraction of the remaining
            // span in tiles. For example, width 640 with tile size 32 adds 0 to 19 tiles on x.
            // Both fractions come from r1.
            Point temppos = MapManager.Instance.getGPosByPPos(area.x + (int)h, area.y + (int)h);
            System.Random r1 = new System.Random();
            float tempx = r1.Next(0, 10000) / 10000f;
            System.Random r2 = new System.Random();
            float tempy = r1.Next(0, 10000) / 10000f;
            temppos.x += (int)((area.width - h + 1) * tempx / h);
            temppos.y += (int)((area.height - h + 1) * tempy / h);

            // Moves the player through the AI manager to the chosen grid point on the current map.
            Variant vargroup = APP.createGroup("mpid", GUIManager.CopyGuidePanel._getCurMap(), "x", temppos.x, "y", temppos.y);
            AIActCrossMapMove actMove = new AIActCrossMapMove(vargroup);
            PlayController.Instance.components.aiMgr.doAct(actMove);
            this.gobj = obj;
        }

    }

    GameObject gobj ;
    private void collectItem(UInt32 areaid)
    {
        c2s_collect_itm msg = new c2s_collect_itm();
        // Sends a collect request aimed at the instance id of the monster that MonsterManager
        // finds for the given id.
        msg.to_iid= MonsterManager.Instance.GetMonsterByMid(areaid).IID;
        NetworkManager.ClientHandle.Send(msg);
    }


    public  void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Leaving the level happens only when the dialog is confirmed. No action is passed for
        // cancelling.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitBoxLvl"), () =>
        {
            GameDataManager.levelData.OutLevel();
            
     }, null);

        
    }
}
/// <summary>
/// One UI row for a collectible, filled by _setCollectMon at the same index as its entry in
/// _collect_mons.
/// </summary>
[Serializable]
public class BoxItems
{
    public UILabel name;
    
    public UILabel status;

    public UISprite sprite;
    
}
