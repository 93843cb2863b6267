/*
 * Keeps the career-level config and looks up one level's entry by career and level, then adds
 * those entries up across a level change to get the experience gained.
 */
using System;
using UnityEngine;

[Serializable]
public class DatabaseCarrlvl : MonoBehaviour
{
    public cfg_carrlvl_root data;

    public DatabaseCarrlvl()
    {
        data = new cfg_carrlvl_root();
    }

    /// <summary>
    /// Returns null when either the career or the level is not in the config, so callers must check
    /// the result before use.
    /// </summary>
    public cfg_carrlvl_carr get_carr_lvl_desc(int carr, int lvl)
    {
        cfg_carrlvl_carr_dict dictPlayerCarrLvl;
        if (!data.carrlvl.TryGetValue(carr, out dictPlayerCarrLvl))
        {
            return null;
        }

        cfg_carrlvl_carr exp;
        if (!dictPlayerCarrLvl.TryGetValue(lvl, out exp))
        {
            return null;
        }

        return exp;
    }

    public long getExpByLvlAndExp(int carr, long oldexp, long nowexp, int oldlvl, int nowlvl)
    {
        long nowgetExp = 0;
        if (oldlvl == nowlvl)
        {
            nowgetExp = nowexp - oldexp;
        }
        else if (nowlvl > oldlvl)
        {
            // Adds each level's exp from oldlvl up to nowlvl minus one, then nowexp; e.g. oldexp
            // 40, level 3 exp 100, level 4 exp 150, nowexp 20 gives 60+150+20=230.
            for (int j = oldlvl; j < nowlvl; j++)
            {
                cfg_carrlvl_carr levelInfo = get_carr_lvl_desc(carr, j);
                if (levelInfo != null)
                {
                    if (j == oldlvl)
                    {
                        long delta = levelInfo.exp - oldexp;
                        if (delta > 0)
                        {
                            nowgetExp += levelInfo.exp - oldexp;
                        }
                    }
                    else
                    {
                        nowgetExp = nowgetExp + levelInfo.exp;
                    }
                }
            }
            nowgetExp = nowgetExp + nowexp;
        }
        // When nowlvl is below oldlvl, no branch runs and the result stays 0.
        return nowgetExp;
    }
}
