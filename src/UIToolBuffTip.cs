/*
 * Builds the text of a buff tooltip from a msg_state_par and optionally shows it. Pet-skill buffs
 * get a localized name plus their description lines. Other buffs go through _openbuff, which reads
 * bless entries from the bless config and ordinary states from the state config, each with a
 * duration line. For a bless with under a day left, _openbuff stores the text without its duration
 * in _timestr and the end time in _endtime. Update then rewrites the label each frame with a fresh
 * countdown while the label is active.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class UIToolBuffTip : MonoBehaviour
{
    public UILabel BuffStr;

    public Transform pos;

    public UILabel Bufftime;

    private float _endtime;

    private string _timestr;

    /// <summary>
    /// Returns the tooltip text without setting BuffStr, moving pos or showing the panel. It still
    /// clears _timestr, so a countdown left from an earlier buff stops unless _openbuff sets a new
    /// one.
    /// </summary>
    public string StartShowDatas(msg_state_par _data)
    {
        _timestr = String.Empty;
        String tipText = String.Empty;
        if (_data.petSkillId > 0)
        {
            // The pet buff's name is looked up by key; for example, petSkillId 7 gives the key
            // state_7 in the buffStateName group.
            tipText += SystemManager.database.GetLanguagePark("buffStateName", "state_" + _data.petSkillId) + "\n";
            for (int j = 0; j < _data.desc.Count; j++)
            {
                tipText += _data.desc[j]._str + "\n";
                return tipText;
            }
        }
        else
        {
            return tipText = _openbuff(_data);
        }

        gameObject.SetActive(false);

        return tipText;
    }

    /// <summary>
    /// show false only hides the tooltip. _timestr is cleared first so a countdown from the
    /// previous buff stops unless _openbuff sets it again.
    /// </summary>
    public void ShowData(bool show, msg_state_par _data,Transform _pos)
    {
        if (show)
        {
            _timestr = String.Empty;
            pos.position = _pos.position;
            String tipText = String.Empty;
            if (_data.petSkillId > 0)
            {
                tipText += SystemManager.database.GetLanguagePark("buffStateName", "state_" + _data.petSkillId) + "\n";
                for (int j = 0; j < _data.desc.Count; j++)
                {
                    tipText += _data.desc[j]._str + "\n";
                }
            }
            else
            {
                tipText = _openbuff(_data);
            }
            BuffStr.text = tipText;

            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the header, description and duration text for a non-pet buff. A bless id with no
    /// config yields an empty string. Both branches then reach the id check at the end, which may
    /// append one more localized line.
    /// </summary>
    private string _openbuff(msg_state_par data)
    {
        String tipText = String.Empty;
        if (data.bless)
        {
            cfg_skill_bstate _cfg = CfgDatabase.svrSkillConfig.get_bless_data((int)data.id);
            if (_cfg != null)
            {
                tipText = UIUtility.GetHtmlText("UITileBuff", "buffTip");
                tipText = DebugTrace.Printf(tipText, SystemManager.database.GetLanguagePark("buffStateName", (_cfg.name)));
                string desc = UIUtility.GetBlessDesc(data);
                tipText += desc;
                // The end time is kept so Update can recompute the remaining time. The server
                // clock divided by 1000 is compared with end_tm, so fromPresentTime stays negative
                // while the bless is still running.
                float timeEnd = data.end_tm;
                _endtime = timeEnd;
                float fromPresentTime = (NetSocket.Connection.cur_server_tm / 1000) - timeEnd;
                // Only the size of the gap matters, since get_day receives its absolute value. A
                // positive day count selects a static day label; zero selects the live countdown
                // below.
                int day = UIUtility.get_day((int)Mathf.Abs(fromPresentTime));
                if (day > 0)
                {
                    string dayStr = SystemManager.database.GetLanguagePark("tool_tip", "t_day");
                    string durationText = SystemManager.database.GetLanguagePark("UITileBuff", "duration");
                    string time = DebugTrace.Printf(dayStr, day.ToString());
                    tipText += durationText + "[9cb3ff]" + time + "\n";
                }
                else
                {
                    string durationText = SystemManager.database.GetLanguagePark("UITileBuff", "duration");
                    string durationTime = UIUtility.get_time((uint)(timeEnd - (NetSocket.Connection.cur_server_tm / 1000)), true, true);
                    // The text is saved before the duration line is appended, so Update can append
                    // a freshly computed duration to it. Setting _timestr is what turns the
                    // countdown on.
                    _timestr = tipText;
                    tipText += durationText + "[9cb3ff]" + durationTime + "\n";
                }
            }
        }
        else
        {
            uint stateId = data.id;
            var state_desc = CfgDatabase.svrSkillConfig.get_state_desc((int)data.id);
            int i = 0;
            // The header template is filled with the state's localized name. Then one formatted
            // line is appended per entry in s_states, in config order.
            tipText = UIUtility.GetHtmlText("UITileBuff", "buffTip");
            tipText = DebugTrace.Printf(tipText, SystemManager.database.GetLanguagePark("buffStateName", (state_desc.name)));
            List<cfg_skill_s_states> statelist = state_desc.s_states;
            for (i = 0; i < statelist.Count; i++)
            {
                cfg_skill_s_states t = statelist[i];
                var content = UIUtility.GetHtmlText("UITileBuff", "stateStr");
                tipText += DebugTrace.Printf(content, get_s_state_str(t));
            }
            // This branch uses the millisecond server clock, so the difference is divided by 1000
            // and floored. For example a 12,400 ms gap shows as 12. The state's end_tm is the
            // clock's low 32 bits, as the messages carry it, and so is the clock here.
            float fromPresentTime = Mathf.Floor(((int)NetSocket.Connection.cur_server_ms_tm - data.end_tm) / 1000);

            string durationTime = SystemManager.database.GetLanguagePark("UITileBuff", "durationTime");
            // Abs makes the shown seconds positive whether the end time is ahead of or behind the
            // clock.
            string time = DebugTrace.Printf(durationTime, Mathf.Abs(fromPresentTime).ToString());
            // Both templates are appended first. The whole accumulated text is then formatted
            // once, with the time and the state's own description (keyed by state_desc_ plus the
            // id) as arguments.
            tipText += UIUtility.GetHtmlText("UITileBuff","stateTime")+ UIUtility.GetHtmlText("UITileBuff","stateDesc");
            string strDesc =UIUtility.GetHtmlText("UITileBuff","state_desc_" + stateId);
            tipText = DebugTrace.Printf(tipText, time, strDesc);
        }

        if (data.id == 425)
        {
            tipText += SystemManager.database.GetLanguagePark("UITileBuff", data.id.ToString());
        }
        return tipText;
    }

    /// <summary>
    /// Runs only while BuffStr is active in the hierarchy and _openbuff has set a countdown. Pet
    /// buffs and ordinary states leave _timestr empty, so their label is never rewritten here.
    /// </summary>
    public void Update()
    {
        if ((BuffStr != null) && BuffStr.gameObject.activeInHierarchy && !string.IsNullOrEmpty(_timestr))
        {
            string durationText = SystemManager.database.GetLanguagePark("UITileBuff", "duration");
            // Math.Max clamps the remaining seconds at zero before the cast to uint, so an expired
            // bless shows zero instead of wrapping to a huge value.
            string durationTime = UIUtility.get_time((uint)Math.Max(0.0, _endtime - (NetSocket.Connection.cur_server_tm / 1000)), true, true);
            string color = durationText + "[9cb3ff]" + durationTime + "\n";
            BuffStr.text = _timestr + color;
        }
    }

    private string get_s_state_str(cfg_skill_s_states s_state)
    {
        int val = 0;
        int state = 0;
        string stateText = "";
        string cantMove = SystemManager.database.GetLanguagePark("UITileBuff", "cantMove");
        string cantAttack = SystemManager.database.GetLanguagePark("UITileBuff", "cantAttack");
        string cantSkills = SystemManager.database.GetLanguagePark("UITileBuff", "cantSkills");
        string cantUseItems = SystemManager.database.GetLanguagePark("UITileBuff", "cantUseItems");
        string strengthRegen = SystemManager.database.GetLanguagePark("UITileBuff", "recoveryStrengthPerSecond");
        string powerRegen = SystemManager.database.GetLanguagePark("UITileBuff", "recoveryPowerPerSecond");
        string immunityMagic = SystemManager.database.GetLanguagePark("UITileBuff", "immunityMagic");
        string immunityPhysic = SystemManager.database.GetLanguagePark("UITileBuff", "immunityPhysic");
        string hurtTransform = SystemManager.database.GetLanguagePark("UITileBuff", "hurtTransform");
        // Bits are tested from lowest upward in an else-if chain. Only the text for the first
        // matching bit is returned, and a value with none of these bits gives an empty string.
        if ((state & 1) == 1)
        {
            stateText = cantMove;
        }
        else if ((state & 2) == 2)
        {
            stateText = cantAttack;
        }
        else if ((state & 4) == 4)
        {
            stateText = cantSkills;
        }
        else if ((state & 8) == 8)
        {
            stateText = cantUseItems;
        }
        else if ((state & 256) == 256)
        {
            stateText = strengthRegen + val;
        }
        else if ((state & 512) == 512)
        {
            stateText = powerRegen + val;
        }
        else if ((state & 1024) == 1024)
        {
            stateText = immunityMagic;
        }
        else if ((state & 2048) == 2048)
        {
            stateText = immunityPhysic;
        }
        else if ((state & 4096) == 4096)
        {
            stateText = hurtTransform;
        }
        return stateText;
    }
 }
