/*
 * Fills one shared eight-row reward panel for a ranking activity. Each InitDay variant loads its
 * banner texture and clears the banner label. It then gets a row list, either from the database by
 * a numeric type or from a stored SevenDayData array, and passes that list to InitDay. Next it
 * sets each row's visibility, title, sprites and claim button from the message it was given. The
 * ranking variants give the first three rows their own reward state and make every later row share
 * one state, while the two int[] variants change only the single row the message selects.
 * RegisterRankFun separately rebuilds RankDic, a nested lookup from group index and position to
 * the object GetSendActByType returns.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public partial class Pad_NewServerActive : PadBase
{
/// <summary>
/// Renders the type 7 list from a ybract message. Unlike the third_mode variants, it takes the
/// leader from _rnkary with no check on the name's value. For rows from index 3 on, it also
/// requires gotawd to be false before the button can be enabled.
/// </summary>
public void InitDay4_1(ybract msg)
{
    LoadTextrue(SevenTexture, "czydl");

    // Every variant clears SevenTextureLabel, so text left by whichever activity filled the panel
    // before does not carry over.
    SevenTextureLabel.text = string.Empty;
    // count decides which of the eight fixed rows get filled. With an empty list the loop hides
    // every row.
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(7);
    int count = datalist.Length;

    // InitDay receives the same list and type before any row is touched, so the per-row settings
    // below are applied after whatever InitDay sets.
    InitDay(datalist, 7);
    // A positive self_idx is shown in a yellow color tag; zero or a negative value shows the
    // localized out-of-rank text in red instead. For self_idx 3 the label reads the localized
    // prefix followed by a yellow 3.
    MyRank.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1")
       + (msg.self_idx > 0 ? "[ffff00]" + msg.self_idx : "[ff0000]" + SystemManager.database.GetLanguagePark("crosswar", "outOfRank"));
    // The loop always walks eight rows, so each Content array must hold at least eight entries. A
    // list longer than eight has its extra entries ignored.
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            // Every visible row first gets its plain title. Row 0 overwrites it below with the
            // title plus a second line.
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                // The background sprite is the same for every row; only the line sprite differs,
                // with row 0 alone using the first one.
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                // leader keeps the localized none text unless the ranking has at least one entry,
                // so an empty ranking still shows a second line under the title.
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg._rnkary.Count > 0)
                {
                    leader = msg._rnkary[0].name;
                }

                // The newline puts the leader under the title, and the bracketed hex tag colors
                // only the text that follows it.
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            // Rows 0 to 2 each read their own finAwdState entry, so finAwdState needs at least
            // min(count, 3) entries. Rows 3 and up all read encAwdState[0] and so share one button
            // state.
            if (i < 3)
            {
                // There are three outcomes. Not finished gives a disabled button with the claim
                // text. Finished and claimable gives an enabled claim button. Finished but not
                // claimable gives a disabled button with the other localized text.
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                // encAwdState must have at least one entry whenever count is four or more, because
                // only rows from index 3 read it.
                if (msg.encAwdState[0].isFin)
                {
                        // In this variant gotawd is checked only for the later rows; the first
                        // three rows depend on isCanGet alone. With isFin and isCanGet true but
                        // gotawd true, the later rows show the disabled non-claim text.
                        if (msg.encAwdState[0].isCanGet && !msg.gotawd)
                        {
                            this.ContentGetBtn[i].isEnabled = true;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            this.ContentGetBtn[i].isEnabled = false;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            // Each visible row shows its button object and hides ContentGetBtnGo whatever state
            // was chosen above.
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            // Every variant writes to the same row objects, so a shorter list must hide the rows a
            // longer list made visible before.
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Renders the type 8 list from a third_mode message. It uses the same leader, row and button rules
/// as InitDayWing, does not assign MyRank, and has no extra gotawd or fget condition.
/// </summary>
private void InitDay4_2(third_mode msg)
{
    LoadTextrue(SevenTexture, "zxslz");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(8);
    int count = datalist.Length;

    // The list comes from the database here, and the type passed to InitDay matches the type used
    // for the lookup.
    InitDay(datalist, 8);

    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                // leader is replaced only when top has an entry and that entry's name is not the
                // string "0". A "0" name keeps the none text; any other name replaces it, an empty
                // one included.
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }

                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                // This sets the same title-plus-leader layout as InitDay4_1, built from top
                // instead of _rnkary.
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                // Later rows here depend only on encAwdState[0].
                if (msg.encAwdState[0].isFin)
                {
                    if (msg.encAwdState[0].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Renders the type 12 list. It sets MyRank the same way InitDay4_1 does, takes the leader from top
/// with the "0" check, and colors the leader with a different hex tag than most variants.
/// </summary>
private void InitDay5_1(third_mode msg)
{
    LoadTextrue(SevenTexture, "fes_zlph");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(12);
    int count = datalist.Length;

    InitDay(datalist, 12);
    // InitDay4_2 takes the same message type but leaves MyRank alone; this variant fills MyRank
    // from self_idx.
    MyRank.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1")
       + (msg.self_idx > 0 ? "[ffff00]" + msg.self_idx : "[ff0000]" + SystemManager.database.GetLanguagePark("crosswar", "outOfRank"));
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }

                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                // Only the color tag differs from the leader line of InitDay4_2.
                this.ContentTitle[i].text = datalist[i].titleName + "\n[2c7400]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                // The button rules match InitDay4_2: finAwdState for rows 0 to 2, with no extra
                // condition.
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                if (msg.encAwdState[0].isFin)
                {
                    if (msg.encAwdState[0].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Renders the stored SevenDayData4 list, passed to InitDay with type 9, from an int array instead
/// of a ranking message. Every visible row starts disabled with the claim text, and at most one row
/// is changed. msg must hold at least two values whenever count is above zero, because every
/// visible row reads msg[0] and msg[1].
/// </summary>
private void InitDay5_2(int[] msg)
{
    LoadTextrue(SevenTexture, "lssdr");

    SevenTextureLabel.text = string.Empty;
    var datalist = SevenDayData4;
    int count = datalist.Length;

    InitDay(datalist, 9);
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                // No leader line is added in this variant, so row 0 keeps its plain title and
                // differs only in its line sprite.
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            // This default covers every row not matched by msg[1]. It also covers the matched row
            // when msg[0] is neither 1 nor 2.
            this.ContentGetBtn[i].isEnabled = false;
            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
            // msg[1] is compared with i + 1, so it counts from one, and msg[1] 3 selects index 2.
            // With msg {1, 3} that row gets an enabled claim button; with {2, 3} it stays disabled
            // and shows the other text; with {0, 3} it keeps the default.
            if (msg[1] == i + 1)
            {
                // msg[0] 2 only swaps the label; the button stays disabled from the default above.
                if (msg[0] == 2)
                {
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                }
                else if (msg[0] == 1)
                {
                    this.ContentGetBtn[i].isEnabled = true;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Applies the same int-array logic as InitDay5_2 to the stored SevenDayData5 list, with type 10
/// and its own banner key.
/// </summary>
private void InitDay6_1(int[] msg)
{
    LoadTextrue(SevenTexture, "wxdr");

    SevenTextureLabel.text = string.Empty;
    var datalist = SevenDayData5;
    int count = datalist.Length;

    InitDay(datalist, 10);
            for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            this.ContentGetBtn[i].isEnabled = false;
            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
            // For msg {1, 1} the first row becomes claimable. A msg[1] of 0, or one above count,
            // matches no visible row and leaves every button disabled with the claim text.
            if (msg[1] == i + 1)
            {
                if (msg[0] == 2)
                {
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                }
                else if (msg[0] == 1)
                {
                    this.ContentGetBtn[i].isEnabled = true;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Renders the type 13 list and sets MyRank and the leader tag the way InitDay5_1 does. In
/// addition, fget must be zero or below before any button can be enabled, in the first three rows
/// or the later ones.
/// </summary>
private void InitDay7_1(third_mode msg)
{
    LoadTextrue(SevenTexture, "fes_xhph");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(13);
    int count = datalist.Length;


    InitDay(datalist, 13);
    // The rank text is built into numMy and then assigned, which gives the same result as the
    // direct assignment in InitDay4_1.
    string numMy = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1")
       + (msg.self_idx > 0 ? "[ffff00]" + msg.self_idx : "[ff0000]" + SystemManager.database.GetLanguagePark("crosswar", "outOfRank"));
    MyRank.text = numMy;
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                        var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                        if (msg.top.Count > 0)
                        {
                            var topVal = msg.top[0];
                            if (topVal.name != "0")
                            {
                                leader = msg.top[0].name;
                            }
                        }
                        this.ContentTitle[i].text = datalist[i].titleName + "\n[2c7400]" + leader;
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    // With isFin and isCanGet both true but fget at 1, this test fails and the row
                    // shows the disabled non-claim text, the same as when isCanGet is false.
                    if (msg.finAwdState[i].isCanGet && msg.fget <= 0)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                if (msg.encAwdState[0].isFin)
                {
                    // fget also gates the shared later-row state, so a positive fget disables
                    // every claim button in this view.
                    if (msg.encAwdState[0].isCanGet && msg.fget <= 0)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Uses the stored SevenDayData6 list, with type 11 for InitDay, and otherwise follows the
/// third_mode ranking rules, including the fget condition of InitDay7_1. It uses the more common
/// leader tag and does not assign MyRank.
/// </summary>
private void InitDay7_2(third_mode msg)
{
    LoadTextrue(SevenTexture, "fsdr");

    SevenTextureLabel.text = string.Empty;
    var datalist = SevenDayData6;
    int count = datalist.Length;

    InitDay(datalist, 11);

            for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                        var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                        if (msg.top.Count > 0)
                        {
                            var topVal = msg.top[0];
                            if (topVal.name != "0")
                            {
                                leader = msg.top[0].name;
                            }
                        }

                // Row 0 gets the leader line from msg.top even though the rows themselves come
                // from SevenDayData6 and not from the database.
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
            }

            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    // The same fget rule as InitDay7_1 applies: a positive fget keeps even
                    // claimable rows disabled.
                    if (msg.finAwdState[i].isCanGet && msg.fget <= 0)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                if (msg.encAwdState[0].isFin)
                {
                    if (msg.encAwdState[0].isCanGet && msg.fget <= 0)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Renders the type 16 list. The leader uses the "0" check, the buttons follow the basic third_mode
/// rules with no gotawd or fget condition, and MyRank is not assigned.
/// </summary>
public void InitDayWing(third_mode msg)
{
    LoadTextrue(SevenTexture, "wing_rank_bg");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(16);
    int count = datalist.Length;

    InitDay(datalist, 16);

    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }

                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            // Rows 0 to 2 read finAwdState[i]; later rows share encAwdState[0].
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                if (msg.encAwdState[0].isFin)
                {
                    if (msg.encAwdState[0].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Behaves the same as InitDayWing and differs only in its banner key and type 17.
/// </summary>
public void InitDayNob(third_mode msg)
{
    LoadTextrue(SevenTexture, "nob_rank_bg");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(17);
    int count = datalist.Length;


    
    InitDay(datalist, 17);
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }

                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                // As in InitDayWing, every row past index 2 shows the same enabled or disabled
                // state.
                if (msg.encAwdState[0].isFin)
                {
                        if (msg.encAwdState[0].isCanGet)
                        {
                            this.ContentGetBtn[i].isEnabled = true;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            this.ContentGetBtn[i].isEnabled = false;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Behaves the same as InitDayWing and differs only in its banner key and type 18.
/// </summary>
public void InitDayMagicWeapon(third_mode msg)
{
    LoadTextrue(SevenTexture, "maigcweapon_rank_bg");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(18);
    int count = datalist.Length;


    
    InitDay(datalist, 18);
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }

                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                // Later rows here have no condition beyond isFin and isCanGet on encAwdState[0].
                if (msg.encAwdState[0].isFin)
                {
                        if (msg.encAwdState[0].isCanGet)
                        {
                            this.ContentGetBtn[i].isEnabled = true;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            this.ContentGetBtn[i].isEnabled = false;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Behaves the same as InitDayWing and differs only in its banner key and type 19.
/// </summary>
public void InitDayPet(third_mode msg)
{
    LoadTextrue(SevenTexture, "pet_rank_bg");

    SevenTextureLabel.text = string.Empty;
    var datalist = SystemManager.database.getNewServerActiveDatasbyType(19);
    int count = datalist.Length;



    InitDay(datalist, 19);
    for (int i = 0; i < 8; i++)
    {
        if (i < count)
        {
            this.ContentObj[i].SetActive(true);
            this.ContentTitle[i].text = datalist[i].titleName;
            if (i == 0)
            {
                var leader = SystemManager.database.GetLanguagePark("tranlive", "none");
                if (msg.top.Count > 0)
                {
                    var topVal = msg.top[0];
                    if (topVal.name != "0")
                    {
                        leader = msg.top[0].name;
                    }
                }
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线1";
                this.ContentTitle[i].text = datalist[i].titleName + "\n[76EE00]" + leader;
            }
            else
            {
                this.ContentBg[i].spriteName = "信息条";
                this.ContentBgLine[i].spriteName = "渐变线3";
            }
            if (i < 3)
            {
                if (msg.finAwdState[i].isFin)
                {
                    if (msg.finAwdState[i].isCanGet)
                    {
                        this.ContentGetBtn[i].isEnabled = true;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                    else
                    {
                        this.ContentGetBtn[i].isEnabled = false;
                        this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            else
            {
                // encAwdState[0] must exist when count is four or more, as in the other ranking
                // variants.
                if (msg.encAwdState[0].isFin)
                {
                        if (msg.encAwdState[0].isCanGet)
                        {
                            this.ContentGetBtn[i].isEnabled = true;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            this.ContentGetBtn[i].isEnabled = false;
                            this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                }
                else
                {
                    this.ContentGetBtn[i].isEnabled = false;
                    this.ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
            }
            this.ContentGetBtn[i].gameObject.SetActive(true);
            this.ContentGetBtnGo[i].gameObject.SetActive(false);
        }
        else
        {
            this.ContentObj[i].SetActive(false);
        }
    }
}

/// <summary>
/// Rebuilds RankDic from allAct. The comma-separated groups become outer keys 0, 1, 2 and so on,
/// and within each group the underscore-separated keys become inner keys by position, each mapped
/// to the object GetSendActByType returns. For allAct "a_b,c" the result is {0: {0: act(a), 1:
/// act(b)}, 1: {0: act(c)}}.
/// </summary>
private void RegisterRankFun()
{
    // Clearing first is required: Dictionary.Add throws on a key already present, and the outer
    // keys restart at 0 on every call.
    RankDic.Clear();
    string[] dayActAry = allAct.split(",");

    for (int i = 0; i < dayActAry.Length; i++)
    {
        // Each group gets a new inner dictionary, so groups never share entries.
        Dictionary<int, NewServerAct> actDic = new Dictionary<int, NewServerAct>();
        string[] actAry = dayActAry[i].split("_");

        // Inner keys come from the loop index, so a key repeated within a group takes two
        // positions instead of making Add fail.
        for (int j = 0; j < actAry.Length; j++)
        {
            var act = GetSendActByType(actAry[j]);
            actDic.Add(j, act);

        }

        // Outer keys come from the group index, so an empty group between two commas still takes
        // its own slot.
        RankDic.Add(i, actDic);
    }
}
}
