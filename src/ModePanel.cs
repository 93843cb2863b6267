/*
 * Shows one ladder opponent card. SetValue takes a ChallengeData and Updata fills in name, combat
 * power, rank and a model. Monster entries spawn a model from monster config, while player entries
 * query player info through RemotePlayerManager. The query callback rebuilds equipment fields
 * through UpdateEqp and snapshots them into _NowData. It respawns the character model only when
 * cid, clothing, weapon or the edu flags differ from the previous snapshot. Clicking the model
 * invokes ActionOnClick with this panel, and the attack button enters the ladder script unless the
 * activity hall cooldown lock is set.
 */
using System;
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
using UnityEngine;
using XLua;
/// <summary>
/// 角色出招动作
/// </summary>
[Hotfix]
public class ModePanel : MonoBehaviour
{
    public GuiModelBag modeplayer;
    public GuiModelBag modestor;
    public UILabel lableName;
    public UILabel lableCom;
    public UILabel lableRank;
    public UIButton btnAtk;
    /// <summary>
    /// Holds the one-based rank set by SetRank. OnEnterLvl subtracts 1 to pass the zero-based rank
    /// on.
    /// </summary>
    private int rank = 0;
    public int id = 0;
    private ChallengeData data;
    //是否创建 怪物模型
    private bool isCreatModeMon = false;

    /// <summary>
    /// Snapshot of one player info response's appearance, which judgeCreatMode compares. BaoBao_id
    /// is recorded but is not part of that comparison.
    /// </summary>
    private class bufferData
    {
        public uint cid;
        public int clothing;
        public int weapon_right_;
        public bool isEduCloth;
        public bool isEduWeapon;
        public int BaoBao_id;
    }
    private bufferData _OldData;
    private bufferData _NowData;
    /// <summary>
    /// These working fields are reset and refilled by UpdateEqp, then copied into _NowData.
    /// </summary>
    bool isEduCloth = false;
    bool isEduWeapon = false;
    int weapon_right_ = 0;
    int clothing = 0;
    int BaoBao_id = 0;

    /// <summary>
    /// Invoked when the model is clicked. When it is null, only the click sound plays.
    /// </summary>
    public Action<ModePanel> ActionOnClick = null;


    //----------------------------------------
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(modeplayer.gameObject).onClick = OnClickItem;
        UIEventListener.Get(btnAtk.gameObject).onClick = OnEnterLvl;
        // The button's first child is expected to carry its UILabel.
        UILabel btnlable = btnAtk.transform.GetChild(0).GetComponent<UILabel>();
        btnlable.text= SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab15");
    }

    private void OnEnable()
    {
        // Clears any gray state each time the panel is enabled.
        SetModeGray(false);
    }

    public void SetModeGray(bool isGray)
    {
        modeplayer.SetModeGray(isGray);
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetValue(ChallengeData data)
    {
        if (data == null)
        {
            return;
        }
      
        this.data = data;
        // This flag gates SetModelMon, which clears it after spawning, so a monster model spawns
        // at most once per SetValue.
        this.isCreatModeMon = data.ismon;
        this.id = (int)data.id;
        Updata();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void Updata()
    {
        if (data == null) { return ; }
        if (data.ismon)
        {
            // Monster names are looked up by id under the monName group.
            this.SetName(SystemManager.database.GetLanguagePark("monName", data.id.ToString()));
            this.SetModelMon();
            this.SetCom(data.combpt);
        }
        else
        {
            this.SetName(data.name);
            this.SetCom(data.combpt);
            this.SetModel();
        }
        // data.rank is zero-based, so 4 displays as 5.
        this.SetRank((int)data.rank + 1);
    }

    public int getRank()
    {
        return rank;
    }
    /// <summary>
    /// 设置名字
    /// </summary>
    /// <param name="name"></param>
    public void SetName(string name)
    {
        // A null or empty name leaves the previous label text in place.
        if (!string.IsNullOrEmpty(name))
        {
            this.lableName.text = name;
        }
    }
    /// <summary>
    /// 设置战斗力
    /// </summary>
    /// <param name="name"></param>
    public void SetCom(int name)
    { 
        // A value of zero or less leaves the label unchanged.
        if (name > 0)
        {
            this.lableCom.text = UIUtility.transToArtword(name.ToString(), "[h{0}]");
        }        
    }
    /// <summary>
    /// 设置排名
    /// </summary>
    /// <param name="name"></param>
    public void SetRank(int name)
    {
        this.rank = name;
        this.lableRank.text = UIUtility.transToArtword(name.ToString(), "[p{0}]");
    }
  
 
    /// <summary>
    /// 设置模型
    /// </summary>
    public void SetModel()
    {
        // Model creation happens in onGetPlyModeChallengeInfoRes, which receives the queried cid
        // and the response.
        RemotePlayerManager.Instance.GetPlayerInfoByCid(this.data.id,onGetPlyModeChallengeInfoRes, 1);
    }

    //判断是否需要创建新的模型
    bool judgeCreatMode()
    {
       // On the first response there is no previous snapshot, so a model is always spawned.
       if( _OldData == null)
        {
            return true;
        }
       if(_NowData.cid!= _OldData.cid
            || _NowData.clothing != _OldData.clothing
            || _NowData.weapon_right_ != _OldData.weapon_right_
            || _NowData.isEduCloth != _OldData.isEduCloth
            || _NowData.isEduWeapon != _OldData.isEduWeapon)
        {
            return true;
        }
       return false;
    }
    void onGetPlyModeChallengeInfoRes(uint cid, s2c_query_ply_info_res data)
    {
        // The current snapshot becomes the old one before UpdateEqp overwrites the working fields.
        _OldData = _NowData;
        UpdateEqp(data);
        _NowData = new bufferData();
        _NowData.cid = cid;
        _NowData.clothing = clothing;
        _NowData.weapon_right_ = weapon_right_;
        _NowData.isEduCloth = isEduCloth;
        _NowData.isEduWeapon = isEduWeapon;
        _NowData.BaoBao_id = BaoBao_id;
        // Values from the server response replace the combat power and name taken from
        // ChallengeData.
        SetCom((int)data.combpt);
        SetName(data.name);

        // The respawn is skipped when the same player's appearance is unchanged, which avoids
        // rebuilding an identical model.
        if (judgeCreatMode())
        {
            ///创建模型
            uint equip_tpid = 0;
            bool isWeaponEdu = false;
            uint item_tpid = 0;
            bool isClothEdu = false;
            if (data.edu_equip != null)  //衣服控件
            {
                if (data.edu_equip.is_active)  //创建衣服
                {
                    // Only an active edu item supplies a template id from config by id and line.
                    // Otherwise the id stays 0 and the edu flag stays false.
                    item_tpid = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_equip.id, data.edu_equip.line);
                    isClothEdu = true;
                }
            }

            if (data.edu_weapon != null) //武器空间
            {
                if (data.edu_weapon.is_active) //创建武器
                {
                    equip_tpid = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_weapon.id, data.edu_weapon.line);
                    isWeaponEdu = true;
                }
            }

            // Cloth and weapon template ids are passed as 0 when the matching edu item is inactive
            // or missing.
            modeplayer.SpawnGuiCharModel(modeplayer.transform, (int)data.carr, (int)data.sex, (int)item_tpid, (int)equip_tpid, 110, isClothEdu, isWeaponEdu, null, 150);
            //武勋动画
            if (data.noblv > 0)
            {
                // The effect is added only when noblv is positive.
                modeplayer.AddWuxunEffectToModel((int)data.noblv, (int)data.camp);
            }
        }

        // The ContainsKey check guards the removal of this cid from backActlist once the response
        // is handled.
        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
        {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }
    }

    public void UpdateEqp(s2c_query_ply_info_res msg)
    {
        //清理上一次的数据
        isEduWeapon = false;
        // The fields are reset so values from the previous response do not carry over when a slot
        // is missing now.
        weapon_right_ = 0;
        isEduCloth = false;
        clothing = 0;
        BaoBao_id = 0;

        if (msg.equip != null)
        {
            for (int i = 0; i < msg.equip.Count; i++)
            {
                var equipinfo = msg.equip[i];
                // The slot comes from config by tpid. A later entry for the same slot overwrites
                // an earlier one.
                int equipPos = CfgDatabase.svrItemConfig.getEqpPosByTpid(equipinfo.tpid);
                if (equipPos == (int)Ewhere.bt_ep_cl_wap_right)
                {
                    weapon_right_ = (int)equipinfo.tpid;
                }
                else if (equipPos == (int)Ewhere.bt_ep_cl_cloth)
                {
                    clothing = (int)equipinfo.tpid;
                }
                else if (equipPos == (int)Ewhere.bt_ep_pet) //宝宝
                {
                    BaoBao_id = (int)equipinfo.tpid;
                }
            }
        }
        // An active edu cloth with config entries overrides the regular clothing with the first
        // entry's id. Weapons follow the same rule below.
        if (msg.edu_equip != null)
        {
            if (msg.edu_equip.is_active)//主控
            {
                var avaCfg = BaseController.GetEduAvaConfig(msg.edu_equip.id, msg.edu_equip.line);
                if (avaCfg != null && avaCfg.Count > 0)
                {
                    clothing = avaCfg[0].id;
                    isEduCloth = true;
                }
            }
        }
        if (msg.edu_weapon != null)
        {
            if (msg.edu_weapon.is_active)//武器
            {
                var avaCfg = BaseController.GetEduAvaConfig(msg.edu_weapon.id, msg.edu_weapon.line);
                if (avaCfg != null && avaCfg.Count > 0)
                {
                    weapon_right_ = avaCfg[0].id;
                    isEduWeapon = true;
                }
            }
        }             
    }

    /// <summary>
    /// 按钮 是否显示
    /// </summary>
    /// <param name="atk"></param>
    public void SetShowAtk(bool atk)
    {
        this.btnAtk.gameObject.SetActive(atk);
    }

    /// <summary>
    /// 添加模型
    /// </summary>
    public void SetModelMon()
    {
        // The flag is cleared only after a successful spawn, so a missing monster or model id is
        // tried again on the next Updata.
        if (this.isCreatModeMon)
        {
            Monster mo = SystemManager.database.GetMonster((int)this.data.id);
          
            if (mo != null && mo.modelId > 0 && modeplayer!=null)
            {
                modeplayer.SpawnNuiModel(modeplayer.transform,mo.modelId, 110,0);
                this.isCreatModeMon = false;
            }

        }
    
    }
    /// <summary>
    /// 开始挑战
    /// </summary>
    public void OnEnterLvl(GameObject go)
    {
        // While the cooldown lock is set, a tooltip is shown instead of entering the level.
        if (!GUIManager.ActivityHallPanel.cd_lock)
        {
            cfg_client_general_challenge_lvl_level cfglvl = CfgDatabase.clientGeneralConfig.GetChallengelvl();
            if (cfglvl == null)
            {
                return;
            }
            uint level_tpid = CfgDatabase.svrLevelConfig.GetChallengelvl((uint)cfglvl.ltpid);
            // Converts the displayed one-based rank back to zero-based.
            GUIManager.ScriptEnter.EnterScript_Ladder(level_tpid, 0, 1, getRank() - 1);
            GUIManager.ActivityHallPanel._isChallenged = true;  //通知 无CD 立即显示个人排名面板
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-2800"), PopTipMsgType.SYSMSG_TYPE_RB1);
        }
    }
    /// <summary>
    /// 单击模型 显示玩家头像
    /// </summary>
    private void OnClickItem(GameObject go)
    {
        // The same sound plays in both branches; only the callback depends on ActionOnClick.
        if (ActionOnClick != null)
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            ActionOnClick(this);
        }
        else
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }
}
