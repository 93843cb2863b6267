/*
 * Builds the display state of a seven-day goal entry from two msg_ugoal messages. _goals holds
 * staged awards, each with an `equal` threshold, and the first award of _ugoal gives the overall
 * target. The constructor stores the claim and finish counts and then calls SetDesc once. SetDesc
 * picks a stage and fixes CurDesc, NextDesc, ShowBtnGrey and ClickAct, and the getters only return
 * these values. Reward items come from GetGoalShowItem, which sorts award groups by idx and keeps,
 * for each group, the first item that checkSelfAtt accepts for the current character.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 2015-09-10
/// 七日活动目标任务数据类 
/// </summary>
public class GoalData
{
    /// <summary>
    /// 单个Item加工后信息
    /// </summary>
    private string CurDesc;
    /// <summary>
    /// 单个Item加工后信息
    /// </summary>
    private string NextDesc;
    /// <summary>
    /// Finished count, compared against each award's `equal` threshold and shown in the title.
    /// </summary>
    private uint allFinCnt;

    /// <summary>
    /// 目标任务领取次数
    /// </summary>
    private uint goalGetCount;
    /// <summary>
    /// Ugoal任务领取次数
    /// </summary>
    private uint ugoaGetlCount;
    /// <summary>
    /// Threshold of the first _ugoal award, used as the denominator of every GetPerCnt call and as
    /// the target of the final stage.
    /// </summary>
    private uint ugoalEqual;

    private readonly msg_ugoal _goals;
    private msg_ugoal _ugoal;
    private string A2 = "[75400d]";

    public bool ShowBtnGrey { get; private set; }
    /// <summary>
    /// Set only in the branches where a claim can be made, so it stays null for the fully claimed
    /// state.
    /// </summary>
    public EventDelegate.Callback ClickAct { get; private set; }
    /// <summary>
    /// ctr
    /// </summary>
    public GoalData(msg_ugoal goals, msg_ugoal ugoal, uint goalGetCnt, uint ugoaGetlCnt, uint allFinishCnt)
    {
        _goals = goals;
        _ugoal = ugoal;
        this.goalGetCount = goalGetCnt;
        this.ugoaGetlCount = ugoaGetlCnt;
        this.allFinCnt = allFinishCnt;
        // Cached here because SetDesc scales every percentage against it.
        this.ugoalEqual = _ugoal.awds[0].equal;

        this.SetDesc();
    }

    public string GetTital()
    {
        // For example, allFinCnt 3 with a target of 10 gives the localized prefix followed by
        // "3/10[-]".
        string tital = UIUtility.GetSevenActLanguage("CurProcess") + string.Format("{0}/{1}[-]", allFinCnt, GetUgoalNeedEqual());
        return tital;
    }

    private string GetUgoalNeedEqual()
    {
        if (_ugoal != null && _ugoal.awds != null && _ugoal.awds.Count > 0)
        {
            return _ugoal.awds[0].equal.ToString();
        }

        // Fallback shown when _ugoal has no awards.
        return "999";
    }

    /// <summary>
    /// Takes the item from the first _goals award. It uses _ugoal only when _goals has no awards,
    /// and returns 0 when no item matches.
    /// </summary>
    public int GetShowItemTpid()
    {
        int tpid = 0;
        if (_goals.awds != null && _goals.awds.Count > 0)
        {
            List<msg_ugoal_item> curItems = this.GetGoalShowItem(_goals.awds[0].items);
            if (curItems != null && curItems.Count > 0)
            {
                tpid = (int)curItems[0].tpid;
            }
        }
        else if (_ugoal.awds != null && _ugoal.awds.Count > 0)
        {
            List<msg_ugoal_item> curItems = this.GetGoalShowItem(_ugoal.awds[0].items);
            if (curItems != null && curItems.Count > 0)
            {
                tpid = (int)curItems[0].tpid;
            }
        }

        return tpid;
    }

    /// <summary>
    /// Each group adds at most one item, and a group with no accepted item adds none, so the result
    /// can be shorter than the input. The caller's list is reordered in place by the sort.
    /// </summary>
    private List<msg_ugoal_item> GetGoalShowItem(List<msg_ugoal_awd_items> curGoals)
    {
        var result = new List<msg_ugoal_item>();
        SortByIdx(curGoals);
        for (int k = 0; k < curGoals.Count; k++)
        {
            msg_ugoal_awd_items item = curGoals[k];
            for(int j = 0; j < item.item.Count; j++)
            {
                var info = item.item[j];
                if (UIUtility.checkSelfAtt(info, PlayerManager.characterInfo))
                {
                    result.Add(info);
                    break;
                }
            }
        }

        return result;
    }

    private void SortByIdx(List<msg_ugoal_awd_items> awdtems)
    {
        awdtems.Sort(delegate(msg_ugoal_awd_items small, msg_ugoal_awd_items big)
        {
            // Ascending by idx. List.Sort does not keep the order of groups with equal idx.
            return small.idx.CompareTo(big.idx);
        });
    }

    /// <summary>
    /// goalGetCount is the index of the next unclaimed _goals award. For example, with 3 awards, a
    /// value of 0 or 1 takes the first branch, which previews the following stage. A value of 2
    /// takes the second branch, which previews the _ugoal reward. A value of 3 takes the third
    /// branch, which claims the _ugoal reward. The last branch applies once all of these have been
    /// claimed.
    /// </summary>
    private void SetDesc()
    {

        if (this.goalGetCount < (this._goals.awds.Count - 1))
        {
            msg_ugoal_awd showAwd = this._goals.awds[(int)this.goalGetCount];
            uint egual = showAwd.equal;
            List<msg_ugoal_item> showItem = this.GetGoalShowItem(showAwd.items);
            uint cnt = 0;
            if (showItem != null && showItem.Count > 0)
            {
                cnt = showItem[0].cnt;
            }
            // While the threshold is not yet reached, the current reward shows "0" and the next
            // stage shows this award's item count and threshold percentage.
            if (this.allFinCnt < egual)
            {
                this.ShowBtnGrey = true;
                CurDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess"), "0", UIUtility.GetPerCnt(this.allFinCnt,this.ugoalEqual));
                NextDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("NextGetProcess"), cnt.ToString(), UIUtility.GetPerCnt(egual, this.ugoalEqual));
            }
            else
            {
                this.ShowBtnGrey = false;
                // The closure captures egual and showAwd, so the claim request sends this award's
                // threshold and day.
                this.ClickAct = delegate()
                {
                    GameDataManager.playerFunData.GetSevenDayTargetData(9u, 0, string.Empty, egual, (int)showAwd.day);   
                };
                CurDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess"), cnt.ToString(), UIUtility.GetPerCnt(this.allFinCnt, this.ugoalEqual));
                // The following stage exists because goalGetCount is below Count - 1.
                uint nextEgual = this._goals.awds[((int)this.goalGetCount) + 1].equal;
                uint nextCnt = GetGoalShowItem(this._goals.awds[((int)this.goalGetCount) + 1].items)[0].cnt;
                NextDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("NextGetProcess"), nextCnt.ToString(), UIUtility.GetPerCnt(nextEgual, this.ugoalEqual));
            }
        }
        else if (this.goalGetCount == (this._goals.awds.Count - 1) && this.ugoaGetlCount < this._ugoal.awds.Count)
        {
            msg_ugoal_awd showAwd = this._goals.awds[(int)this.goalGetCount];
            uint egual = showAwd.equal;
            List<msg_ugoal_item> showItem = this.GetGoalShowItem(showAwd.items);
            uint cnt = 0;
            if (showItem != null && showItem.Count > 0)
            {
                cnt = showItem[0].cnt;
            }
            if (this.allFinCnt < egual)
            {
                this.ShowBtnGrey = true;
                CurDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess"), "0",UIUtility.GetPerCnt(this.allFinCnt, this.ugoalEqual));
                NextDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("NextGetProcess"), cnt.ToString(), UIUtility.GetPerCnt(egual, this.ugoalEqual));
            }
            else
            {
                this.ShowBtnGrey = false;
                this.ClickAct = delegate()
                {
                    GameDataManager.playerFunData.GetSevenDayTargetData(9u, 0, string.Empty, egual, (int)showAwd.day);   
                };
                CurDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess"), cnt.ToString(), UIUtility.GetPerCnt(this.allFinCnt, this.ugoalEqual));
                // The preview takes the first item of the first _ugoal group directly, without the
                // checkSelfAtt filter, and its percentage is ugoalEqual/ugoalEqual.
                cnt = this._ugoal.awds[0].items[0].item[0].cnt;
                NextDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("NextGetProcess"), cnt.ToString(), UIUtility.GetPerCnt(this.ugoalEqual, this.ugoalEqual));
            }

        }
        else if (this.goalGetCount == this._goals.awds.Count && this.ugoaGetlCount < this._ugoal.awds.Count)
        {
            // The button stays grey until allFinCnt reaches ugoalEqual. ClickAct is assigned even
            // then, but the disabled button cannot fire it.
            this.ShowBtnGrey = this.allFinCnt < this.ugoalEqual;
            this.ClickAct = delegate()
            {
                GameDataManager.playerFunData.GetSevenDayTargetData(9u, 0, string.Empty, ugoalEqual, (int)this._ugoal.awds[0].day);
            };
            uint cnt = this._ugoal.awds[0].items[0].item[0].cnt;
            CurDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess3"), cnt.ToString());
            // "100%" is passed as literal text alongside the real percentage.
            NextDesc = DebugTrace.Printf(UIUtility.GetSevenActLanguage("CurGetProcess4"), "100%", UIUtility.GetPerCnt(this.allFinCnt, this.ugoalEqual));

        }
        else
        {
            // Reached once all rewards are claimed, or when the counts fit no earlier branch. The
            // button is grey, ClickAct is left unset and no next stage is shown.
            this.ShowBtnGrey = true;
            CurDesc = UIUtility.GetSevenActLanguage("UgoalFinished");
            NextDesc = string.Empty;
        }
    }

    public string GetCurProcess()
    {
        return CurDesc;
    }

    public string GetNextProcess()
    {
        return NextDesc;
    }


}
