/*
 * Achivedata holds the display data for one title entry, and TitleItem draws it with two sprites.
 * titlename uses a shared title atlas loaded in Awake, while uiSprite gets its own atlas named
 * after picname and is animated. SetData stores the entry and calls _setSprite, which starts
 * GetTitleAtlas. That coroutine unloads uiSprite's previous atlas, loads the new one, then sets
 * animation and greying from isJiHuo. CurrentAtlasName records the per-title atlas so OnDisable
 * can unload it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mogo.Util;

public class Achivedata
{
    public string name;
    public string picname;
    public List<string> desclist;
    public string desc;
    public string desc_color;
    public int id;
    public int index;
    public double expireTime;
    public bool isAdorn;
    public bool isJiHuo;
    public int cnt;
    public Cross.Variant require;
    public List<ArrDescr> atts;

    public Achivedata()
    {
        expireTime = -2;
    }
}

public class AchiveTips : Achivedata
{
    public string FromTips;
}

public class TitleItem : MonoBehaviour
{
    /// <summary>
    /// Kept so OnClickTitleSprite can later pass the same entry to BagPanel.
    /// </summary>
    private Achivedata curAchivedata;
    public UISprite uiSprite;
    public UISprite titlename;

    //   前一个称号图集的名字
    private string CurrentAtlasName;

    //   称号的图集名字
    private string titleAtlasName;

    public TitleItem()
        : base()
    {
        //   称号图片用的图集名字和称号名字是分开的，为了复用
        CurrentAtlasName = string.Empty;
        titleAtlasName = "TitleAll_atlas";
    }

    public void SetData(Achivedata data)
    {
        curAchivedata = data;
        _setSprite(data);
    }

    private void Awake()
    {
        SetTitleAtlas();
    }

    public void SetTitleAtlas()
    {
        // The callback logs an error when obj is null but still assigns obj to titlename.atlas.
        StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(), (obj) =>
        {
            if (obj == null)
            {
                Debug.LogError("xiazai shibai===" + titleAtlasName.ToLower());
            }
            LoggerHelper.Info("   download TitleAll_atlas over ");
            titlename.atlas = obj;
        }));
    }

    private IEnumerator GetTitleAtlas(string titleAtlasName, UISprite item, Achivedata data)
    {
        // Set before loading, so a disable that happens while the load is still pending still
        // unloads this name.
        CurrentAtlasName = titleAtlasName.ToLower();
        UIAtlas atlas = null;
        // Releases the previously shown title's atlas, by its lowercased name, before loading the
        // new one.
        if (item.atlas != null)
        {
            LuaHelper.UnloadObject(item.atlas.name.ToLower(), false);
            item.atlas = null;
        }
        if (LuaPanelManager.Instance != null)
        {
            // The yield waits for the load to finish, so atlas holds the callback's result,
            // possibly null, when it is assigned below.
            yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(), (obj) =>
            {
                if (obj == null)
                {
                    Debug.LogError("Download title name failed  !!!  ===  " + titleAtlasName.ToLower());
                }
                atlas = obj;
            }));

            item.atlas = atlas;
            item.spriteName = "00";
            item.MakePixelPerfect();
            UISpriteAnimation uiSpriteAnim = item.gameObject.GetComponent<UISpriteAnimation>();
            // Added only on first use and then reused, so repeated SetData calls don't stack
            // animation components.
            if (uiSpriteAnim == null)
            {
                uiSpriteAnim = item.gameObject.AddComponent<UISpriteAnimation>();
            }
            // Only entries with isJiHuo animate, at 12 frames per second from the first frame.
            // Others stay on sprite "00" and are greyed by _setGrey.
            if (data.isJiHuo)
            {
                uiSpriteAnim.enabled = true;
                uiSpriteAnim.framesPerSecond = 12;
                uiSpriteAnim.RebuildSpriteList();
                uiSpriteAnim.ResetToBeginning();
                uiSpriteAnim.Play();
            }
            else
            {
                uiSpriteAnim.enabled = false;
            }
            _setGrey(data.isJiHuo);
        }
    }

    /// <summary>
    /// With uiSprite assigned and a positive id, titlename shows picname and uiSprite loads the
    /// atlas "&lt;picname&gt;_atlas". For example, picname "abc" loads "abc_atlas". Otherwise both
    /// sprite names are cleared, and no atlas is loaded.
    /// </summary>
    private void _setSprite(Achivedata data)
    {
        //   设置称号图片
        if (uiSprite != null && data.id > 0)
        {
            titlename.spriteName = data.picname;
            // Started on GUIManager, so deactivating this item's GameObject doesn't stop the load.
            GUIManager.Instance.StartCoroutine(GetTitleAtlas(data.picname + "_atlas", uiSprite, data));
        }
        else
        {
            if (uiSprite != null)
            {
                uiSprite.spriteName = string.Empty;
            }
            titlename.spriteName = string.Empty;
        }

        // Runs in both branches, resizing titlename to its current sprite or to none.
        titlename.MakePixelPerfect();
    }

    /// <summary>
    /// 根据是否激活，设置颜色
    /// </summary>
    /// <param name="isJiHuo"></param>
    private void _setGrey(bool isJiHuo)
    {
        // A true isJiHuo removes the grey from both sprites, and a false one applies it.
        if (isJiHuo)
        {
            ExtensionMethods.SetGray(uiSprite, false);
            ExtensionMethods.SetGray(titlename,false); ;
        }
        else
        {
            ExtensionMethods.SetGray(uiSprite, true);
            ExtensionMethods.SetGray(titlename, true);
        }
    }

    private void _setWearBtn(bool flag)
    {
        if (flag)
        {
            GUIManager.BagPanel.SetWearBtn(true);
        }
        else
        {
            GUIManager.BagPanel.SetWearBtn(false);
        }
    }

    private void _setTakeOfBtn(bool flag)
    {
        if (flag)
        {
            GUIManager.BagPanel.SetTakeOffBtn(true);
        }
        else
        {
            GUIManager.BagPanel.SetTakeOffBtn(false);
        }
    }

    public void OnClickTitleSprite()
    {
        // The GameObject's name must be an integer string, or Convert.ToInt32 throws.
        GUIManager.BagPanel._curTileIndex = System.Convert.ToInt32(this.gameObject.name);
        GUIManager.BagPanel.SetTitleTips(curAchivedata);
        GUIManager.BagPanel.SetcurAchivedata(curAchivedata);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnDisable()
    {
        // Skipped when no per-title atlas was requested. Clearing the name makes a second disable
        // do nothing.
        if (CurrentAtlasName != string.Empty)
        {
            LuaHelper.UnloadObject(CurrentAtlasName, false);
            uiSprite.atlas = null;
            CurrentAtlasName = string.Empty;
        }
    }
}
