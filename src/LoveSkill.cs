/*
 * Shows one skill slot in a love-tree panel. SetData reads the player's skill level and passes it
 * to _setDesc, which uses getinfoBylvl to build info for the current and next level from the skill
 * config. Those two objects are shared state: CheckCanUP reads them to decide whether the add
 * button shows, OnClickSkill passes them to the detail view, and OnClickUpdateSkill reads the next
 * level before sending an upgrade request. SetData must run before either click handler acts on
 * real data.
 */
using System;
using UnityEngine;
using XLua;

public class LoveSkill : MonoBehaviour
{
    public UISprite SkillSpite;
    public UISprite SkillGrey;
    public UILabel SkillLvl;
    public UISprite SkillAdd;
    private skillsInfo curdata;
    private int curSkid;
    /// <summary>
    /// Stays true until an icon name is found and loaded, so later SetData calls retry the icon
    /// load and reassign both click handlers.
    /// </summary>
    private bool _firstset;
    int index;


    private loveTreeSkillInfo curSkillinfo;
    private loveTreeSkillInfo nextSkillinfo;

    public LoveSkill()
    {
        _firstset = true;

        // Start as empty objects and stay that way if the skill has no config entry or its level
        // is past the last config entry.
        curSkillinfo = new loveTreeSkillInfo();
        nextSkillinfo = new loveTreeSkillInfo();
    }
    [DoNotGen]
    public void SetData(int skid, int idx)
    {
        index = idx;
        curSkid = skid;

        curdata = GameDataManager.skillData.Get_Skill_Data((uint)skid);

        if (_firstset)
        {
            string skillicon = CfgDatabase.svrSkillConfig.GetSkillIconName(skid);
            if (!string.IsNullOrEmpty(skillicon) && GUIManager.Instance != null)
            {
                GUIManager.Instance._LoadTexture(skillicon, SkillSpite);
                // Cleared only after a successful load, so a missing icon name or GUIManager
                // leaves setup to be repeated.
                _firstset = false;
            }

            UIEventListener.Get(SkillSpite.gameObject).onClick = OnClickSkill;
            UIEventListener.Get(SkillAdd.gameObject).onClick = OnClickUpdateSkill;
        }

        _setDesc(skid, curdata);
        if (curdata != null)
        {
            // A level of zero or less counts as unlearned: the icon is greyed, the add button is
            // hidden and the label reads LV.0.
            if (curdata.sklvl <= 0)
            {
                SetGrey(true);
                SkillAdd.gameObject.SetActive(false);
                _setSkilllvl("0");
            }
            else
            {
                SetGrey(false);
                _setSkilllvl(curdata.sklvl.ToString());
                SkillAdd.gameObject.SetActive(CheckCanUP());
            }
        }
        else
        {
            SetGrey(true);
            SkillAdd.gameObject.SetActive(false);
        }
    }

    [DoNotGen]
    private void _setDesc(int skid, skillsInfo info)
    {
        cfg_skill_skill cfg_skill = CfgDatabase.svrSkillConfig.get_skill_conf(skid);

        if (cfg_skill != null)
        {
            int lvl;

            if (info == null)
                lvl = 1;     
                 
            
            else

                lvl = (int)info.sklvl;
            
            
            // An unlearned skill shows level 1 as current and level 2 as next. For example, sklvl
            // 3 with five config levels gives current 3 and next 4.
            if(lvl==0)lvl = 1;

            if (cfg_skill.lv.Count > 0)
            {
                var _lv = cfg_skill.lv; 
                // If the level is past the config count, neither info is replaced and the values
                // from the previous call remain.
                if (_lv.Count >= lvl)
                {
                    curSkillinfo = getinfoBylvl(_lv, lvl);

                    int nextlvl = lvl + 1;
                    // At the top level, for example level 5 of 5, this returns null, so CheckCanUP
                    // returns false and OnClickUpdateSkill does nothing.
                    nextSkillinfo = getinfoBylvl(_lv, nextlvl);
                }
            }
        }
    }

    [DoNotGen]
    private bool CheckCanUP()
    {
        if (curSkillinfo != null && nextSkillinfo!=null)
        {
            bool hasitem = PlayerManager.bagPacks.GetItemCount(nextSkillinfo.needitemTpid) >= nextSkillinfo.needitemCnt;
            bool checklvl = PlayerManager.characterInfo.marry_tree_lvl >= nextSkillinfo.needMarry_tree_lvl;
            bool checkpt = GUIManager.MarryPanel.GetMarrypt() >= nextSkillinfo.needUpmatept;

            if (!hasitem || !checklvl || !checkpt)
                return false;
            else
                return true;
        }

        return false;


    }
    [DoNotGen]
    private loveTreeSkillInfo getinfoBylvl(cfg_skill_lv_dict lv, int sklvl)
    {
        // Returns null for any level beyond the number of config entries.
        if (lv.Count >= sklvl)
        {
            loveTreeSkillInfo info = new loveTreeSkillInfo();
            info.skid = curSkid;
            info.skillname = SystemManager.database.GetLanguagePark("skillName", curSkid.ToString());
            info.skilllvl = sklvl;

            // Each requirement is copied only when it is positive. Otherwise it stays 0, which the
            // >= checks in CheckCanUP always pass.
            if (lv[sklvl].marry_tree_lvl > 0)
            {
                int needlv = lv[sklvl].marry_tree_lvl;
                info.needMarry_tree_lvl = needlv;

            }

            if (lv[sklvl].upmatept>0)
            {
                int needmartpt = lv[sklvl].upmatept;
                info.needUpmatept = needmartpt;
            }
            
            if (lv[sklvl].upitm > 0 && lv[sklvl].upitmcnt > 0)
            {
                int needitemTpid = lv[sklvl].upitm;
                int needitemCnt = lv[sklvl].upitmcnt;
                info.needitemTpid = needitemTpid;
                info.needitemCnt = needitemCnt;
            }

            string desc = string.Empty;
            // Only the first attribute group is read. Its lines are joined with no separator,
            // while each mate-attribute line below starts on a new line.
            if (lv[sklvl].att.Count > 0)
            {
                var att = lv[sklvl].att[0];
                for (int i = 0; i < att.datas.Count; i++)
                {
                    string tp = att.datas[i].tpStr;
                    int val = att.datas[i].val;
                    string tempStr = "[693719]" + SystemManager.database.GetLanguagePark("marry_tree", "skill_1") + getAttTxt(tp, val);
                    desc += tempStr;
                }

            }

            if (lv[sklvl].mateatt.Count > 0)
            {
                var att = lv[sklvl].mateatt[0];
                for (int i = 0; i < att.datas.Count; i++)
                {
                    string tp = att.datas[i].tpStr;
                    int val = att.datas[i].val;
                    string tempStr = "[693719]" + SystemManager.database.GetLanguagePark("marry_tree", "skill_2") + getAttTxt(tp, val);
                    desc = desc +  "\n"+ tempStr;
                }

            }
            info.desc = desc;
            return info;
        }
        return null;
    }
    [DoNotGen]
    public string getAttTxt(string att, int value)
    {
        string assstr = string.Empty;

        string attrvalue = "[00ff00]+" + CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(att, value).ToString() + "[-]";
        string tempStr = "[693719]" + SystemManager.database.GetLanguagePark("marry_tree", att);
        // When the localized name contains a percent sign, its last character is dropped and a
        // percent sign is added after the number instead. For example, a name "Crit%" becomes
        // "Crit" followed by the green value and "%".
        if (tempStr.IndexOf("%") > -1)
        {
            tempStr = tempStr.Substring(0, tempStr.Length - 1);
            attrvalue = attrvalue + "%";
        }
        assstr = tempStr + attrvalue;
        return assstr;

    }
    [DoNotGen]
    private void _setSkilllvl(string txt)
    {
        if (SkillLvl != null)
        {
            SkillLvl.text = "LV." + txt;
        }
    }
    [DoNotGen]
    public void SetGrey(bool flag)
    {
        if (flag)
        {
            SkillSpite.SetGray(true);
        }
        else
        {
            SkillSpite.SetGray(false);
        }
    }

    [DoNotGen]
    public void OnClickSkill(GameObject go)
    {
        GUIManager.MarryPanel.lovetree.curSkillsIdx = index;

        // The slot index is stored before the detail view is filled, so the panel knows which slot
        // is selected.
        GUIManager.MarryPanel.lovetree.showMarrySkill.SetSkillDate(curSkillinfo,nextSkillinfo,true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    [DoNotGen]
    public void OnClickUpdateSkill(GameObject go)
    {
        if (nextSkillinfo != null)
        {
            // Checks item count and marriage points but not tree level. If either falls short, it
            // shows a tip and sends nothing.
            if (PlayerManager.bagPacks.GetItemCount(nextSkillinfo.needitemTpid) < nextSkillinfo.needitemCnt || nextSkillinfo.needUpmatept > GUIManager.MarryPanel.GetMarrypt())
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry_tree","skilltips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                return;
            }


            // The request carries only the skill id. Nothing here changes the display, which
            // updates only through a later SetData call.
            NetSocket.Request.c2s_skexp_up t = new NetSocket.Request.c2s_skexp_up();
            t.skid = curSkid;

            NetworkManager.ClientHandle.Send(t);
        }
    }
}
/// <summary>
/// Holds one level's name, description and upgrade costs. A cost of 0 means that requirement is
/// absent.
/// </summary>
public class loveTreeSkillInfo
{
    public int skid;
    public string skillname;
    public int skilllvl;
    public string desc;
    public int needitemTpid;
    public int needitemCnt;
    public int needMarry_tree_lvl;
    public int needUpmatept;
    public loveTreeSkillInfo()
    {
    }

}
