/*
 * Fills the floor-map panel. Awake sets six fixed labels from the language table. LoadTex and
 * UnloadTex load and release the same four named textures. SetTowerTileInfo shows one child button
 * under FatherPos per data entry, moves the selection marker ModelTrans onto the chosen floor and
 * hides unused children. Other setters write counts, the first-clear name, reward icons and the
 * chapter art and animation. OpenCloak and OpenScoreShop hide the marker, reset PadBase's shared
 * callback state and open another panel.
 */
using Cross;
using UnityEngine;
using System.Collections.Generic;

public class NineContent : MonoBehaviour
{
    //第几层
    public Transform FatherPos;
    //模型位置
    public GameObject ModelTrans;
    //剩余次数
    public UILabel ResetCnt;
    //剩余购买次数
    public UILabel RestBuyCnt;
    //第一次通关奖励列表
    public Transform ItemList;
    //层数贴图
    public TextureManager IndexLevel;
    //当前/总重数
    public UILabel CarAnnMax;
    //第一次通关者名字
    public UILabel FirstPassName;
    //特效
    public UISpriteAnimation Effect;
    public UILabel uilable1;
    public UILabel uilable2;
    public UILabel uilable3;
    public UILabel uilable4;
    public UILabel uilable5;
    public UILabel uilable6;

    public UITexture towerBg;
    public UITexture towerBottom;
    public UITexture[] tower;
    private void Awake()
    {
        uilable1.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab1");
        uilable2.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab2");
        uilable3.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab3");
        uilable4.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab4");
        uilable5.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab5");
        uilable6.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab6");
    }
    //加载爬塔贴图
    public void LoadTex()
    {
        // Each texture is assigned inside its load callback. A null texture leaves the old one in
        // place.
        LuaHelper.LoadTexture("towerbg", delegate(Texture2D tex)
        {
            if (tex != null)
            {
                towerBg.mainTexture = tex;
            }
        });
        LuaHelper.LoadTexture("towerbottom", delegate(Texture2D tex)
        {
            if (tex != null)
            {
                towerBottom.mainTexture = tex;
            }
        });
        LuaHelper.LoadTexture("towerselect", delegate(Texture2D tex)
        {
            if (tex != null)
            {
                ModelTrans.GetComponent<UITexture>().mainTexture = tex;
            }
        });
        // All four tower pieces share one texture, and it is loaded only when exactly four are
        // assigned.
        if (tower.Length == 4)
        {
            LuaHelper.LoadTexture("tower", delegate(Texture2D tex)
            {
                if (tex != null)
                {
                    tower[0].mainTexture = tex;
                    tower[1].mainTexture = tex;
                    tower[2].mainTexture = tex;
                    tower[3].mainTexture = tex;
                }
            });
        }
    }
    /// <summary>
    /// Releases the same names LoadTex loads, so the two calls are used as a pair.
    /// </summary>
    public void UnloadTex()
    {
        LuaHelper.UnloadObject("towerbottom");
        LuaHelper.UnloadObject("towerbg");
        LuaHelper.UnloadObject("tower");
        LuaHelper.UnloadObject("towerselect");
    }

    /// <summary>
    /// OpenCloak sets this to whether the selection marker was visible just before it hid it.
    /// </summary>
    public bool flag;
    /// <summary>
    /// The marker is always put back at local position (1,1,1) under its current parent.
    /// </summary>
    public void ShowTowerSel(bool isshow)
    {
        if (!isshow)
        {
            ModelTrans.SetActive(false);
        }
        else
        {
            ModelTrans.SetActive(true);
        }
        ModelTrans.transform.localPosition = Vector3.one;
    }
    /// <summary>
    /// Each entry needs "index", "lvlname" and "select", and FatherPos needs at least as many
    /// children as there are entries. Every child needs a third child holding a UILabel for the
    /// floor name.
    /// </summary>
    public void SetTowerTileInfo(List<Variant> dataArr, int index)
    {
        if (FatherPos != null && dataArr.Count > 0)
        {
            //更新按钮列表
            for (int i = 0; i < dataArr.Count; i++)
            {
                FatherPos.GetChild(i).gameObject.SetActive(true);
                FatherPos.GetChild(i).name = dataArr[i]["index"]._str;
                FatherPos.GetChild(i).GetChild(2).GetComponent<UILabel>().text = dataArr[i]["lvlname"]._str;
                if (dataArr[i]["select"]._bool)
                {

                    GUIManager.pad_CopyMap.RefreshTowerDropItemPage(dataArr[i]);
                    // When the first entry is selected, the marker is hidden. Otherwise it sits on
                    // the previous floor's button, except at TOWER_LVL18, where it sits on the
                    // selected floor itself.
                    if (i - 1 >= 0)
                    {
                        if (index == (int)copytower_level.TOWER_LVL18)
                        {
                            ModelTrans.transform.parent = FatherPos.GetChild(i).GetChild(1);
                        }
                        else
                        {
                            ModelTrans.transform.parent = FatherPos.GetChild(i-1).GetChild(1);
                        }

                        ModelTrans.transform.localPosition = Vector3.one;
                        // The depth rises with the floor so the marker draws above the lower
                        // buttons. For example, entry 3 gets depth 7.
                        ModelTrans.GetComponent<UITexture>().depth = 2 * i + 1;
                        // The marker stays hidden while the sweep panel is open.
                        if (GUIManager.pad_CopyMap.nineSweepPanel.gameObject.activeSelf)
                        {
                            ModelTrans.SetActive(false);
                        }
                        else
                        {
                            ModelTrans.SetActive(true);
                        }
                        
                    }
                    else
                    {
                        ModelTrans.SetActive(false);
                    }
                }
            }
        }

        // Hides the leftover buttons from earlier, longer lists. For example, 5 entries under 9
        // children hide children 5 to 8.
        for (int i = dataArr.Count; i < FatherPos.childCount; i++)
        {
            FatherPos.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void SetResetCnt(string txt)
    {
        if (ResetCnt != null)
        {
            ResetCnt.text = txt;
        }
    }

    public void SetRestBuyCnt(string txt)
    {
        if (RestBuyCnt != null)
        {
            RestBuyCnt.text = txt;
        }
    }

    /// <summary>
    /// Reward i goes into ItemList child i, so ItemList must have at least as many children as the
    /// list has entries.
    /// </summary>
    public void SetDropAwd(List<Variant> data)
    {
        if (ItemList != null)
        {
            for (int i = 0; i < data.Count; i++)
            {
                ItemList.GetChild(i).GetComponent<GuiBagItem>().SetValue(data[i]["tpid"]._int32);
            }
        }
    }

    public void SetCurFloor(string cur, string max)
    {
        if (CarAnnMax != null)
        {
            CarAnnMax.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab7") + cur + "/" + max;
        }
    }

    /// <summary>
    /// Chapters above 9 use the ninth chapter's art. For example, 12 loads "floor_9".
    /// </summary>
    public void SetChapter(int chaper)
    {
        if (chaper > 9)
        {
            chaper = 9;
        }
        if (IndexLevel != null)
        {
            IndexLevel.TextureName = "floor_" + chaper;
            IndexLevel.LoadTextureNow("floor_" + chaper);
            // English text sits at a different x offset from other languages.
            if (LocalizationManager.Instance.LanguageType == LanguageType.English)
            {
                IndexLevel.transform.localPosition = new Vector3(63f, 0f, 0f);
            }
            else
            {
                IndexLevel.transform.localPosition = new Vector3(-23f, 0f, 0f);
            }
            
        }
        // The animation is reset and its sprite list rebuilt, because the sprite name prefix
        // changes with the chapter.
        Effect.ResetToBeginning();
        Effect.namePrefix = "第" + chaper + "重天_";
        Effect.RebuildSpriteList();
        Effect.Play();
    }

    public void SetFloorTxt(string txt)
    {
    }

    public void SetFirstPass(string txt)
    {
        if (FirstPassName != null)
        {
            FirstPassName.text = txt;
        }
    }

    public void OpenCloak()
    {
        if (ModelTrans.activeSelf)
        {
            flag = true;
            ModelTrans.SetActive(false);
        }
        else
        {
            flag = false;
        }
        // Clears the shared PadBase callback state and asks for a callback before the cloak pad
        // opens.
        PadBase.cachePb = null;
        PadBase.callback = null;

        PadBase.needCallBack = true;

        GUIManager.PadCloak.ShowPad(true);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Unlike OpenCloak, this hides the marker without recording its state in flag.
    /// </summary>
    public void OpenScoreShop()
    {
        ModelTrans.SetActive(false);
        PadBase.cachePb = null;
        PadBase.callback = null;

        PadBase.needCallBack = true;

        GUIManager.CloakConvertPanel.ShowPad(true,0);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
}
