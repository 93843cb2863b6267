/*
 * Lists clan skills with their current and next level. UpdateSkill rebuilds showArr by matching
 * each clan skill config to the character's owned clanskill entry by id, then ShowSkillList pushes
 * one record into each row template. Finally the clang label is refreshed.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-skill display record. cur is null for an unowned skill and nxt is null at the last level.
/// max is the number of configured levels.
/// </summary>
public class ShowClanSkillInfo
{
    public cfg_skill_clanskill_lv cur;
    public cfg_skill_clanskill_lv nxt;
    public int skid;
    public int max;
}

public class ClanSkill : MonoBehaviour
{
    public template_clan_skill template;
    public GameObject skillParent;
    public UILabel donationLabel;

    /// <summary>
    /// Filled once, sized to showArr at the first ShowSkillList call, and reused afterwards.
    /// </summary>
    private List<template_clan_skill> skilllist;
    public UILabel uilable1;
    public UILabel uilable2;
    private List<ShowClanSkillInfo> showArr;

    public ClanSkill()
    {
        skilllist = new List<template_clan_skill>();

        showArr = new List<ShowClanSkillInfo>();
    }

    public void initSkill()
    {
    }

    // Use this for initialization
    void Start()
    {
        uilable1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab61");
        uilable2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab60");

    }

    public void UpdateSkill()
    {
        // This checks activeSelf, so it still runs when a parent is hidden.
        if (!this.gameObject.activeSelf)
            return;
        List<cfg_skill_clanskill> arr = CfgDatabase.svrSkillConfig.get_clanskill_conflist();
        if (arr == null)
        {
            // initSkill has an empty body, so a missing config just leaves the previous list and
            // labels as they were.
            initSkill();
            return;
        }

        showArr.Clear();

        List<msg_clanskill> OwnData = PlayerManager.characterInfo.clanskill;
        for (int i = 0; i < arr.Count; i++)
        {
            cfg_skill_clanskill cfg = arr[i];
            ShowClanSkillInfo owned = null;
            for (int jj = 0; jj < OwnData.Count; jj++)
            {
                msg_clanskill ownInfo = OwnData[jj];
                if (cfg.id == ownInfo.skid)
                {
                    owned = new ShowClanSkillInfo();
                    // sklvl is 1-based. With 3 levels, sklvl 2 gives cur lv[1] and, since 3 <= 3,
                    // nxt lv[2]; sklvl 3 gives cur lv[2] and no nxt.
                    uint curLv = ownInfo.sklvl - 1;
                    owned.cur = cfg.lv[(int)curLv];
                    if ((ownInfo.sklvl + 1) <= cfg.lv.Count)
                    {
                        owned.nxt = cfg.lv[(int)curLv + 1];
                    }

                    break;
                }
            }

            if (owned == null)
            {
                owned = new ShowClanSkillInfo();
                // An unowned skill shows only its first level as the next step.
                owned.nxt = cfg.lv[0];
            }

            owned.skid = cfg.id;
            owned.max = cfg.lv.Count;

            showArr.Add(owned);

        }

        ShowSkillList();

        donationLabel.text = PlayerManager.characterInfo.clang.ToString();
    }

    #region 技能办调度

    public void ShowSkillList()
    {
        // Rows are created only while the pool is empty. Later calls reuse them, pairing row i
        // with showArr[i] over skilllist.Count entries.
        if (skilllist.Count == 0)
        {
            for (int i = 0; i < showArr.Count; i++)
            {
                template_clan_skill obj = Instantiate(template);
                NGUITools.SetChildLayer(obj.transform, 23);
                NGUITools.SetLayer(obj.gameObject, 23);
                obj.transform.parent = skillParent.transform;
                obj.transform.localPosition = Vector3.zero;

                obj.transform.localScale = Vector3.one;
                NGUITools.SetActive(obj.gameObject, true);
                skilllist.Add(obj);
            }

            skillParent.GetComponent<UITable>().repositionNow = true;
        }

        for (int i = 0; i < skilllist.Count; i++)
        {
            skilllist[i].InitData(showArr[i]);
        }
    }
    #endregion 技能办调度
}
