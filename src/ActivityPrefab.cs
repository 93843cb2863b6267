/*
 * Fills and drives one activity card in the activity hall list. SetInfo stores the card's name,
 * time, attend text, texture key and data. It then marks the card as centred when the hall panel's
 * ActIndex equals the number in the parent object's name, and runs the Set* steps that pick
 * textures, labels and drop slots. A click on a card that is not centred selects it through
 * OnClickAct. A click on the centred card opens the pet pad when it is the last child of
 * OnlineList, and otherwise asks the hall panel to enter.
 */
using System;
using Cross;
using UnityEngine;

public class ActivityPrefab : MonoBehaviour
{
    public TextureManager actName;
    public UILabel actTime;
    public TextureManager isAttend;
    public UITexture actSprite;
    public UITexture selectSprite;
    public GameObject propgo;
    public UILabel propname;
    public UITexture baseBg;
    public UITexture midBg;

    public UILabel timeLab;
    public UILabel dropLab;

    public GuiBagItem[] gbis;

    private string _actName;
    private string _actTime;
    private string _isAttend;
    private string _Uitexture;
    private bool IsCenter;
    /// <summary>
    /// Activity record from SetInfo; its "itms" list feeds the drop slots, and OnClickAct does
    /// nothing while it is null.
    /// </summary>
    private Variant _data;

    /// <summary>
    /// Cached in Awake; SetCenter changes its depth to lift the centred card above the others.
    /// </summary>
    private UIPanel _panel;

    public ActivityPrefab()
    { 
    
    }

    public void Awake()
    {
        _panel = GetComponent<UIPanel>();
        // Set once per Awake from the language table; later SetInfo calls leave it as it is.
        dropLab.text = SystemManager.database.GetLanguagePark("exam", "examination2");
    }

    public void SetPrefabName()
    {
        if (!_actName.IsNullOrEmpty())
        {
            string langue = string.Empty;
            // Maps known activity names to texture keys; the two treasure entries share
            // "activity_qzbg", and two spellings share "activity_xlzd". Any other name is used as
            // the texture key unchanged.
            switch (_actName)
            {
                case "門派戰":
                    langue = "activity_mpz";
                    break;
                case "勢力戰":
                    langue = "activity_slz";
                    break;
                case "江湖泡點":
                    langue = "activity_jhpd";
                    break;
                case "奇珍寶閣":
                    langue = "activity_qzbg";
                    break;
                case "雙倍奇珍寶閣":
                    langue = "activity_qzbg";
                    break;
                case "武林血戰":
                    langue = "activity_wlxz";
                    break;
                case "修煉之地":
                case "修炼之地":
                    langue = "activity_xlzd";
                    break;
                case "萌宠出击":
                    langue = "activity_mccj";
                    break;
                default:
                    langue = _actName;
                    break;
            }
            // The key is stored on the manager and the texture is loaded at once, so the card
            // shows it without waiting.
            actName.TextureName = langue;
            actName.LoadTextureNow(langue);
        }
    }

    public void SetIsAttend()
    {
        // An empty attend text leaves whatever texture the card showed before.
        if (!_isAttend.IsNullOrEmpty())
        {
            // Any text containing "开启中" picks "activity_zzjx"; every other non-empty text picks
            // "activity_jjkq".
            if (_isAttend.Contains("开启中"))
            {
                isAttend.TextureName = "activity_zzjx";
                isAttend.LoadTextureNow("activity_zzjx");
            }
            else
            {
                isAttend.TextureName = "activity_jjkq";
                isAttend.LoadTextureNow("activity_jjkq");
            }
        }
    }

    public void SetTimeStr()
    {
        // An empty time leaves both labels unchanged, so a reused card keeps its old time text.
        if (!_actTime.IsNullOrEmpty())
        {
            actTime.text = _actTime;
            timeLab.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab1");
        }
    }

    public void SetUITexture(string name)
    {
        if (!name.IsNullOrEmpty())
        {
            // propgo is hidden first, so an unknown key leaves it hidden; "sbqzbg" reuses the
            // "output4" label and the qzbg background. Unknown keys only log, and actSprite keeps
            // its previous texture.
            propgo.SetActive(false);
            switch (name)
            {
                case "mpz":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output1");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_mpz");
                    break;
                case "slz":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output2");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_slz");
                    break;
                case "jhpd":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output3");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_jhpd");
                    break;
                case "qzbg":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output4");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_qzbg");
                    break;
                case "sbqzbg":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output4");
                    _setBGSprite("activitybg_qzbg");
                    propgo.SetActive(true);
                    break;
                case "wlxz":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output5");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_wlxz");
                    break;
                case "xlzd":
                    propname.text = SystemManager.database.GetLanguagePark("newpanel", "output6");
                    propgo.SetActive(true);
                    _setBGSprite("activitybg_xlzd");
                    break;
                default:
                    Debug.Log("在线活动名字：" + name);
                    break;
            }
        }
    }

    public void HandleCenter()
    {
        // Depth and highlight follow IsCenter either way; the other cards are greyed only when
        // this card is centred.
        SetCenter(IsCenter);
        if (IsCenter)
        {
           GUIManager.ActivityHallPanel.SetBesidesGrey();
        }
    }

    public void SetCenter(bool isCenter)
    {
        // Depth 103 against 102 draws the centred card above its neighbours.
        if (isCenter)
        {
            _panel.depth = 103;
        }
        else
        {
            _panel.depth = 102;
        }

        selectSprite.gameObject.SetActive(isCenter);
    }

    public void SetInfo(string name, string time, string texturename, string attend,Variant data )
    {
        _data = data;
        _actName = name;
        _actTime = time;
        _isAttend = attend;
        _Uitexture = texturename;

        // The parent's name must parse as an integer, or Convert.ToInt32 throws; e.g. parent "3"
        // with ActIndex 3 makes this card centred.
        if (GUIManager.ActivityHallPanel.ActIndex == Convert.ToInt32(gameObject.transform.parent.name))
        {
            IsCenter = true;
        }
        else
        {
            IsCenter = false;
        }

        // Fields are set above first because each step reads them; SetDropItems reads
        // _data["itms"].
        SetPrefabName();
        SetIsAttend();
        SetTimeStr();
        SetUITexture(_Uitexture);
        HandleCenter();
        SetDropItems();
    }

    public void OnJoinAct()
    {
        // Same index test as SetInfo: only the centred card acts on a join click.
        if (GUIManager.ActivityHallPanel.ActIndex == Convert.ToInt32(gameObject.transform.parent.name))
        {
            // The last card is the one whose index is childCount - 1; with 5 children, index 4
            // opens the pet pad instead of entering.
            if (GUIManager.ActivityHallPanel.ActIndex == GUIManager.ActivityHallPanel.OnlineList.transform.childCount-1)
            {
                // Level and carrlvl thresholds read from the client config for this entry.
                int lvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("pet_go_active");
                int carr = CfgDatabase.clientGeneralConfig.GetCommonConfInt("pet_go_active_carrlvl");
                if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, lvl, PlayerManager.characterInfo.carrlvl, carr))
                {
                    GUIManager.taijiPan.ShowPad(true);
                    // Switches the pad to its second left tab.
                    GUIManager.taijiPan.leftToggle[0].Set(false);
                    GUIManager.taijiPan.leftToggle[1].Set(true);
                }
                else
                {
                    // Only the level threshold is put into the tip text.
                    UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","mdlg_script_activity_53"), new string[]{lvl.ToString()}), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
            }
            else
            {
                GUIManager.ActivityHallPanel.EnterLVL();
            }
        }
        else
        {
            // A first click on a card that is not centred only selects it.
            OnClickAct();
        }
    }

    public void OnClickAct()
    {
        if (_data == null)
        {
            return;
        }
        // Records this card as current on the hall panel before centring it, so a later join click
        // passes the index test.
        GUIManager.ActivityHallPanel.ActIndex = Convert.ToInt32(gameObject.transform.parent.name);
        GUIManager.ActivityHallPanel.currAct = _data;
        IsCenter = true;
        HandleCenter();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
    }

    public void SetDropItems()
    {
        // Only slots 0 and 1 are filled or hidden; e.g. with one item, slot 0 shows its tpid and
        // slot 1 is cleared and hidden. Slots from index 2 are left untouched.
        for (int i = 0; i < gbis.Length; i++)
        {
            if (i < 2)
            {
                if (i < _data["itms"].Count)
                {
                    Variant data = _data["itms"][i];
                    gbis[i].SetValue(data["tpid"]._int);
                    gbis[i].SetActive(true);
                }
                else
                {
                    gbis[i].SetValue(null);
                    gbis[i].SetActive(false);
                }
            }
        }
    }
    private void OnEnable()
    {
        // Textures arrive through callbacks, so each UITexture keeps its old texture until its
        // load completes.
        LuaHelper.LoadTexture("activity_select", (x) =>
        {
            selectSprite.mainTexture = x;
        });
        LuaHelper.LoadTexture("activity_base2", (x) =>
        {
            midBg.mainTexture = x;
        });
        LuaHelper.LoadTexture("activity_base", (x) =>
        {
            baseBg.mainTexture = x;
        });
    }

    protected void OnDisable()
    {
      
    }

    void _setBGSprite(string name)
    {
        // A null name loads nothing; any other string is passed on as a texture key.
        if (name != null)
        {
            LuaHelper.LoadTexture(name, (x) => { actSprite.mainTexture = x; });
        }
    }
}
