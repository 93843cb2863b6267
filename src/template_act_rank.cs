/*
 * A ranking-row widget for the activity hall takes its place in the ranking from its own
 * GameObject name ("rank1", "rank2", "rank3", "rank4", "rank5", or anything else), and that name
 * picks the place badge, backing plate and animated title it shows. Clean and CleanClanWar reset
 * the row to a placeholder head and waiting text, then style it through setRank, or through
 * SetRankCamp1 or SetRankCamp2 depending on the local player's camp. UpdateData, UpdateDataHead
 * and UpdataInfo later fill in the player's name and head from network messages. Each title atlas
 * loads asynchronously in GetTitleAtlas, and CurrentLoadTitleName lets a load whose name has since
 * been replaced discard its result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;

public class template_act_rank : MonoBehaviour 
{
    public UISprite head;
    public UILabel headWord;
    public UISprite rank;
    public UISprite appellationName;
    public UISprite appellation;
    public UILabel name;
    public UISprite bg;
    msg_clanter_show_ply _data;

    template_act_rank instance;
    /// <summary>
    /// Holds the atlas name most recently requested by GetTitleAtlas. A coroutine that finishes
    /// after a different name was requested drops its atlas instead of applying it.
    /// </summary>
    private string CurrentLoadTitleName;

    public template_act_rank()
    {
        CurrentLoadTitleName = string.Empty;
    }
    private void Awake()
    {
        // This localized label stays visible until UpdateDataHead or UpdataInfo hides it.
        headWord.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab13");
    }
    public void CleanClanWar()
    {
        head.spriteName = "未开启";
        // A row with no title sprite skips all rank styling and keeps only the placeholder head
        // and text.
        if (appellation != null)
        {
            // Camp 1 gets the first title set, and any other camp value gets the second.
            if (PlayerManager.characterInfo.camp == 1)
            {
                SetRankCamp1();
            }
            else
            {
                SetRankCamp2();
            }
        }
        name.text = SystemManager.database.GetLanguagePark("newpanel", "wait");
    }

    public void Clean()
    {
        head.spriteName = "未开启";
        if (appellation != null)
        {
            setRank();
        }
        name.text = SystemManager.database.GetLanguagePark("newpanel", "wait");
    }

    public void SetRankCamp1()
    {
        // Styling depends on the GameObject name, so renaming a row in the scene changes what it
        // shows. The first child of bg must carry a UISprite, which receives the matching plate.
        if (this.gameObject.name == "rank1")
        {
            rank.spriteName = "第一名";
			bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第一名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "zpmz";
            // The coroutine runs on ActivityHallPanel rather than on this row, so its lifetime
            // follows that panel.
            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zpmz_Atlas", appellation));
        }
        else if (this.gameObject.name == "rank2")
        {
            rank.spriteName = "第二名";
            bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第二名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "zpfmz";
            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zpfmz_Atlas", appellation)); 
        }
        else
        {
            // Rows past second place hide the badge and leave bg's child as it was. rank3 and
            // rank4 share one title, and rank5 and any other name share another.
            rank.gameObject.SetActive(false);
            if (this.gameObject.name == "rank3")
            {
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zphf_Atlas", appellation));
                appellationName.spriteName = "zphf";
            }
            else if (this.gameObject.name == "rank4")
            {
                appellationName.spriteName = "zphf";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zphf_Atlas", appellation));
            }
            else if (this.gameObject.name == "rank5")
            {
                appellationName.spriteName = "zpzl";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zpzl_Atlas", appellation));
            }
            else
            {
                appellationName.spriteName = "zpzl";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zpzl_Atlas", appellation)); 
            }
        }
        // Resizes the name sprite to the native size of the sprite just assigned.
        appellationName.MakePixelPerfect();
    }

    /// <summary>
    /// Mirrors SetRankCamp1 with the second camp's sprite and atlas names, so adding a place means
    /// changing both methods.
    /// </summary>
    public void SetRankCamp2()
    {
        if (this.gameObject.name == "rank1")
        {
            rank.spriteName = "第一名";
            bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第一名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "xpmz";
            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xpmz_Atlas", appellation));
        }
        else if (this.gameObject.name == "rank2")
        {
            rank.spriteName = "第二名";
            bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第二名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "xpfmz";
            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xpfmz_Atlas", appellation)); 
        }
        else
        {
            rank.gameObject.SetActive(false);
            if (this.gameObject.name == "rank3")
            {
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xphf_Atlas", appellation));
                appellationName.spriteName = "xphf";
            }
            else if (this.gameObject.name == "rank4")
            {
                appellationName.spriteName = "xphf";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xphf_Atlas", appellation)); 
            }
            else if (this.gameObject.name == "rank5")
            {
                appellationName.spriteName = "xpzl";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xpzl_Atlas", appellation));
            }
            else
            {
                appellationName.spriteName = "xpzl";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("xpzl_Atlas", appellation));
            }
        }
        appellationName.MakePixelPerfect();
    }

    /// <summary>
    /// Uses the same layout rules for the non-camp board, with its own title names.
    /// </summary>
    public void setRank()
    {
        if (this.gameObject.name=="rank1")
        {
            rank.spriteName = "第一名";
            bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第一名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "zlhd";
            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zlhd_Atlas", appellation));

        }
        else if (this.gameObject.name == "rank2")
        {
            rank.spriteName = "第二名";
            bg.transform.GetChild(0).GetComponent<UISprite>().spriteName = "第二名底板";
            bg.transform.GetChild(0).gameObject.SetActive(true);
            appellationName.spriteName = "zgys";

            GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("zgys_Atlas", appellation));
        }
        else
        {
            rank.gameObject.SetActive(false);
            if (this.gameObject.name == "rank3")
            {

                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("hwjj_Atlas", appellation));
                appellationName.spriteName = "hwjj";
            }
            else if (this.gameObject.name == "rank4")
            {

                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("hwjj_Atlas", appellation));
                appellationName.spriteName ="hwjj";
            }
            else if (this.gameObject.name == "rank5")
            {
                appellationName.spriteName = "wwxw";
                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("wwxw_Atlas", appellation));

            }
            else
            {
                appellationName.spriteName = "wwxw";

                GUIManager.ActivityHallPanel.StartCoroutine(GetTitleAtlas("wwxw_Atlas", appellation));
            }
        }
        appellationName.MakePixelPerfect();
    }

    /// <summary>
    /// Shows the message's name and leaves the head placeholder as it is.
    /// </summary>
    public void UpdateData(msg_clanter_show_ply data)
    {
        _data = data;
        name.text = data.name;
    }

    public void UpdateDataHead(uint cid, s2c_query_ply_info_res data)
    {
        headWord.gameObject.SetActive(false);
        // Builds the sprite name from sex and carr; for example, sex 1 and carr 2 give "head_1_2",
        // which must exist in head's atlas.
        head.spriteName = "head_"+data.sex+"_"+data.carr;
    }

    public void UpdataInfo(uint cid, s2c_query_ply_info_res data)
    {
        // Overwrites any name set earlier by UpdateData with the name from the query result.
        name.text = data.name;
        headWord.gameObject.SetActive(false);
        head.spriteName = "head_" + data.sex + "_" + data.carr;
    }

    IEnumerator GetTitleAtlas(string titleAtlasName, UISprite item)
    {
        UIAtlas atlas = null;

        //生成前，先把原先的释放;
        if(item.atlas != null)
        {
            // Releases the previous atlas, by its lower-cased name, before loading a new one, so a
            // restyled row does not keep the old atlas loaded.
            LuaHelper.UnloadObject(item.atlas.name.ToLower(), false);
            item.atlas = null;
        }

        // Set before the wait, so a later call made during the load overwrites it and this
        // coroutine sees the mismatch afterwards.
        CurrentLoadTitleName = titleAtlasName;
        if (LuaPanelManager.Instance != null)
        {
            // Waits for LoadAtlas to finish. On failure the callback gets null, the error is
            // logged and atlas stays null, and that null is what the row receives if no newer call
            // has started.
            yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(), (obj) =>
            {
                if (obj == null)
                {
                    Debug.LogError("Download title name failed  !!!  ===  " + titleAtlasName.ToLower());
                }
                atlas = obj;
            }));
        }
        else
        {
            // Without LuaPanelManager the coroutine ends here, and the row keeps the atlas already
            // cleared above.
            yield break;
        }

        // A newer call has taken over this plaque; release what this load brought in and stop.
        if (CurrentLoadTitleName != titleAtlasName)
        {
            if (atlas != null)
            {
                // Unloads only when this load produced an atlas, using the same lower-cased name
                // that loaded it.
                LuaHelper.UnloadObject(titleAtlasName.ToLower(), false);
            }
            yield break;
        }

        item.atlas = atlas;
        // Sets the starting sprite name before the animation is rebuilt.
        item.spriteName = "00";
        //插入动效
        UISpriteAnimation spriteAnimation = item.gameObject.GetComponent<UISpriteAnimation>();
        // Reuses an existing UISpriteAnimation, so repeated loads do not stack components.
        if (spriteAnimation == null)
        {
            spriteAnimation = item.gameObject.AddComponent<UISpriteAnimation>();
        }
        spriteAnimation.enabled = true;
        spriteAnimation.framesPerSecond = 12;
        // The sprite list must be rebuilt after the atlas changes so the frames come from the new
        // atlas. The reset and play then restart it from the beginning at 12 frames per second.
        spriteAnimation.RebuildSpriteList();
        spriteAnimation.ResetToBeginning();
        spriteAnimation.Play();
    }


}
