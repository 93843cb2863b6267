/*
 * Drives one level card in the copy map's single mode. InitCard(Variant, …) reads the level's
 * score, exp, gold, item, level requirement and state, builds the header and condition text, and
 * passes them to the second InitCard overload, which sets the labels and the locked, passed or
 * open look. It then picks which award labels show from the copy map's radio index and num, and
 * loads a background texture chosen by InitType. Clicks go back to the copy map through
 * RefreshData, which sends this card's open flag, header text, star count and 1-based index, so
 * InitCard must set isOpen, starNum and CurrentIndex first.
 */
using UnityEngine;
using Cross;
using System;

public class TemCardCtr : MonoBehaviour
{

    public UITexture BgTex;

    public UILabel UpText;

    public UILabel _award1;
    public GameObject _award1_title;
    public GameObject _award2_title;
    public UILabel _award3_title;
    public UILabel _award2;

    public UILabel LevelText;

    public GameObject Finished;

    public GameObject Tips;

    public UISprite itemSprite;

    int CurrentStar;

    bool isFinished;

    int CurrentIndex; 

    bool isOpen;
    /// <summary>
    /// The score from the level data, which RefreshData passes on.
    /// </summary>
    public int starNum = 0;
    /// <summary>
    /// Set to false for passed or locked cards and true for open ones.
    /// </summary>
    public bool isshow = true;

    #region 单人模式
    //初始化卡片
    public void InitCard(Variant data,int index,int InitType,int num)
    {
        _award1_title.transform.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab9");
        _award2_title.transform.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("copmappanel","copmappanellab10");
        CurrentIndex = index;
        string levelStr = "";
        int awardStars = 0;
        string awardRexp = "";
        string awardGold = "";
        string condition = "";

        // Missing keys leave the stars at 0 and the exp and gold text empty.
        if (data.ContainsKey("score"))
            awardStars = (int)data["score"];
        if (data.ContainsKey("exp"))
            awardRexp = data["exp"];
        if (data.ContainsKey("gold"))
            awardGold = data["gold"];
        starNum = awardStars;
        // An item appears only for a positive itm_id; its text is the localized item name followed
        // by " * " and itm_cnt.
        if (data.ContainsKey("itm_id") && (int)data["itm_id"] > 0)
        {
            cfg_var_base itemconfig = CfgDatabase.svrItemConfig.get_item_conf((uint)data["itm_id"]);
            // An item id with no config entry shows no item text.
            if (itemconfig == null)
                _award3_title.text = string.Empty;
            else
                _award3_title.text = SystemManager.database.GetLanguagePark("itemname", (string)data["itm_id"]) + " * " + (string)data["itm_cnt"];
        }
        else
            _award3_title.text = string.Empty;
        // Radio index 7 replaces any item text with a per-card string, fubenqianghua_1 for the
        // first card.
        if (GUIManager.pad_CopyMap._singleRadioIdx == 7)
        {
            _award3_title.text = SystemManager.database.GetLanguagePark("ui_fuben", "fubenqianghua_" + (index + 1));
        }
        // Difficulty text is used when InitType is above 1 and num is not 1; for example idx 0
        // reads diff_1. Otherwise the header is a level title plus tips_level_(index+1), and the
        // condition comes from needlvl.
        if (InitType > 1 && num !=1)
        {
            if (data.ContainsKey("idx"))
            {
                levelStr = SystemManager.database.GetLanguagePark("team_lvl", "diff_" + ((int)data["idx"]+1));
            }
        }
        else
        {
            if (data.ContainsKey("needlvl"))
                condition = data["needlvl"];
            levelStr = SystemManager.database.GetLanguagePark("common", "level_title") + ":" +
                       SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_level_" + (index + 1));
        }

        #region 检查战队等级
        if (data.ContainsKey("needlvl2"))
        {
            string limitText = SystemManager.database.GetLanguagePark("register_award", "t_LvlLimit");

            // needlvl2 is either two numbers joined by an underscore or a single number. "3_50"
            // gives carrlvl 3 and lvl 50, shown as the transfar_3 text followed by 50, while "50"
            // gives carrlvl 0 and shows 50.
            string[] strArry = ((string)data["needlvl2"]).split("_");
            int carrlvl = 0;
            int lvl = 0;
            if (strArry.Length > 1)
            {
                carrlvl = Convert.ToInt32(strArry[0].Trim());
                lvl = Convert.ToInt32(strArry[1].Trim());
            }
            else
            {
                lvl = Convert.ToInt32(strArry[0].Trim());
            }


            string requiredLevel = strArry.Length > 1 ? SystemManager.database.GetLanguagePark("transfer", "transfar_" + carrlvl) + lvl : lvl.ToString();

            limitText = DebugTrace.Printf(limitText, new string[] { requiredLevel });
            string colorStr = string.Empty;
            // When the player meets both levels the color prefix is empty; otherwise the limit
            // text is prefixed with the red tag.
            colorStr = (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level,  lvl, PlayerManager.characterInfo.carrlvl, carrlvl)) ? "" : "[d61414]";
            GUIManager.pad_CopyMap.ShowSingleLvlLimit(colorStr + limitText, colorStr);
        }
        #endregion
        // initStat encodes the state for the second InitCard: 1 open, 0 passed, 2 locked. Any
        // other state keeps 1 and leaves isOpen unchanged.
        int initStat = 1;

        if ((string)data["state"] == "open")
        {
            initStat = 1;
            isOpen = true;
            BgTex.color = new Color(1, 1, 1, 1);
        }
            
        else if ((string)data["state"] == "pass")
        {
            initStat = 0;
            isOpen = true;
            isshow = false;
            BgTex.color = new Color(0, 0, 0, 1);
        }
        else if ((string)data["state"] == "lock")
        {
            initStat = 2;
            isOpen = false;
            BgTex.color = new Color(0, 0, 0, 1);
            // Only when InitType is above 2 and num is 0 do the second and third locked cards get
            // a tip as their condition.
            if (InitType > 2 && num==0)
            {
                if(index==1)
                    condition = SystemManager.database.GetLanguagePark("ui_text", "multilevel_Tips1");
                else if (index==2)
                    condition = SystemManager.database.GetLanguagePark("ui_text", "multilevel_Tips2");
            }
            
        }
        // The last argument shows Tips when the state is lock, which isFinish 2 also does.
        InitCard(awardStars, "", levelStr, awardRexp, awardGold, condition, initStat, (string)data["state"] == "lock");
        // A selected card becomes the static selection. It scrolls into view only when there are
        // more than three cards, and it pushes its data to the lower panel.
        if (data.ContainsKey("select") && data["select"])
        {
            
            Pad_CopyMap.SelectIndex = index;
            if (GUIManager.pad_CopyMap.GetTemCardCount() > 3)
                GUIManager.pad_CopyMap.MoveScrollView(index);
            RefreshData();
        }
        itemSprite.gameObject.SetActive(true);
        _award1_title.SetActive(true);
        _award2_title.SetActive(true);
        // Item text starts hidden and only the branches below show it; it stays hidden for type 0,
        // or for num 0 with type 1.
        _award3_title.gameObject.SetActive(false);
        int type = GUIManager.pad_CopyMap._singleRadioIdx;
        if(num == 0)
        {
            if (type == 0 || type == 1)
            {
                _award1_title.SetActive(true);
                _award2_title.SetActive(true);
            }
            else if (type == 4 || type == 6 || type == 7 || type == 8)
            {
                _award1_title.SetActive(false);
                _award2_title.SetActive(false);
                _award3_title.gameObject.SetActive(true);
            }
            else
            {
                _award1_title.SetActive(true);
                _award2_title.SetActive(false);
                _award3_title.gameObject.SetActive(true);
            }
        }
        else
        {
            if (type == 0)
            {
                _award1_title.SetActive(true);
                _award2_title.SetActive(true);
            }
            else
            {
                _award1_title.SetActive(true);
                _award2_title.SetActive(false);
                _award3_title.gameObject.SetActive(true);
            }
        }
        
        if (num == 0)
        {


            // For personal boss with num 0, the texture follows the difficulty text in levelStr by
            // fixed substrings; if none matches, nothing loads and the previous texture stays.
            switch (InitType)
            {

                case (int)ModeType.MST_PVE:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    
                    break;
                case (int)ModeType.MST_PVE_TOWER:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    break;
                case (int)ModeType.MST_PVE_PersonalBOSS:
                    if (levelStr.Contains("普通"))
                    {
                        LuaHelper.LoadTexture("copymap_putong", _setBGTexeutre);
                    } else if (levelStr.Contains("精英"))
                    {
                        LuaHelper.LoadTexture("copymap_jingying", _setBGTexeutre);
                    } else if (levelStr.Contains("噩夢"))
                    {
                        LuaHelper.LoadTexture("copymap_emeng", _setBGTexeutre);
                    }
                    break;
            }
        }
        else
        {
            switch (InitType)
            {
                case (int)ModeType.MST_PVE:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    break;
                case (int)ModeType.MST_PVE_TOWER:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    break;
                case (int)ModeType.MST_PVE_PersonalBOSS:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    break;
                case (int)ModeType.MST_PVE_Worship:
                    LuaHelper.LoadTexture("copymap_fb", _setBGTexeutre);
                    break;
            }
        }
    }

    private void _setBGTexeutre(Texture2D txt)
    {
        // A null texture leaves the current one in place.
        if (txt != null)
        {
            BgTex.mainTexture = txt;
            BgTex.MakePixelPerfect();
        }
    }

    //设置卡片内容
    public void InitCard(int starCount, string TexName, string textUp, string award1, string award2, string levelText,int isFinish, bool locked)
    {
        CurrentStar = starCount;
        isFinished = isFinish == 0;
        UpText.text = textUp;
        _award1.text = award1;
        _award2.text = award2;
        LevelText.text = levelText;
        Finished.SetActive(isFinished);
        Tips.SetActive(locked);

        if (isFinish == 2)
        {
            Tips.SetActive(true);
            isshow = false;
            BgTex.color = new Color(0, 0, 0, 1);
        }
        else if (isFinish == 0)
        {
            isshow = false;
            BgTex.color = new Color(0, 0, 0, 1);   
        }
        else if (isFinish == 1)
        {
            isshow = true;
            BgTex.color = new Color(1, 1, 1, 1);
        }
        
    }

    //点击卡片
    public void ClickMessage()
    {
        RefreshData();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    //切换卡片
    public void TogUpCard()
    {
        // Resets every card in the copy map's list to y 0 and lifts this one to y 61; assigning a
        // Vector2 sets z to 0.
        foreach (TemCardCtr card in GUIManager.pad_CopyMap.CurrentCardList)
        {
            card.transform.localPosition = new Vector2(card.transform.localPosition.x, 0);
        }
        transform.localPosition = new Vector2(transform.localPosition.x, 61);
    }

    //刷新画面信息
    public void RefreshData()
    {
        GUIManager.pad_CopyMap.InitDownContent(isOpen, UpText.text, starNum);
        GUIManager.pad_CopyMap.RefreshSingleLvlInfo((uint)(CurrentIndex+1));
    }

    public void ClickItemMessage()
    {
        // Scrolls to this card and refreshes the lower panel before opening its award window.
        GUIManager.pad_CopyMap.MoveScrollView(CurrentIndex);
        RefreshData();
        GUIManager.pad_CopyMap.ShowAwardItemWindow(CurrentIndex);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    #endregion
}
