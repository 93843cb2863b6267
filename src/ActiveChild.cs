/*
 * Fills one row of an activity list: a prog_ex record (or raw strings) becomes title, progress,
 * reward text and an icon, and a click runs the row's linked action. The record overload compares
 * the player's level with the row's configured unlock level to set isMakeGray. It then passes
 * formatted strings to the string overload, which reads that flag. Progress text of the form
 * "part/total" decides whether the row counts as finished. The row id kept in CurrentId is reused
 * later to look up the unlock level for the mask text and the action to run on click.
 */
using UnityEngine;
using System;

public class ActiveChild : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;
    public UILabel Add;
    public UISprite Icon;
    public TextureManager ad;
    private int CurrentIndex;
    private int CurrentId;
    private GameObject GoBtn;
    public GameObject Finished;
    public GameObject Mask;
    bool isMakeGray;

    public void InitActiveChild(prog_ex data, int index)
    {
        gameObject.SetActive(true);
        CurrentIndex = index;
        CurrentId = (int)data.id;

        // A row is locked only when its unlock level is above the player's level; at an equal
        // level the row is open.
        if (PlayerManager.characterInfo.level < CfgDatabase.clientGeneralConfig.GetDmisLimitLvl((int)data.id))
        {
            isMakeGray = true;
        }
        else
        {
            isMakeGray = false;
        }

        // Only unlocked rows get the colored " + " prefix before the point value; locked rows show
        // the bare number.
        string addstr = !isMakeGray ? "[00ff00] + " + data.pt.ToString() : data.pt.ToString();
        InitActiveChild(data.name, data.cnt, SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_act_3") + addstr, (int)data.id);
    }

    public void InitActiveChild(string title, string content, string add, int taskId)
    {
        // Locked rows strip this color tag from the title so it renders without it.
        var newTitle = !isMakeGray ? title : title.Replace("[ccac66]", string.Empty);
        Title.text = newTitle;
        Content.text = !isMakeGray ? "[ff0000]" + content : content;
        Add.text = add;
        Icon.spriteName = GetNameById(taskId);
        Icon.MakePixelPerfect();
        // The child named "Goto" is looked up, and its label text set, only on the first call;
        // later calls reuse the cached object.
        if (GoBtn == null)
        {
            GoBtn = transform.FindChild("Goto").gameObject;
            GoBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag35");
        }
        if (GoBtn != null)
        {
            GoBtn.SetActive(true);
            // Progress is expected as "part/total", e.g. "3/5". If there is no slash or either
            // side fails to parse, the button, finish marker and icon keep the state set above.
            string[] progx = content.split("/");
            int part = 0;
            int total = 0;
            if (progx.Length >= 2 && int.TryParse(progx[0], out part) && int.TryParse(progx[1], out total))
            {
                // Example: "5/5" hides the button, recolors the content and shows Finished, while
                // "3/5" leaves the button visible.
                if (part == total)
                {
                    GoBtn.SetActive(false);
                    Content.text = !isMakeGray ? "[00ff00]" + content : content;
                }
                Icon.SetGray(part == total);
                Finished.SetActive(part == total);
            }
        }
        GoBtn.GetComponent<UIButton>().state = !isMakeGray ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
        // The mask label joins the unlock-level text, formatted with this row's configured level,
        // and a suffix string.
        Mask.transform.FindChild("level").GetComponent<UILabel>().text = string.Concat(SystemManager.database.GetLanguagePark("ui_text", "fatallvl").Printf(CfgDatabase.clientGeneralConfig.GetDmisLimitLvl(CurrentId).ToString()), SystemManager.database.GetLanguagePark("giftqd", "lvlopen"));

        Mask.SetActive(isMakeGray);
        Icon.SetGray(isMakeGray);
    }

    /// <summary>
    /// Returns the icon sprite name for a task's IconType. As a side effect it shows or hides the
    /// "ad" texture child and chooses which texture it loads. The child is found once and then
    /// cached in ad.
    /// </summary>
    string GetNameById(int taskId)
    {
        ActiveIconData data = SystemManager.database.GetActiveIconByID(taskId);
        if (ad == null)
        {
            ad = transform.FindChild("ad").GetComponent<TextureManager>();
        }
        ad.gameObject.SetActive(true);

        // Tasks with no icon data fall back to the first sprite name, and only ids 221 and 191
        // keep the ad texture visible.
        if (data == null)
        {
            if (taskId != 221 && taskId != 191)
            {
                ad.gameObject.SetActive(false);
            }
            return "经验奖励";
        }
        switch (data.IconType)
        {
            case 1:
                if (ad!=null)
                {
                    if (taskId == 104 || taskId == 110)
                    {
                        ad.LoadTextureNow("bizuo");
                    }
                    else
                    {
                        ad.gameObject.SetActive(false);
                    }
                }
                return "经验奖励";
            case 2:
                if (ad != null)
                {
                    if (taskId == 104 || taskId == 110)
                    {
                        ad.LoadTextureNow("bizuo");
                    }
                    else
                    {
                        ad.gameObject.SetActive(false);
                    }
                }
                return "提升战力";
            case 3:
                ad.gameObject.SetActive(false);
                return "战斗PK";
            case 4:
                if (ad != null)
                {
                    ad.LoadTextureNow("tuijian");
                }
                return "修炼之地";
            case 5:
                if (ad != null)
                {
                    ad.LoadTextureNow("tuijian");
                }
                return "江湖泡点";
            case 6:
                if (ad != null)
                {
                    if (taskId == 141)
                    {
                        ad.LoadTextureNow("bizuo");
                    }
                    else
                    {
                        ad.LoadTextureNow("tuijian");
                    }
                }
                return "奇珍宝阁";
            default:
                if (ad != null)
                {
                    if (taskId == 104 || taskId == 110)
                    {
                        ad.LoadTextureNow("bizuo");
                    }
                    else
                    {
                        ad.gameObject.SetActive(false);
                    }
                }
                return "经验奖励";
        }
    }

    /// <summary>
    /// Plays the click sound, then runs the action string configured for this row's id; if no
    /// config exists, nothing else happens.
    /// </summary>
    public void ClickMessage()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        cfg_client_general_d dmis = CfgDatabase.clientGeneralConfig.GetDmis(CurrentId);
        if (dmis != null)
        {
            UrlTrigger.Linkfun(dmis.action);
        }
    }

    public void makeGray()
    {
    }
}
