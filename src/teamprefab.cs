/*
 * Fills one member slot in the team panel. When SetData gets null, the slot shows an invite
 * button; otherwise it shows the member's name, level, captain mark, career and combat power and
 * asks for the member's full info. The reply reaches onGetPlyModeChallengeInfoRes, which uses
 * UpdateEqp to gather weapon, clothing and pet ids into fields and snapshots them in a bufferData.
 * The character and pet models are respawned only when that snapshot differs from the previous
 * one. Update runs the pet's idle-then-spin cycle. LateUpdate keeps model materials one render
 * queue below the "teamPrefabList" panel's draw call, and OnClick opens an action menu whose
 * entries depend on leadership.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using NetSocket.Request;

public class teamprefab : MonoBehaviour
{
    public UILabel name;
    public UILabel lvl;
    public UILabel carr;
    public GameObject captain;
    public GuiModelBag modelbag;
    public UILabel powerValue;
    /// <summary>
    /// Stays 0 until SetData gets a member; it is compared with the player's own cid to pick the
    /// name colour, the combat value and whether clicks are ignored.
    /// </summary>
    public uint cid = 0;
    private string Name;
    public Transform ModelParent;
    public GameObject addBtnGo;
    public GameObject msgGo;
    public UILabel state;
    private team_teammate _data;
    public bool online;

    public UILabel comlab;

    private bool isClick;   //是否可以打开邀请面板的标志

    public GuiModelBag BaobaoParent;

    private BagItem BB;
    private EquipInfo eqbb;

    //check if character need create again
    private bool isEduCloth = false;
    private bool isEduWeapon = false;
    /// <summary>
    /// Item template ids gathered by UpdateEqp, where 0 means the slot is empty.
    /// </summary>
    int weapon_right_=0;
    int clothing=0;
    int BaoBao_id=0;
    /// <summary>
    /// The previous and current equipment snapshots. A null _OldData means no reply has been
    /// handled yet, so the model is always spawned the first time.
    /// </summary>
    private bufferData _OldData;
    private bufferData _NowData;

    /// <summary>
    /// Set only by the pet spawn callback, so Update does nothing while no pet model exists.
    /// </summary>
    Animator PandaAni;
    public Transform AroundParent;
    bool _playAni;

    /// <summary>
    /// Used as a two-state flag, 0 for idle and 1 for spinning, and also written to the animator's
    /// speed parameter.
    /// </summary>
    float speed;
    /// <summary>
    /// Counted in frames by DoAction, so the pet idles for 1500 frames between spins.
    /// </summary>
    int _waittime;
    public teamprefab()
    {
        _playAni = true;
        _waittime = 1500;
    }
    void Awake()
    {
        UIEventListener.Get(addBtnGo.gameObject).onClick = OnClickAddPl;
        comlab.text = SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab3");

        // BaoBao_id is still 0 during Awake, so this call returns at once.
        OnClickBaobao();
        
    }

    /// <summary>
    /// Does nothing while the member has no pet item.
    /// </summary>
    public void OnClickBaobao()
    {
        if (BaoBao_id <= 0)
        {
            return;
        }
        // The tooltip item is built once and reused until BaoBao_id changes; its tpid follows
        // BaoBao_id.
        if (BB == null || eqbb.tpid != BaoBao_id)
        {
            BB = BagItem.Create(BagItemType.Equement);
            eqbb = new EquipInfo();
            eqbb.tpid = (uint)BaoBao_id;
            BB.Init(eqbb);
        }
        UIToolTipManager.Instance.ShowPad(true, BB, false);
    }
    void OnClickAddPl(GameObject go)
    {
        // isClick is set from outside through SetIsClick; when it is false, the button shows a
        // message instead of the invite panel.
        if (isClick)
        {
            UIToolTipManager.Instance.ShowInvitePanelTip();
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab4"),PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    public void SetIsClick(bool clk)
    {
        isClick = clk;
    }

    /// <summary>
    /// Types outside 0–2 leave the previous text unchanged.
    /// </summary>
    public void SetPlyState(int type)   //玩家状态
    {  
        if (type == 0)
        {
            state.text = SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab0");
        }
        else if (type == 1)
        {
            state.text = SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab1");
        }
        else if (type == 2)
        {
            state.text = SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab2");
        }
    }

    public void SetData(team_teammate data)
    {
        _data = data;
        // For an empty slot the method returns before touching cid, online or Name, so those keep
        // the previous member's values.
        if (data != null)
        {
            addBtnGo.SetActive(false);
            msgGo.SetActive(true);
        }
        else
        {
            addBtnGo.SetActive(true);
            msgGo.SetActive(false);
            return;
        }
        online = data.online;
        cid = data.cid;
        Name = data.name;
        _setName(data.name);
        _setLvl((int)data.level);
        _setCaption(data.cid);
        _setCarr(data.carr);
        _setModel(data);
        // The player's own slot shows the locally held combat points instead of the value in the
        // team data.
        if (cid == PlayerManager.characterInfo.cid)
        {
            _setPoweValue((uint)PlayerManager.characterInfo.combpt);
        }
        else
        {
            _setPoweValue(data.combat);
        }

    }

    void _setName(string txt)
    {
        if (name != null)
        {
            if(PlayerManager.characterInfo.cid == cid)
            {
                // NGUI colour markup marks the player's own name.
                name.text = "[00ff00]"+txt+"[-]";
            }
            else
            {
                name.text = txt;
            }
        }
    }

    void _setLvl(int txt)
    {
        if (lvl != null)
        {
            lvl.text = "LV."+txt;
        }
    }

    void _setCaption(uint _cid)
    {
        if (captain != null)
        {
            // The marker is shown only for the cid matching the team's current leader.
            if (GameDataManager.teamData.team_leader == _cid)
            {
                captain.SetActive(true);
            }
            else
            {
                captain.SetActive(false);
            }
        }
    }

    void _setCarr(uint _carr)
    {
        if (carr != null)
        {
            string carrtemp = string.Empty;
            // Career values other than 1–4 leave the label empty.
            switch (_carr)
            {
                case 1:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job1");
                    break;
                case 2:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job2");
                    break;
                case 3:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job3");
                    break;
                case 4:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job4");
                    break;
            }
            carr.text = carrtemp;
        }
    }

    void _setPoweValue(uint value)
    {
        if (powerValue != null)
        {
            powerValue.text = value.ToString();
        }
    }

    /// <summary>
    /// Every field is cleared first so a member without some slot doesn't inherit the previous
    /// member's item. When several items share a position, the later one wins.
    /// </summary>
    public void UpdateEqp(s2c_query_ply_info_res msg)
    {
        isEduWeapon=false;
        weapon_right_ = 0;
        isEduCloth=false;
        clothing = 0;

        BaoBao_id = 0;

        if (msg.equip != null)
        {
            for (int i = 0; i < msg.equip.Count; i++)
            {
                EquipInfo info = msg.equip[i];
                int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(info.tpid);
                if (pos == (int)Ewhere.bt_ep_cl_wap_right)
                {
                    this.weapon_right_ = (int)info.tpid;
                }
                if (pos == (int)Ewhere.bt_ep_cl_cloth)
                {
                    this.clothing = (int)info.tpid;
                }
                if (pos == (int)Ewhere.bt_ep_pet)
                {
                    BaoBao_id = (int)info.tpid;
                }
            }
        }

        // An active edu outfit overrides the regular cloth id with the first matching appearance
        // entry. The flag tells the model spawner which kind of id it receives; the weapon block
        // below works the same way.
        if (msg.edu_equip!=null&&msg.edu_equip.is_active)
        {
            List<cfg_client_general_ava> avalist = BaseController.GetEduAvaConfig(msg.edu_equip.id, msg.edu_equip.line);
            if (avalist != null && avalist.Count>0)
            {
                clothing = avalist[0].id;
                isEduCloth = true;
            }
        }
        if (msg.edu_weapon!=null&&msg.edu_weapon.is_active)
        {
            List<cfg_client_general_ava> avalist = BaseController.GetEduAvaConfig(msg.edu_weapon.id, msg.edu_weapon.line);
            if (avalist != null && avalist.Count>0)
            {
                weapon_right_ = avalist[0].id;
                isEduWeapon = true;
            }
        }
    }

    /// <summary>
    /// Returns true when any snapshot field differs, so both a different member and a changed item
    /// force a rebuild.
    /// </summary>
    bool judgeCreatMode()
    {
        if (_OldData == null)
        {
            return true;
        }
        if (_NowData.cid != _OldData.cid
            || _NowData.clothing != _OldData.clothing
            || _NowData.weapon_right_ != _OldData.weapon_right_
            || _NowData.isEduCloth != _OldData.isEduCloth
            || _NowData.isEduWeapon != _OldData.isEduWeapon
            || _NowData.BaoBao_id != _OldData.BaoBao_id
            )
        {
            
            return true;
        }
        else
        {
            return false;
        }
    }

  

    private void onGetPlyModeChallengeInfoRes(uint cid,s2c_query_ply_info_res data)
    {
        // The old snapshot must be taken before UpdateEqp overwrites the fields it is built from.
        _OldData = _NowData;
        UpdateEqp(data);

        _NowData = new bufferData();
        _NowData.cid = cid;
        _NowData.clothing = clothing;
        _NowData.weapon_right_ = weapon_right_;
        _NowData.isEduCloth = isEduCloth;
        _NowData.isEduWeapon = isEduWeapon;
        _NowData.BaoBao_id = BaoBao_id;
        // When the same member comes back with identical gear, the existing models stay and no
        // respawn happens.
        if (judgeCreatMode())
        {
            modelbag.SpawnGuiCharModel(ModelParent, (int)data.carr, (int)data.sex, 
                clothing, weapon_right_, 0, isEduCloth, isEduWeapon);

            //显示宝宝
            if (BaoBao_id != 0)
            {
                // The animator is the first child of the pet parent and is only available once the
                // spawn callback has run.
                BaobaoParent.SpawnNuiModel(BaobaoParent.transform, BaoBao_id, 0, 0, delegate()
                {
                    PandaAni = BaobaoParent.transform.GetChild(0).GetComponent<Animator>();
                });
              
            }
            else
            {
                NGUITools.DestroyChildren(BaobaoParent.transform);
            }

        }
        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
        {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }
    }

    void _setModel(team_teammate _data)
    {//modelbag模型显示
        // The request is asynchronous; the models are built later in onGetPlyModeChallengeInfoRes.
        RemotePlayerManager.Instance.GetPlayerInfoByCid(_data.cid, onGetPlyModeChallengeInfoRes, 1); 
       
    }
    void Update()
    {
        if (PandaAni != null)
        {
            // In the idle state the delay is scheduled only once, because _playAni goes false
            // until the delayed action sets speed to 1 and re-arms it.
            if (speed == 0)
            {
                if (PandaAni.isInitialized)
                {
                    PandaAni.SetFloat(Const.ParamHash_Speed, speed);
                }
                if (_playAni)
                {
                    DelayAction(_waittime, delegate()
                    {
                        speed = 1;
                        _playAni = true;
                    });
                    _playAni = false;
                }
            }
            if (speed == 1)
            {
                if (PandaAni.isInitialized)
                {
                    PandaAni.SetFloat(Const.ParamHash_Speed, speed);
                }
                // Turns 1.8 degrees per frame, so a full turn takes about 200 frames, ending the
                // spin near zero yaw.
                AroundParent.Rotate(new Vector3(0, -AroundParent.position.y,0),1.8f);
                // The yaw is mapped to -180–180 first, since eulerAngles reports values in 0–360.
                if (Mathf.DeltaAngle(0f, AroundParent.rotation.eulerAngles.y) < 0.02f)
                {
                    if (Mathf.DeltaAngle(0f, AroundParent.rotation.eulerAngles.y) > -0.02f)
                    {
                        speed = 0;
                        _playAni = true;
                    }
                }
               
            }
        }
    }


    /// <summary>
    /// Each step of DoAction waits one frame. A count of 0 or less runs the action immediately
    /// inside StartCoroutine.
    /// </summary>
    public void DelayAction(int framTimes, Action action)
    {
        StartCoroutine(DoAction(framTimes, action));
    }
    IEnumerator DoAction(int framTimes, Action action)
    {
        while (framTimes > 0)
        {
            yield return null;
            framTimes--;
        }
        action();
    }
    public void LateUpdate()
    {
        SetUpRenderQueue();

    }
    /// <summary>
    /// 实现模型层级
    /// </summary>
    private void SetUpRenderQueue()
    {
        UIDrawCall drawcall = null;

        if (ModelParent != null)
        {
            for (int i = 0; i < UIDrawCall.activeList.size; ++i)
            {
                if (UIDrawCall.activeList[i].panel.name == "teamPrefabList")
                {
                    drawcall = UIDrawCall.activeList[i];
                }
            }
        }
        if (drawcall != null)
        {
            int _getfinalQue = drawcall.finalRenderQueue;
            setFinalQueu(ModelParent, _getfinalQue - 1);
        }

    }

    /// <summary>
    /// Reading .materials and .material gives per-renderer material instances in Unity, so the
    /// queue change applies only to this slot's renderers.
    /// </summary>
    private void setFinalQueu(Transform trans, int _finalQuee)
    {
        SkinnedMeshRenderer[] smr = trans.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < smr.Length; ++i)
        {
            SkinnedMeshRenderer sm = smr[i];
            int matnumber = sm.materials.Length;
            for (int j = 0; j < matnumber; ++j)
            {
                sm.materials[j].renderQueue = _finalQuee;
            }
        }

        MeshRenderer[] mr = trans.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < mr.Length; ++i)
        {
            mr[i].material.renderQueue = _finalQuee;
        }

        ParticleRenderer[] pr = trans.GetComponentsInChildren<ParticleRenderer>();
        for (int i = 0; i < pr.Length; ++i)
        {
            pr[i].material.renderQueue = _finalQuee;
        }
        ParticleSystem[] ps = trans.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < ps.Length; i++)
        {
            ps[i].GetComponent<Renderer>().material.renderQueue = _finalQuee;
        }
    }
    public void OnClick()
    {
        // Clicks on the player's own slot or on an empty slot open no menu.
        if (cid == PlayerManager.characterInfo.cid || _data==null)
            return;

            System.Collections.Generic.List<UIToolTipManager.TipsEnum> tipenum = new System.Collections.Generic.List<UIToolTipManager.TipsEnum>();

            // Only the team leader also gets the kick and promote entries.
            if (PlayerManager.characterInfo.cid == GameDataManager.teamData.team_leader)
            {
                tipenum.Add(UIToolTipManager.TipsEnum.lookInfo);
                tipenum.Add(UIToolTipManager.TipsEnum.addFriend);
                tipenum.Add(UIToolTipManager.TipsEnum.kickTeam);
                tipenum.Add(UIToolTipManager.TipsEnum.privateChat);
                tipenum.Add(UIToolTipManager.TipsEnum.promoteToCap);
            }
            else
            {
                tipenum.Add(UIToolTipManager.TipsEnum.lookInfo);
                tipenum.Add(UIToolTipManager.TipsEnum.addFriend);
                tipenum.Add(UIToolTipManager.TipsEnum.privateChat);
            }

        // The last argument is a callback that shows the team panel again.
        UIToolTipManager.Instance.ShowCheckTip(tipenum, Name, cid, true, () => GUIManager.Teampanel.ShowPad(true));
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    private void check()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        PadBase.needCallBack = true;
        // setVlaue on the role info panel receives the requested member info.
        RemotePlayerManager.Instance.GetPlayerInfoByCid(cid, GUIManager.RoleInfoPanel.setVlaue, 1);
    }

    private void addfiend()
    {
        GameDataManager.buddyData.add_buddy(cid, 1);
        UIToolTipManager.Instance.SetToolTipsHide();
    }

    private void kickTeam()
    {
        GameDataManager.teamData.kick_team_member(cid);
        UIToolTipManager.Instance.SetToolTipsHide();
    }

    private void privateChat()
    {
        GUIManager.chattingroomPanel.ShowPad(true);
        // Pre-fills the chat input with a slash, the name and a space; for example, the name ab
        // gives "/ab ".
        GUIManager.chattingroomPanel.UIInputText.value = "/" + Name + " ";
        UIToolTipManager.Instance.SetToolTipsHide();
    }

    private void promoteToCap()
    {
        GameDataManager.teamData.change_team_leader(cid);
        UIToolTipManager.Instance.SetToolTipsHide();
    }
}
/// <summary>
/// Snapshot of the equipment fields that judgeCreatMode compares between two replies.
/// </summary>
public class bufferData
{
    public uint cid;
    public bool isEduCloth;
    public bool isEduWeapon;
    public int weapon_right_;
    public int clothing;
    public int BaoBao_id;
}
