/*
 * Runs the skill window, which has four tabs: qigong skills (1), attack books (2), assist books
 * (3) and cloak skills (4). Server data enters through refreshSkillList and refreshBookList, which
 * sort skills and books by their config type. The "_reset" lists and the grouped _qiGongSkillData
 * are then built from those sorted lists and the career and camp config. Each showTogN hides every
 * list, shows its own pair and calls refreshSkillData, which dispatches on curTogID; the
 * first-open flags decide whether rows are built or reused. An upgrade turns config levels into a
 * MultiNeed, checks it with isCanUpSkillLvl, then sends SendSkillUpMsg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pad for the skill window. Its tab state lives in curTogID, curTogTitleID and the first-open
/// flags, and is shared by every show, refresh and upgrade method.
/// </summary>
public class PlayerSkills : PadBase
{
  /// <summary>
  /// Parent of the qigong rows. tfLeftList2, tfLeftList3 and tfLeftList4 hold the attack, assist
  /// and cloak rows. closAllTog hides all four, and each showTogN enables only its own list again.
  /// </summary>
  public Transform tfLeftList;

  public Transform tfLeftList2;

  public Transform tfLeftList3;

  public Transform tfLeftList4;

  /// <summary>
  /// Right-hand panel paired with tfLeftList. rightList2 to rightList4 pair with the other tabs in
  /// the same way.
  /// </summary>
  public GameObject rightList;

  public GameObject rightList2;

  public GameObject rightList3;

  public GameObject rightList4;

  public UIScrollView QIscrollview;

  public UIScrollView ATTscrollview;

  public UIScrollView Assscrollview;

  public UIGrid LeftToggles;

  public UIToggle LeftTog1;

  public UIToggle LeftTog2;

  public UIToggle LeftTog3;

  public UIToggle LeftTog4;

  public GameObject QISkillPrefab;

  /// <summary>
  /// Prefab for book rows. Creatattack_Skills and Creatassis_Skills both instantiate it, so attack
  /// and assist rows share one component type, GuiSkillTemple.
  /// </summary>
  public GameObject AttSkillPrefab;

  public GameObject CloakSkillPrefab;

  public CloakTips tips;

  /// <summary>
  /// RefreshQiDate pairs entry i with dictionary key i, so it needs one row per qigong group in the
  /// same order. When the counts differ, that method returns without updating any row.
  /// </summary>
  public List<QiskillPrefab> qiSkill = new List<QiskillPrefab>();

  /// <summary>
  /// Holds one row per attack book. Its index follows _resetAttkBookListarr, and changebookTxt and
  /// ShowSkillslvl rely on that when they look a row up by the book list's index.
  /// </summary>
  private List<GuiSkillTemple> attSkill = new List<GuiSkillTemple>();

  /// <summary>
  /// Holds one row per assist book. Its index follows _resetAssisBookListArr in the same way that
  /// attSkill follows the attack list.
  /// </summary>
  private List<GuiSkillTemple> assisSkill = new List<GuiSkillTemple>();

  /// <summary>
  /// Creatcloak_Skills creates these rows, one per cloakConf entry. RefreshCloakDate reads the
  /// first skillCont of them by index.
  /// </summary>
  private List<skillCloakprefab> cloakSkill = new List<skillCloakprefab>();

  public PlayerSkillsIntro ShowATTTipPanel;

  public PlayerSkillsIntro ShowASSTipPanel;

  /// <summary>
  /// Holds the active tab: 1 qigong, 2 attack, 3 assist, 4 cloak, and 0 before any tab has been
  /// shown. refreshSkillData, changebookTxt, ResetList, ShowRule and getCurNeedShowBookSkill all
  /// branch on it. addNewSkill also sets it directly to the tab of a newly learned skill.
  /// </summary>
  public int curTogID;

  /// <summary>
  /// Index of the selected book in the current tab's reset book list. changebookTxt sets it when
  /// the book's bkid matches. btn_UPbook and getCurNeedShowBookSkill read it back, so it must stay
  /// within that list's range.
  /// </summary>
  public int curTogTitleID;

  public skillsInfo CurrSkinfo;

  /// <summary>
  /// Book selected by changebookTxt. btn_UPbook does nothing while it is null, so an upgrade needs
  /// a selection first.
  /// </summary>
  public skillbooks CurrBook;

  /// <summary>
  /// Stays true until showTog1(0) runs once. While true, ShowPad and showTog1 take the build path
  /// (SetQIskILL, which also fills the career and qexp labels). After that they re-request server
  /// data and refresh the existing rows.
  /// </summary>
  private bool FirstOpen = true;

  public GameObject ShowQiPanel;

  public skillprefabpanel _skillprefabpanel;

  public UILabel QiSkillPageCarrName;

  public UILabel QiSkillQexp;

  public GameObject QiPoint;

  public GameObject AttPoint;

  public GameObject AuxPoint;

  /// <summary>
  /// Index of the attack book to open when tab 2 is shown. RefreshAttData overwrites it for each
  /// learned book, so the last learned book in list order wins. Example: with books learned at
  /// indices 0 and 2, it ends as 2.
  /// </summary>
  private int _AttIDIndex = 0;

  public UIScrollView Attcurskill;

  public UIScrollView Attnextskill;

  private Dictionary<int, List<PlayerSkills.cur_process>> assprocesslist = new Dictionary<int, List<PlayerSkills.cur_process>>();

  private int _AssIDIndex = 0;

  public UIScrollView Asscurskill;

  public UIScrollView Assnextskill;

  /// <summary>
  /// Learned skills of the book shown on the right. changebookTxt clears and refills it each time
  /// it gets a skill list. The constructor argument 3 is only the initial capacity.
  /// </summary>
  public List<skillsInfo> skindex = new List<skillsInfo>(3);

  public UILabel CloakSkillName;

  public GameObject NoCloakSkillMsg;

  public GuiBagItem CloakBagItem;

  public UIGrid gridOne;

  /// <summary>
  /// showTog2 clears this flag after its first pass. While it is true, SetATTSKillData destroys and
  /// recreates the attack rows. firstopentog3 and firstopentog4 play the same role for tabs 3 and
  /// 4.
  /// </summary>
  private bool firstopentog2 = true;

  private bool firstopentog3 = true;

  private bool firstopentog4 = true;

  /// <summary>
  /// Bonus added to each qigong skill's configured maximum level. OnEnable recomputes it from
  /// equipped items, and upLvlQiGong and _canLearnQiSkills add it to the maximum.
  /// </summary>
  public int limitAddNum;

  /// <summary>
  /// Sprite animation started by PlayBomEff. Update hides its object once the animation is no
  /// longer playing.
  /// </summary>
  public UISpriteAnimation bomEffect;

  /// <summary>
  /// Tween that ShowTipEff plays when a book upgrade fails for lack of items. isCanUpSkillLvl hides
  /// it when the next level needs no items.
  /// </summary>
  public UIPlayTween playTween;

  public UILabel QigongPiontLab;

  public UILabel RepairLab;

  public UISprite Repair;

  public UISprite unRepair;

  public UILabel RepairItem;

  public UILabel PopWindowlab0;

  public UILabel PopWindowlab1;

  public UILabel PopWindowlab2;

  public UILabel CloakNowTitle;

  public UILabel CloakMs;

  public UILabel CloakNo;

  public UILabel CloakBtnName;

  public Transform AttChildList;

  public GameObject AttRise1;

  public GameObject AttRise2;

  public Transform AssChildList;

  public GameObject AssRise1;

  public GameObject AssRise2;

  public UITexture bg;

  public UILabel cloakName;

  public UILabel titleName;

  public UILabel btnName;

  /// <summary>
  /// Bag entry of the item configured under "clear_qexp_need_itemid". checkrepairitem and clearQexp
  /// set it, and Doclear uses it after the player confirms the dialog.
  /// </summary>
  private BagItem item;

  public GameObject jiahao;

  public GameObject goToTips;

  public GuiBagItem Item;

  public UILabel ItemName;
  /// <summary>
  /// Raw skill lists split by config skill_type in refreshSkillList. They stay null until that
  /// first call, which is why addNewSkill checks each list for null before appending.
  /// </summary>
  protected List<skillsInfo> _skillArr;
  protected List<skillsInfo> _attkSkillArr;
  protected List<skillsInfo> _assisSkillArr;
  protected List<skillsInfo> _cloakSkillArr;
  /// <summary>
  /// Owned books split by bk_type, 1 for attack and 2 for assist. refreshBookList replaces both on
  /// every call.
  /// </summary>
  protected List<skillbooks> _atkBookArr = new List<skillbooks>();
  protected List<skillbooks> _assisBookArr = new List<skillbooks>();
  /// <summary>
  /// Qigong skills whose mark is not "general". _changeSkillListArr replaces or appends its
  /// entries.
  /// </summary>
  private List<skillsInfo> _resetSkillListarr;
  /// <summary>
  /// Career-level table for the qigong groups. A group's key in _qiGongSkillData is its index in
  /// this array. Example: a skill whose config carr_lvl is 5 goes into group 4, and any carr_lvl
  /// missing from the table falls into group 0.
  /// </summary>
  private int[] curCarrLVL = new int[]
{
    0,
    1,
    2,
    3,
    5,
    6,
    8,
    9,
    11,
    12,
    13,
    15,
    17
};
  /// <summary>
  /// Maps each group index to the configured qigong skills for that career level and the player's
  /// carr. Learned entries replace configured ones with the same skid, and each list is sorted by
  /// skid.
  /// </summary>
  private Dictionary<int, List<skillsInfo>> _qiGongSkillData = new Dictionary<int, List<skillsInfo>>();
  /// <summary>
  /// Holds every attack book listed for the player's career and camp, minus hidden ids. Owned books
  /// appear as they are; the rest become placeholders with bk_lvl 0 and islearn false.
  /// </summary>
  private List<skillbooks> _resetAttkBookListarr = new List<skillbooks>();
  private List<skillbooks> _resetAssisBookListArr = new List<skillbooks>();
  /// <summary>
  /// Attack skills whose mark is not "general". _resetAssisSkillList below holds the same for
  /// assist skills.
  /// </summary>
  private List<skillsInfo> _resetAttkSkillList;
  private List<skillsInfo> _resetAssisSkillList;
  /// <summary>
  /// addNewSkill sets this for attack and assist skills. The next RefreshAttData or
  /// RefreshASSISData then reselects the last learned book once and clears the flag.
  /// </summary>
  private bool isAddNewSkill;
  /// <summary>
  /// OnSelfLvlup passes this as the out target of isCanUpSkillLvl, so after that call it holds the
  /// latest failure messages.
  /// </summary>
  public List<string> arrFailedMsg = new List<string>();
  /// <summary>
  /// The message-building isCanUpSkillLvl sets this to true only when an item check fails.
  /// upLvlBook reads it to decide whether to play the missing-item tween.
  /// </summary>
  private bool _showEff;
  private skillbooks _curShowAttkSkillData;
  /// <summary>
  /// Education config entries with skid above zero, keeping only the first entry for each skid.
  /// Their order fixes the order of the cloak rows.
  /// </summary>
  private List<cfg_general_education> cloakConf = new List<cfg_general_education>();
  private List<skillsInfo> _cloakSkillList = new List<skillsInfo>();
  /// <summary>
  /// Number of cloak config entries fixed on the first tab-4 open. RefreshCloakDate uses it as the
  /// loop bound over both cloakConf and cloakSkill.
  /// </summary>
  private int skillCont;
  private bool isBreak;

  /// <summary>
  /// Awake writes each tab title into a pair of these labels (0/1, 2/3, 4/5, 6/7), so the array
  /// needs at least eight entries.
  /// </summary>
  [Header("读表")]
  public UILabel[] leftLabel;

  /// <summary>
  /// 修复刘海屏适配
  /// </summary>
  [Header("X适配")]
  public UIAnchor anchorFit;

    /// <summary>
    /// Fills the static captions from the language table, each looked up by section and key. The
    /// three popup labels may be unassigned and are skipped when null. Every other referenced label
    /// must be assigned, or the first null one stops Awake before AdjustForIpx runs.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        this.QigongPiontLab.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab1");
        this.RepairLab.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab2");
        this.unRepair.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab2");
        this.CloakNowTitle.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab8");
        this.CloakMs.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab9");
        this.CloakNo.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab10");
        this.CloakBtnName.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab13");
        this.cloakName.text = SystemManager.database.GetLanguagePark("skillPanel", "lab1");
        this.titleName.text = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_21");
        if (PopWindowlab0 != null)
            this.PopWindowlab0.text = SystemManager.database.GetLanguagePark("tooltippanel", "getpath");
        if (PopWindowlab1 != null)
            this.PopWindowlab1.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab-1");
        if (PopWindowlab2 != null)
            this.PopWindowlab2.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab-2");
        UILabel qigongLabel = this.leftLabel[0];
        string qigongTitle = SystemManager.database.GetLanguagePark("skill", "qigong_skill");
        this.leftLabel[1].text = qigongTitle;
        qigongLabel.text = qigongTitle;
        UILabel attackLabel = this.leftLabel[2];
        string attackTitle = SystemManager.database.GetLanguagePark("skill", "attk_skill");
        this.leftLabel[3].text = attackTitle;
        attackLabel.text = attackTitle;
        UILabel assistLabel = this.leftLabel[4];
        string assistTitle = SystemManager.database.GetLanguagePark("skill", "assistant_skill");
        this.leftLabel[5].text = assistTitle;
        assistLabel.text = assistTitle;
        UILabel cloakLabel = this.leftLabel[6];
        string cloakTitle = SystemManager.database.GetLanguagePark("skill", "cloak_skill");
        this.leftLabel[7].text = cloakTitle;
        cloakLabel.text = cloakTitle;
        this.btnName.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab3");

        AdjustForIpx(anchorFit);
    }

  /// <summary>
  /// Hides bomEffect after its animation finishes. It returns at once while the effect is inactive
  /// or still playing.
  /// </summary>
  private void Update()
  {
    if (!bomEffect.gameObject.activeSelf || this.bomEffect.isPlaying)
      return;
        bomEffect.gameObject.SetActive(false);
  }

  /// <summary>
  /// Callback for the background load started in OnEnable. A null texture is ignored, so the
  /// previous background stays.
  /// </summary>
  private void _setBGTexeutre(Texture2D txt)
  {
    if (!(txt != null))
      return;
    this.bg.mainTexture = txt;
  }

  /// <summary>
  /// On the first open it also sets the career name label (key "carr_" plus carr) and the qexp
  /// label. Both branches then call RefreshQiDate.
  /// </summary>
  public void SetQIskILL(Dictionary<int, List<skillsInfo>> QI)
  {
    if (this.FirstOpen)
    {
      if (QiSkillPageCarrName != null)
        this.QiSkillPageCarrName.text = SystemManager.database.GetLanguagePark("carr", "carr_" + PlayerManager.characterInfo.carr);
      if (QiSkillQexp != null)
        this.QiSkillQexp.text = PlayerManager.characterInfo.qexp.ToString();
      this.RefreshQiDate(QI);
    }
    else
      this.RefreshQiDate(QI);
  }

  /// <summary>
  /// Needs _QI keys to run from 0 to Count-1 in the same order as qiSkill. The qexp label and the
  /// equipment bonus are refreshed before the count check, so the label updates even when the rows
  /// do not. Each row gets its group, its index and the bonus.
  /// </summary>
  public void RefreshQiDate(Dictionary<int, List<skillsInfo>> _QI)
  {
    if (this.qiSkill == null || _QI == null)
      return;
    this.QiSkillQexp.text = PlayerManager.characterInfo.qexp.ToString();
    int eqpAddLevel = this.GetEqpAddLevel();
    if (this.qiSkill == null || this.qiSkill.Count != _QI.Count)
      return;
    for (int index = 0; index < _QI.Count; ++index)
      this.qiSkill[index].SetData(_QI[index], index, eqpAddLevel);
  }

    /// <summary>
    /// Adds up the lvl of the first add_skil_lvl entry of every equipped item whose skid is at
    /// least 601. Example: two such items with lvl 1 and 2 return 3. Items without the key
    /// contribute nothing.
    /// </summary>
    public int GetEqpAddLevel()
    {
        int addLevel = 0;
        using (Dictionary<uint, EquipmentItem>.Enumerator enumerator = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                EquipmentItem equipmentItem = enumerator.Current.Value;
                if (equipmentItem.baseItemTemp.ContainsKey("add_skil_lvl"))
                {
                    List<cfg_item_add_skil_lvl> addSkilLvl = equipmentItem.baseItemTemp.GetObj("add_skil_lvl") as List<cfg_item_add_skil_lvl>;
                    if (addSkilLvl[0].skid > 0 && addSkilLvl[0].skid >= 601)
                        addLevel += addSkilLvl[0].lvl;
                }
            }
        }
        return addLevel;
    }

    /// <summary>
    /// Setting Transform.parent keeps the world scale, so localScale is reset to one to render the
    /// row at the parent's scale. The two creators below follow the same steps.
    /// </summary>
    private QiskillPrefab CreatQiPrefab()
  {
    GameObject qiSkillObject = UnityEngine.Object.Instantiate<GameObject>(this.QISkillPrefab);
    qiSkillObject.transform.parent = this.tfLeftList;
    qiSkillObject.transform.localScale = Vector3.one;
    return qiSkillObject.GetComponent<QiskillPrefab>();
  }

  private GuiSkillTemple Creatattack_Skills()
  {
    GameObject attackSkillObject = UnityEngine.Object.Instantiate<GameObject>(this.AttSkillPrefab);
    attackSkillObject.transform.parent = this.tfLeftList2;
    attackSkillObject.transform.localScale = Vector3.one;
    return attackSkillObject.GetComponent<GuiSkillTemple>();
  }

  private GuiSkillTemple Creatassis_Skills()
  {
    GameObject assistSkillObject = UnityEngine.Object.Instantiate<GameObject>(this.AttSkillPrefab);
    assistSkillObject.transform.parent = this.tfLeftList3;
    assistSkillObject.transform.localScale = Vector3.one;
    return assistSkillObject.GetComponent<GuiSkillTemple>();
  }

  /// <summary>
  /// Picks help text for tabs 1 to 3. On tab 0 or 4 the help tip is shown with an empty string.
  /// </summary>
  public void ShowRule()
  {
    string msg = string.Empty;
    if (this.curTogID == 1)
      msg = UIUtility.tansformTxt("bookItem", "help_1");
    else if (this.curTogID == 2)
      msg = UIUtility.tansformTxt("bookItem", "help_2");
    else if (this.curTogID == 3)
      msg = UIUtility.tansformTxt("bookItem", "help_3");
    UIToolTipManager.Instance.ShowHelpTip(msg);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  /// <summary>
  /// Rebuilds limitAddNum from scratch each time the panel is enabled. Each equipped item in pos 1
  /// whose template id is in the list adds that id's fixed amount. Example: one such item with id
  /// 42511 gives 2.
  /// </summary>
  protected override void OnEnable()
  {
    this.limitAddNum = 0;
    using (Dictionary<uint, EquipmentItem>.Enumerator enumerator = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42510)
          ++this.limitAddNum;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42511)
          this.limitAddNum += 2;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42517)
          ++this.limitAddNum;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42518)
          this.limitAddNum += 3;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 43522)
          this.limitAddNum += 3;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42523)
          this.limitAddNum += 2;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42524)
          this.limitAddNum += 3;
        if (enumerator.Current.Value.GetBaseItemTempValueInt("pos") == 1 && enumerator.Current.Value.GetBaseItemTempValueInt("id") == 42525)
          this.limitAddNum += 4;
      }
    }
    base.OnEnable();
    // Skill info is requested only at level 60 or above. The reply arrives later through the
    // network handlers, not within this method.
    if (PlayerManager.characterInfo.level >= 60U)
      this.AskSkillInfo();
    LuaHelper.LoadTexture("bg1", new Action<Texture2D>(this._setBGTexeutre));
    // Starts with tab 1's toggle set. ShowPad and Levellimit may change this afterwards.
    LeftTog1.Set(true);
    LeftTog2.Set(false);
    LeftTog3.Set(false);
    LeftTog4.Set(false);
  }

  private void AskSkillInfo()
  {
    NetSocket.Request.c2s_get_skill_info request = new NetSocket.Request.c2s_get_skill_info();
    NetworkManager.ClientHandle.Send(request);
  }

  protected override void OnDisable()
  {
    base.OnDisable();
    LuaHelper.UnloadObject("skillqibg", false);
    LuaHelper.UnloadObject("bg1", false);
    LeftTog1.Set(false);
    LeftTog2.Set(false);
    LeftTog3.Set(false);
    LeftTog4.Set(false);
  }

  /// <summary>
  /// On the first open of tab 2 the old rows are destroyed and one row is created per book. Later
  /// calls reuse the existing rows, so the book list must not grow past the row count until the
  /// rows are rebuilt.
  /// </summary>
  public void SetATTSKillData(List<skillbooks> attbook, Dictionary<int, List<skillsInfo>> att)
  {
    if (attbook == null || att == null)
      return;
    if (this.firstopentog2)
    {
      if (this.attSkill.Count > 0)
      {
        NGUITools.DestroyChildren(this.tfLeftList2);
        this.attSkill.Clear();
      }
      for (int index = 0; index < attbook.Count; ++index)
        this.attSkill.Add(this.Creatattack_Skills());
      this.RefreshAttData(attbook, att);
    }
    else
      this.RefreshAttData(attbook, att);
  }

  /// <summary>
  /// For each book, this passes the progress values and the book to its row, then gives the row the
  /// book's skills from att by bkid. The Dictionary indexer throws if a bkid is missing, so att
  /// must come from getAllrNeedShowBookSkill on the same list. Rows are matched to books by index.
  /// </summary>
  private void RefreshAttData(List<skillbooks> attbook, Dictionary<int, List<skillsInfo>> att)
  {
        if (attSkill == null)
            return;
        for (int index = 0; index < attbook.Count; ++index)
        {
            List<PlayerSkills.cur_process> bookSkillIdx = this.getCurProcessBarValue(this.getBookSkillForBkid(attbook[index]));
            attSkill[index].SetBookSkill(attbook[index], bookSkillIdx);
            if (attbook[index].islearn)
                _AttIDIndex = index;
            attSkill[index].SetChildSkills(att[(int)attbook[index].bkid]);
        }
        if (!this.isAddNewSkill)
            return;
        // Reopens the last learned book after a new skill arrives. This indexes
        // _resetAttkBookListarr with an index taken from attbook, so both must be the same list,
        // as refreshSkillData passes them.
        this.changebookTxt(this._resetAttkBookListarr[this._AttIDIndex], att[(int)attbook[_AttIDIndex].bkid]);
        this.isAddNewSkill = false;
    }

    /// <summary>
    /// Assist version of SetATTSKillData. On tab 3's first open it rebuilds the rows, then fills
    /// them through RefreshASSISData.
    /// </summary>
    public void SetASSISSKillData(List<skillbooks> attbook, Dictionary<int, List<skillsInfo>> att)
  {
    if (attbook == null && att == null)
      return;
    if (this.firstopentog3)
    {
      if (this.assisSkill.Count > 0)
      {
        NGUITools.DestroyChildren(this.tfLeftList3);
        this.assisSkill.Clear();
      }
      for (int index = 0; index < attbook.Count; ++index)
        this.assisSkill.Add(this.Creatassis_Skills());
      this.RefreshASSISData(attbook, att);
    }
    this.RefreshASSISData(attbook, att);
  }

  /// <summary>
  /// Same steps as RefreshAttData, using assisSkill, _AssIDIndex and _resetAssisBookListArr.
  /// </summary>
  private void RefreshASSISData(List<skillbooks> attbook, Dictionary<int, List<skillsInfo>> att)
  {
        if (this.assisSkill == null)
            return;
        for (int index = 0; index < attbook.Count; ++index)
        {
            List<PlayerSkills.cur_process> bookSkillIdx = this.getCurProcessBarValue(this.getBookSkillForBkid(attbook[index]));
            this.assisSkill[index].SetBookSkill(attbook[index], bookSkillIdx);
            if (attbook[index].islearn)
                this._AssIDIndex = index;
            this.assisSkill[index].SetChildSkills(att[(int)attbook[index].bkid]);
        }
        if (!this.isAddNewSkill)
            return;
        this.changebookTxt(this._resetAssisBookListArr[this._AssIDIndex], att[(int)attbook[_AssIDIndex].bkid]);
        this.isAddNewSkill = false;
    }

  /// <summary>
  /// Only acts on tabs 2 and 3. With a skill list it rebuilds skindex from the learned skills and
  /// fills child i of the detail list with skill i, so the detail list needs at least that many
  /// children. It then clears every row's frame and selects the row whose bkid matches books,
  /// storing its index and book and resetting both scroll views. isEffect is passed through to the
  /// child rows; the tab openers pass false.
  /// </summary>
  public void changebookTxt(skillbooks books, List<skillsInfo> skinfo = null, bool isEffect = true)
  {
    if (this.curTogID == 2)
    {
      if (skinfo != null)
      {
        this.skindex.Clear();
        for (int index = 0; index < skinfo.Count; ++index)
        {
          if (skinfo[index].islearn)
            this.skindex.Add(skinfo[index]);
        }
                for (int index = 0; index < skinfo.Count; ++index)
                {
                    AttChildList.GetChild(index).GetComponent<actskillprefab>().SetData(skinfo[index], isEffect);
                    AttChildList.GetChild(index).GetComponent<actskillprefab>().index = index;
                }
      }
      for (int index = 0; index < this._resetAttkBookListarr.Count; ++index)
      {
                this.attSkill[index].SetSelectFrame(false);
                // For the attack tab, selection happens only when ShowATTTipPanel is assigned.
                // Without it, every frame is cleared and curTogTitleID and CurrBook keep their old
                // values.
                if (this._resetAttkBookListarr[index].bkid == books.bkid && ShowATTTipPanel != null)
        {
          this.curTogTitleID = index;
          this.CurrBook = this._resetAttkBookListarr[index];
          this.ShowATTTipPanel.Setdata(books);
          this.attSkill[index].SetSelectFrame(true);
          this.Attcurskill.SetDragAmount(0f, 0f, false);
				  this.Attnextskill.SetDragAmount(0.0f, 0.0f, false);
        }
      }
    }
    else
    {
      if (this.curTogID != 3)
        return;
      if (skinfo != null)
      {
        // Shows one detail slot per skill before filling them, since the assist list can hold one
        // to three slots.
        this.skiinfoShow(skinfo.Count);
        this.skindex.Clear();
        for (int index = 0; index < skinfo.Count; ++index)
        {
          if (skinfo[index].islearn)
            this.skindex.Add(skinfo[index]);
        }
        for (int index = 0; index < skinfo.Count; ++index)
        {
          this.AssChildList.GetChild(index).GetComponent<actskillprefab>().SetData(skinfo[index], isEffect);
          this.AssChildList.GetChild(index).GetComponent<actskillprefab>().index = index;

                }
      }
      for (int index = 0; index < this._resetAssisBookListArr.Count; ++index)
      {
                this.assisSkill[index].SetSelectFrame(false);
                if (this._resetAssisBookListArr[index].bkid == books.bkid)
        {
          if (ShowASSTipPanel != null)
          {
            this.curTogTitleID = index;
            this.CurrBook = this._resetAssisBookListArr[index];
            this.ShowASSTipPanel.Setdata(books);
            this.assisSkill[index].SetSelectFrame(true);
                    Asscurskill.SetDragAmount(0f, 0f, false);
                    Assnextskill.SetDragAmount(0.0f, 0.0f, false);
                }
        }
      }
    }
  }

  /// <summary>
  /// Shows one, two or three assist slots with the matching connectors. Child 0 is never hidden.
  /// Example: 2 shows children 0 and 1 and AssRise1 only. Values outside 1 to 3 leave the current
  /// layout as it is.
  /// </summary>
  private void skiinfoShow(int number)
  {
    if (number <= 0 || number > 3)
      return;
    switch (number)
    {
      case 1:
        this.AssRise1.SetActive(false);
        this.AssRise2.SetActive(false);
                this.AssChildList.GetChild(1).gameObject.SetActive(false);
                this.AssChildList.GetChild(2).gameObject.SetActive(false);
        break;
      case 2:
        this.AssRise1.SetActive(true);
        this.AssRise2.SetActive(false);
                this.AssChildList.GetChild(1).gameObject.SetActive(true);
                this.AssChildList.GetChild(2).gameObject.SetActive(false);
        break;
      case 3:
        this.AssRise1.SetActive(true);
        this.AssRise2.SetActive(true);
                this.AssChildList.GetChild(1).gameObject.SetActive(true);
                this.AssChildList.GetChild(2).gameObject.SetActive(true);
        break;
    }
  }

  /// <summary>
  /// Re-runs the active tab's show method. showTog3 and showTog4 return at once when curTogID
  /// already equals their tab, so for those tabs this call changes nothing.
  /// </summary>
  public void RefreshPanel()
  {
    if (this.curTogID == 1)
      this.showTog1();
    else if (this.curTogID == 2)
      this.showTog2();
    else if (this.curTogID == 3)
      this.showTog3();
    else if (this.curTogID == 4)
      this.showTog4();
  }

  /// <summary>
  /// With i equal to 0, the first open builds the qigong rows and clears FirstOpen. Later opens
  /// re-request server data and refresh the rows from cached data. Any other i refreshes without
  /// setting curTogID.
  /// </summary>
  public void showTog1(int i = 0)
  {
        if (i == 0)
        {
            this.curTogID = 1;
            if (this.FirstOpen)
            {
                SetQIskILL(_qiGongSkillData);
                this.closAllTog();
                this.rightList.SetActive(true);
                tfLeftList.gameObject.SetActive(true);
                refreshSkillData();
                this.FirstOpen = false;
            }
            else
            {
                AskSkillInfo();
                this.closAllTog();
                RefreshQiDate(_qiGongSkillData);
                this.rightList.SetActive(true);
                tfLeftList.gameObject.SetActive(true);
                ResetList();
            }
        }
        else
        {
            this.closAllTog();
            RefreshQiDate(_qiGongSkillData);
            this.rightList.SetActive(true);
            tfLeftList.gameObject.SetActive(true);
            ResetList();
        }
  }

    /// <summary>
    /// refreshSkillData builds or refreshes the rows first. After that, the book at _AttIDIndex is
    /// selected with a fresh skill map, without effects. ResetList runs 0.05 s later through Invoke
    /// rather than in this frame.
    /// </summary>
    public void showTog2()
    {
        curTogID = 2;
        if (this.firstopentog2)
        {
            this.closAllTog();
            this.rightList2.SetActive(true);
            tfLeftList2.gameObject.SetActive(true);
            refreshSkillData();
            if (this._resetAttkBookListarr.Count > 0)
                this.changebookTxt(_resetAttkBookListarr[this._AttIDIndex], this.getAllrNeedShowBookSkill(_resetAttkBookListarr)[(int)this._resetAttkBookListarr[this._AttIDIndex].bkid], false);
            this.firstopentog2 = false;
        }
        else
        {
            this.closAllTog();
            this.rightList2.SetActive(true);
            tfLeftList2.gameObject.SetActive(true);
            this.refreshSkillData();
            if (this._resetAttkBookListarr.Count > 0)
                this.changebookTxt(_resetAttkBookListarr[this._AttIDIndex], this.getAllrNeedShowBookSkill(_resetAttkBookListarr)[(int)this._resetAttkBookListarr[this._AttIDIndex].bkid], false);
        }
        this.Invoke("ResetList", 0.05f);
  }

  /// <summary>
  /// The early return skips re-opening an already active tab. On later opens ResetList runs before
  /// refreshSkillData, while curTogID is already 3.
  /// </summary>
  public void showTog3()
  {
        if (curTogID == 3)
            return;
        curTogID = 3;
        if (this.firstopentog3)
        {
            this.closAllTog();
            tfLeftList3.gameObject.SetActive(true);
            this.rightList3.SetActive(true);
            this.refreshSkillData();
            if (this._resetAssisBookListArr.Count > 0)
                this.changebookTxt(_resetAssisBookListArr[this._AssIDIndex], this.getAllrNeedShowBookSkill(this._resetAssisBookListArr)[(int)this._resetAssisBookListArr[this._AssIDIndex].bkid], false);
            this.firstopentog3 = false;
        }
        else
        {
            this.closAllTog();
            this.ResetList();
            tfLeftList3.gameObject.SetActive(true);
            this.rightList3.SetActive(true);
            this.refreshSkillData();
            if (this._resetAssisBookListArr.Count > 0)
                this.changebookTxt(this._resetAssisBookListArr[this._AssIDIndex], this.getAllrNeedShowBookSkill(this._resetAssisBookListArr)[(int)this._resetAssisBookListArr[this._AssIDIndex].bkid], false);
        }
  }

  /// <summary>
  /// The first open reads the cloak config and builds rows before the common refresh. Later opens
  /// only show the lists and refresh them.
  /// </summary>
  public void showTog4()
  {
        if (this.curTogID == 4)
            return;
        this.curTogID = 4;
        if (this.firstopentog4)
        {
            this.initCloakSkillData();
            this.SetCloakSkill(_cloakSkillList);
            this.closAllTog();
            tfLeftList4.gameObject.SetActive(true);
            this.rightList4.SetActive(true);
            this.refreshSkillData();
            this.firstopentog4 = false;
        }
        else
        {
            this.closAllTog();
            this.ResetList();
            tfLeftList4.gameObject.SetActive(true);
            this.rightList4.SetActive(true);
            this.refreshSkillData();
        }
    }

  public void OnClikToggle()
  {
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void closAllTog()
  {
        tfLeftList.gameObject.SetActive(false);
        tfLeftList2.gameObject.SetActive(false);
        this.rightList.gameObject.SetActive(false);
        this.rightList2.SetActive(false);
        tfLeftList3.gameObject.SetActive(false);
        this.rightList3.SetActive(false);
        tfLeftList4.gameObject.SetActive(false);
        this.rightList4.SetActive(false);
    }

  public void closebtn()
  {
    this.ShowPad(false);
  }

  /// <summary>
  /// Reselects the current book without a skill list, which updates only the selection. It then
  /// allows the next upgrade message and tries to upgrade CurrBook.
  /// </summary>
  public void btn_UPbook()
  {
        if (this.CurrBook != null)
        {
            if (this.curTogID == 2)
            {
                if (this._resetAttkBookListarr.Count > 0)
                    this.changebookTxt(this._resetAttkBookListarr[this.curTogTitleID]);
            }
            else if (this.curTogID == 3 && this._resetAssisBookListArr.Count>0)
                this.changebookTxt(this._resetAssisBookListArr[this.curTogTitleID]);
            this.setIsCanSendSkillUpMsg();
            this.upLvlBook(this.CurrBook);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    /// <summary>
    /// Tab 1 keeps its scroll. Tab 2 scrolls by career level: 0 below 3, otherwise (carrlvl - 2) /
    /// 2.5. Example: carrlvl 4 gives 0.8. Tab 3 always goes back to the top.
    /// </summary>
    private void ResetList()
    {
        if (this.curTogID == 1)
            return;
        if (this.curTogID == 2)
        {
            if (PlayerManager.characterInfo.carrlvl < 3)
                this.ATTscrollview.SetDragAmount(0f, 0f, false);
            else if (PlayerManager.characterInfo.carrlvl >= 3)
            {
                float y = (PlayerManager.characterInfo.carrlvl - 2) / 2.5f;
                this.ATTscrollview.SetDragAmount(0f, y, false);
            }
            return;
        }
        if (this.curTogID == 3)
            this.Assscrollview.SetDragAmount(0.0f, 0.0f, false);
    }
    /// <summary>
    /// Opens the pad, then sets the toggles and shows the requested tab. A tog outside 1 to 4 only
    /// opens the pad. ShowPad has already picked a tab, so the requested tab is shown after it.
    /// </summary>
    public void OpenShowPad(bool isShow, int tog)
    {
        ShowPad(isShow);
        if (tog == 1)
        {
            LeftTog1.value = true;
            LeftTog3.value = false;
            LeftTog4.value = false;
            LeftTog2.value = false;
            showTog1();
        }
        else if (tog == 2)
        {
            LeftTog1.value = false;
            LeftTog3.value = false;
            LeftTog4.value = false;
            LeftTog2.value = true;
            showTog2();
        }
        else if (tog == 3)
        {
            LeftTog1.value = false;
            LeftTog3.value = true;
            LeftTog4.value = false;
            LeftTog2.value = false;
            showTog3();
        }
        else if (tog == 4)
        {
            LeftTog1.value = false;
            LeftTog3.value = false;
            LeftTog2.value = false;
            LeftTog4.value = true;
            LeftTog4.Set(true);
            showTog4();
        }
    }

    public void setBar(float x)
  {
    QIscrollview.GetComponent<UIScrollView>().SetDragAmount(x, 0.0f, false);
  }

  /// <summary>
  /// Refreshes the clear-item state even when the pad is being hidden. Both FirstOpen branches do
  /// the same thing: tab 1 once the player reaches the open level of page (1, 2), otherwise tab 2.
  /// Levellimit then adjusts the toggles.
  /// </summary>
  public override void ShowPad(bool isShow)
  {
    base.ShowPad(isShow);
    this.checkrepairitem();
    if (!isShow)
      return;
    OpenSystemPageData systemPageDataById = SystemManager.database.getOpenSystemPageDataById(1, 2);
    if (this.FirstOpen)
    {
      if (PlayerManager.characterInfo.level >= systemPageDataById.OpenLevel)
        this.showTog1(0);
      else
        this.showTog2();
    }
    else if (PlayerManager.characterInfo.level >= systemPageDataById.OpenLevel)
      this.showTog1(0);
    else
      this.showTog2();
    this.Levellimit();
  }

  /// <summary>
  /// Checks level and career level against three open-page entries. The second check runs after the
  /// first and sets the same toggles, so page (1, 2) decides whether toggle 1 is visible and which
  /// toggle is set. Page (1, 3) only shows or hides toggle 3.
  /// </summary>
  public void Levellimit()
  {
    OpenSystemPageData systemPageDataById1 = SystemManager.database.getOpenSystemPageDataById(1, 1);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, systemPageDataById1.OpenLevel, PlayerManager.characterInfo.carrlvl, systemPageDataById1.OpenCarrlvl))
    {
            LeftTog1.gameObject.SetActive(false);
      this.LeftTog1.Set(false);
      this.LeftTog3.Set(false);
      this.LeftTog2.Set(true);
      this.LeftTog4.Set(false);
    }
    else
    {
            LeftTog1.gameObject.SetActive(true);
      this.LeftTog2.Set(false);
      this.LeftTog2.value = false;
      this.LeftTog3.Set(false);
      this.LeftTog1.Set(true);
      this.LeftTog4.Set(false);
    }
    OpenSystemPageData systemPageDataById3 = SystemManager.database.getOpenSystemPageDataById(1, 2);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, systemPageDataById3.OpenLevel, PlayerManager.characterInfo.carrlvl, systemPageDataById3.OpenCarrlvl))
    {
            LeftTog1.gameObject.SetActive(false);
      this.LeftTog1.Set(false);
      this.LeftTog3.Set(false);
      this.LeftTog2.Set(true);
      this.LeftTog4.Set(false);
    }
    else
    {
            LeftTog1.gameObject.SetActive(true);
      this.LeftTog2.Set(false);
      this.LeftTog2.value = false;
      this.LeftTog3.Set(false);
      this.LeftTog1.Set(true);
      this.LeftTog4.Set(false);
    }
    OpenSystemPageData systemPageDataById4 = SystemManager.database.getOpenSystemPageDataById(1, 3);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, systemPageDataById4.OpenLevel, PlayerManager.characterInfo.carrlvl, systemPageDataById4.OpenCarrlvl))
            LeftTog3.gameObject.SetActive(false);
    else
            LeftTog3.gameObject.SetActive(true);
        LeftToggles.enabled = true;
  }

  /// <summary>
  /// Reads the item id from general config and picks the Repair or unRepair sprite and caption by
  /// whether the bag holds at least one of it.
  /// </summary>
  public void checkrepairitem()
  {
    int itemTpid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("clear_qexp_need_itemid");
    this.item = PlayerManager.bagPacks.GetItemDataBytpid((uint) itemTpid);
    if (this.item != null && this.item.info.cnt > 0U)
    {
            unRepair.gameObject.SetActive(false);
            Repair.gameObject.SetActive(true);
      this.RepairItem.text = SystemManager.database.GetLanguagePark("uiskill", "ownxidian");
    }
    else
    {
            unRepair.gameObject.SetActive(true);
            Repair.gameObject.SetActive(false);
      this.RepairItem.text = SystemManager.database.GetLanguagePark("uiskill", "nonexidian");
    }
  }

  /// <summary>
  /// Opens the get-item popup for the hard-coded item 291. The name comes from the language table
  /// and is prefixed with a color tag.
  /// </summary>
  public void buyRepairItem()
  {
    this.goToTips.SetActive(true);
    this.Item.SetValue(291);
    this.ItemName.text = "[d200ff]" + SystemManager.database.GetLanguagePark("itemname", "291");
  }

  public void CloseGotoTips()
  {
    this.goToTips.SetActive(false);
  }

  /// <summary>
  /// Sets PadBase.needCallBack before closing the popup and opening shop page 6.
  /// </summary>
  public void BuyRepairItemFirst()
  {
    PadBase.needCallBack = true;
    this.CloseGotoTips();
    GUIManager.PadShop.ShowPad(true, 6);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void BuyRepairItemarrivelevel()
  {
    PadBase.needCallBack = true;
    this.CloseGotoTips();
  }

  /// <summary>
  /// Returns silently when the item has no config or the bag holds none. Otherwise it asks for
  /// confirmation, with the item name colored by its quality, and Doclear runs only on confirm.
  /// </summary>
  public void clearQexp()
  {
    int itpidInt = CfgDatabase.clientGeneralConfig.GetCommonConfInt("clear_qexp_need_itemid");
    cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint) itpidInt);
    if (itemConf == null)
      return;
    string qualColor = UIUtility.GetItemColorbyQual(itemConf.GetInt("qual"));
    this.item = PlayerManager.bagPacks.GetItemDataBytpid((uint) itpidInt);
    if (this.item == null || this.item.info.cnt <= 0U)
      return;
    UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "skill5") + qualColor + SystemManager.database.GetLanguagePark("itemname", itpidInt.ToString()) + "[-]*1", new System.Action(this.Doclear), null, true);
  }

  /// <summary>
  /// Uses the bag entry id cached by clearQexp. The two -9999999 arguments are passed to UseItem as
  /// they are.
  /// </summary>
  private void Doclear()
  {
    PlayerManager.bagPacks.UseItem(this.item.info.id, -9999999, -9999999);
  }

  /// <summary>
  /// Passes the configured template id straight to UseItem, where Doclear passes the bag entry's
  /// id.
  /// </summary>
  private void useClearQexp()
  {
    int itemTpid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("clear_qexp_need_itemid");
    PlayerManager.bagPacks.UseItem((uint) itemTpid, -9999999, -9999999);
  }

  /// <summary>
  /// Rebuilds the four raw lists from scratch and drops any skill without config. It then derives
  /// the filtered lists and the qigong groups, and setChinfo refreshes the display only while the
  /// pad is shown.
  /// </summary>
  public void refreshSkillList(Dictionary<uint, skillsInfo> skillList)
  {
    this._skillArr = new List<skillsInfo>();
    this._attkSkillArr = new List<skillsInfo>();
    this._assisSkillArr = new List<skillsInfo>();
    this._cloakSkillArr = new List<skillsInfo>();
    using (Dictionary<uint, skillsInfo>.Enumerator enumerator = skillList.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        uint key = enumerator.Current.Key;
        cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int) skillList[key].skid);
        if (skillConf == null)
        {
        }
        else if (skillConf.skill_type == Const.SKILL_TYPE_BREATH)
        {
            this._skillArr.Add(skillList[key]);
        }
        else if (skillConf.skill_type == Const.SKILL_TYPE_CHEATS)
          this._attkSkillArr.Add(skillList[key]);
        else if (skillConf.skill_type == Const.SKILL_TYPE_CHEATS_OTHER)
          this._assisSkillArr.Add(skillList[key]);
        else if (skillConf.skill_type == Const.SKILL_TYPE_CLOAK)
          this._cloakSkillArr.Add(skillList[key]);
      }
    }
    this._resetSkillList();
    this._resetAttkSkill();
    this._resetAssisSkill();
    this.setChinfo();
  }

  /// <summary>
  /// Copies each book's carr_lvl from config into the passed book objects. Books of bk_type 1 go to
  /// attack and 2 to assist; other types and books without config are left out.
  /// </summary>
  public void refreshBookList(Dictionary<uint, skillbooks> bookList)
  {
    this._atkBookArr = new List<skillbooks>();
    this._assisBookArr = new List<skillbooks>();
    using (Dictionary<uint, skillbooks>.Enumerator enumerator = bookList.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        uint key = enumerator.Current.Key;
        cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf((int) bookList[key].bkid);
        if (bookConf != null)
        {
          bookList[key].carr_lvl = (uint) bookConf.carr_lvl;
          if (bookConf.bk_type == 1)
            this._atkBookArr.Add(bookList[key]);
          if (bookConf.bk_type == 2)
            this._assisBookArr.Add(bookList[key]);
        }
      }
    }
    this._resetAttkBookList();
    this._resetAssisBookList();
  }

  /// <summary>
  /// Marks each qigong skill learned by looking up its skid in the skill data's list. The
  /// Dictionary indexer throws for a missing key, so every skid must be present. It then keeps the
  /// non-"general" skills and merges them into the groups.
  /// </summary>
  protected void _resetSkillList()
  {
    this._resetSkillListarr = new List<skillsInfo>();
    Dictionary<uint, skillsInfo> skillList = GameDataManager.skillData.get_skill_list();
    for (int index = 0; index < this._skillArr.Count; ++index)
    {
      skillsInfo skill = this._skillArr[index];
      if (skillList[skill.skid] != null)
        skill.islearn = true;
      else
        skill.islearn = false;
        }
    for (int index = 0; index < this._skillArr.Count; ++index)
    {
      skillsInfo skill = this._skillArr[index];
      if (skill.mark != "general")
        this._resetSkillListarr.Add(skill);
    }
    this.initQiGongSkillData(this._resetSkillListarr);
  }

    /// <summary>
    /// Builds the group table from config only while it is empty, so later calls merge into the
    /// existing lists. A learned skill replaces the configured entry with the same skid in its
    /// group. A skid with no configured entry is not added here, unlike refreshQiGongSkillData.
    /// </summary>
    protected void initQiGongSkillData(List<skillsInfo> skillArr)
    {
        int index1;
        if (this._qiGongSkillData == null || this._qiGongSkillData.Count == 0)
        {
            this._qiGongSkillData = new Dictionary<int, List<skillsInfo>>();
            index1 = 0;
            for (; index1 < this.curCarrLVL.Length; ++index1)
                this._qiGongSkillData[index1] = CfgDatabase.svrSkillConfig.get_qigong_skill(this.curCarrLVL[index1], PlayerManager.characterInfo.carr);
        }
        for (int index2 = 0; index2 < skillArr.Count; ++index2)
        {
            cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int)skillArr[index2].skid);
            if (skillConf != null)
            {
                int groupIndex = 0;
                for (int index3 = 0; index3 < this.curCarrLVL.Length; ++index3)
                {
                    if (skillConf.carr_lvl == curCarrLVL[index3])
                    {
                        groupIndex = index3;
                        break;
                    }
                }
                List<skillsInfo> skillsInfoList = this._qiGongSkillData[groupIndex];
                index1 = 0;
                while (index1 < skillsInfoList.Count)
                {
                    if (skillsInfoList[index1].skid == skillArr[index2].skid)
                    {
                        skillsInfoList[index1] = skillArr[index2];
                        break;
                    }
                    else
                    {
                        ++index1;
                        continue;
                    }
                }
            }
        }
        index1 = 0;
        while (index1 < this.curCarrLVL.Length)
        {
            // Keeps every group ordered by skid, so row order does not depend on config or server
            // order.
            this._qiGongSkillData[index1].Sort((small, big) => small.skid.CompareTo(big.skid));
            ++index1;
        }
    }

    /// <summary>
    /// Marks every owned attack book learned. It then walks the camp and career book ids in config
    /// order, skipping hidden ids, and adds either the owned book or a placeholder. When the camp
    /// list is null the result stays empty. A placeholder's carr_lvl is left at 0 when its book
    /// config is missing.
    /// </summary>
    protected void _resetAttkBookList()
  {
    this._resetAttkBookListarr = new List<skillbooks>();
    int carr = PlayerManager.characterInfo.carr;
    int camp = (int) PlayerManager.characterInfo.camp;
    List<int> bookListCampId = CfgDatabase.clientGeneralConfig.getBookListCampId(1, carr, camp);
    List<int> generalConfIntListForce = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("need_hide_bkid");
    for (int index = 0; index < this._atkBookArr.Count; ++index)
    {
      skillbooks book = this._atkBookArr[index];
      book.islearn = true;
    }
    bool owned = false;
    if (bookListCampId == null)
      return;
    for (int index1 = 0; index1 < bookListCampId.Count; ++index1)
    {
      int bookId = bookListCampId[index1];
      if (!generalConfIntListForce.Contains(bookId))
      {
        owned = false;
        for (int index2 = 0; index2 < this._atkBookArr.Count; ++index2)
        {
          skillbooks book = this._atkBookArr[index2];
          if (System.Convert.ToUInt32(bookId) == book.bkid)
          {
            owned = true;
            this._resetAttkBookListarr.Add(book);
            break;
          }
        }
        if (!owned)
        {
          cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf(System.Convert.ToInt32(bookId));
          skillbooks book = new skillbooks();
          book.bkid = System.Convert.ToUInt32(bookId);
          book.bk_lvl = 0U;
          book.islearn = false;
          if (cfgSkillSkillBook != null)
              book.carr_lvl = (uint)cfgSkillSkillBook.carr_lvl;
          this._resetAttkBookListarr.Add(book);
        }
      }
    }
  }

  /// <summary>
  /// Clears and refills the same list object, which the assist rows are matched to by index.
  /// Nothing is added when the hide list is null. When an unowned id has no book config, the method
  /// returns at once, skipping the remaining ids and the final sort. The result is sorted by
  /// carr_lvl ascending.
  /// </summary>
  protected void _resetAssisBookList()
  {
    this._resetAssisBookListArr.Clear();
    int carr = PlayerManager.characterInfo.carr;
    int camp = (int) PlayerManager.characterInfo.camp;
    List<int> bookListCampId = CfgDatabase.clientGeneralConfig.getBookListCampId(2, carr, camp);
    List<int> generalConfIntList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("need_hide_bkid");
    for (int index = 0; index < this._assisBookArr.Count; ++index)
    {
      skillbooks book = this._assisBookArr[index];
      book.islearn = true;
    }
    bool owned = false;
    if (bookListCampId != null)
    {
      using (List<int>.Enumerator enumerator1 = bookListCampId.GetEnumerator())
      {
        while (enumerator1.MoveNext())
        {
          int campBookId = enumerator1.Current;
          if (generalConfIntList != null)
          {
            if (!generalConfIntList.Contains(campBookId))
            {
              owned = false;
              using (List<skillbooks>.Enumerator enumerator2 = this._assisBookArr.GetEnumerator())
              {
                while (enumerator2.MoveNext())
                {
                  skillbooks bookData = enumerator2.Current;
                  if (System.Convert.ToUInt32(campBookId) == bookData.bkid)
                  {
                    owned = true;
                    this._resetAssisBookListArr.Add(bookData);
                    break;
                  }
                }
              }
              if (!owned)
              {
                cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf(System.Convert.ToInt32(campBookId));
                if (cfgSkillSkillBook == null)
                  return;
                skillbooks book = new skillbooks();
                book.bkid = System.Convert.ToUInt32(campBookId);
                book.bk_lvl = 0U;
                book.islearn = false;
                book.carr_lvl = (uint) cfgSkillSkillBook.carr_lvl;
                this._resetAssisBookListArr.Add(book);
              }
            }
          }
        }
      }
    }
    this._resetAssisBookListArr.Sort((small, big) => small.carr_lvl.CompareTo(big.carr_lvl));
  }

  /// <summary>
  /// Marks every attack skill learned, then keeps those whose mark is not "general".
  /// _resetAssisSkill does the same for assist skills.
  /// </summary>
  protected void _resetAttkSkill()
  {
    this._resetAttkSkillList = new List<skillsInfo>();
    for (int index = 0; index < this._attkSkillArr.Count; ++index)
    {
      skillsInfo skill = this._attkSkillArr[index];
      skill.islearn = true;
    }
    for (int index = 0; index < this._attkSkillArr.Count; ++index)
    {
      skillsInfo skill = this._attkSkillArr[index];
      if (skill.mark != "general")
        this._resetAttkSkillList.Add(skill);
    }
  }

  protected void _resetAssisSkill()
  {
    this._resetAssisSkillList = new List<skillsInfo>();
    for (int index = 0; index < this._assisSkillArr.Count; ++index)
    {
      skillsInfo skill = this._assisSkillArr[index];
      skill.islearn = true;
    }
    for (int index = 0; index < this._assisSkillArr.Count; ++index)
    {
      skillsInfo skill = this._assisSkillArr[index];
      if (skill.mark != "general")
        this._resetAssisSkillList.Add(skill);
    }
  }

  /// <summary>
  /// Dispatches on curTogID. Tabs 2 and 3 build a fresh bkid-to-skills map from the current book
  /// list on each call.
  /// </summary>
  public void refreshSkillData()
  {
    if (this.curTogID == 0)
      return;
    if (this.curTogID == 1)
      this.RefreshQiDate(this._qiGongSkillData);
    else if (this.curTogID == 2)
      this.SetATTSKillData(this._resetAttkBookListarr, this.getAllrNeedShowBookSkill(this._resetAttkBookListarr));
    else if (this.curTogID == 3)
      this.SetASSISSKillData(this._resetAssisBookListArr, this.getAllrNeedShowBookSkill(this._resetAssisBookListArr));
    else if (this.curTogID == 4)
      this.RefreshCloakDate(this._cloakSkillList);
  }

  /// <summary>
  /// Maps each book's bkid to its slot skills. A repeated bkid keeps the later book, and a book
  /// without config maps to null.
  /// </summary>
  public Dictionary<int, List<skillsInfo>> getAllrNeedShowBookSkill(List<skillbooks> books)
  {
    Dictionary<int, List<skillsInfo>> dictionary = new Dictionary<int, List<skillsInfo>>();
    for (int index = 0; index < books.Count; ++index)
      dictionary[(int) books[index].bkid] = this.getBookSkillForBkid(books[index]);
    return dictionary;
  }

  /// <summary>
  /// Refreshes only after the qigong list has been built and is non-empty, whichever tab is active.
  /// </summary>
  public void setSkillInfo()
  {
    if (this._resetSkillListarr == null || this._resetSkillListarr.Count == 0)
      return;
    this.refreshSkillData();
  }

  protected void setChinfo()
  {
    if (!this.IsShow())
      return;
    this.setSkillInfo();
  }

  public void setfunbarInfo()
  {
  }

  public void showAllCnt()
  {
    }

    /// <summary>
    /// Converts the message, appends it to the raw list of its type, switches curTogID to that tab
    /// and patches the derived list. The qigong path refreshes through refreshQiGongSkillData's
    /// setChinfo. Attack and assist also set isAddNewSkill, so the refresh reselects the learned
    /// book. A skill without config, or whose raw list is still null, is ignored.
    /// </summary>
    public void addNewSkill(NetSocket.Request.s2c_skill_learn msgData)
  {
    cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int) msgData.skid);
    if (skillConf == null)
      return;
    skillsInfo data = this.changeMsgDataForSkillsInfo(msgData);
    if (this._skillArr != null && skillConf.skill_type == Const.SKILL_TYPE_BREATH)
    {
      this._skillArr.Add(data);
      this._changeSkillListArr(data);
      this.curTogID = 1;
    }
    else if (this._attkSkillArr != null && skillConf.skill_type == Const.SKILL_TYPE_CHEATS)
    {
      this._attkSkillArr.Add(data);
      this.curTogID = 2;
      this._changeAttkSkillListArr(data);
      this.isAddNewSkill = true;
      this.refreshSkillData();
    }
    else if (this._assisSkillArr != null && skillConf.skill_type == Const.SKILL_TYPE_CHEATS_OTHER)
    {
      this._assisSkillArr.Add(data);
      this.curTogID = 3;
      this._changeAssisSkillListArr(data);
      this.isAddNewSkill = true;
      this.refreshSkillData();
    }
    else
    {
      if (this._cloakSkillArr == null || skillConf.skill_type != Const.SKILL_TYPE_CLOAK)
        return;
      this._cloakSkillArr.Add(data);
      this.curTogID = 4;
      this._changeCloakSkillListArr(data);
      this.refreshSkillData();
      if (skillPiFengStr._instance != null)
        skillPiFengStr._instance.LockImgSystem(true);
    }
  }

  /// <summary>
  /// The new book carries only bkid and bk_lvl. _changeBookListArr marks it learned, and setChinfo
  /// refreshes the display if shown.
  /// </summary>
  public void addNewBook(NetSocket.Request.s2c_skillup_res msgData)
  {
    skillbooks data = new skillbooks();
    data.bkid = msgData.bkid;
    data.bk_lvl = msgData.bk_lvl;
    this._changeBookListArr(data);
    this.setChinfo();
  }

  /// <summary>
  /// Always patches the book lists. Rows and tip panel update only while the pad is shown and tab 2
  /// or 3 is active.
  /// </summary>
  public void SetBookUpLvl(skillbooks bookData)
  {
    this._changeBookListArr(bookData);
    if (!this.IsShow())
      return;
    if (this.curTogID == 2)
    {
      this.ShowSkillslvl(bookData);
      this.refreshAttkSkillInfo(bookData, this.ShowATTTipPanel);
    }
    else
    {
      if (this.curTogID != 3)
        return;
      this.ShowAssisslvl(bookData);
      this.refreshAttkSkillInfo(bookData, this.ShowASSTipPanel);
    }
  }

  public void setSkillUp(skillsInfo skillData)
  {
    if (!this.IsShow())
      return;
  }

  public void SetQiGongUpLvl(skillsInfo skillData)
  {
    this._changeSkillListArr(skillData);
  }

  public void SetQiGongExp(int value)
  {
  }

  private void isCanSendMsg()
  {
    GameDataManager.skillData.isCanSendMsg = true;
  }

  /// <summary>
  /// Builds one entry per client-config slot (skid, idx) for the book. An entry is learned, with
  /// that sklvl, when the book's current level table lists its idx. Example: slots 0, 1, 2 with
  /// only idx 0 listed at sklvl 3 give one learned entry at level 3 and two at level 0. Returns
  /// null without book config or level table, and an empty list without slot config.
  /// </summary>
  protected List<skillsInfo> getBookSkillForBkid(skillbooks bkdata)
  {
    cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf((int) bkdata.bkid);
    List<cfg_client_general_id> bookSkillForIndex = CfgDatabase.clientGeneralConfig.GetBookSkillForIndex((int) bkdata.bkid);
    List<skillsInfo> skillsInfoList = new List<skillsInfo>();
    if (cfgSkillSkillBook == null)
      return null;
    if (cfgSkillSkillBook.bk_lvl != null)
    {
      cfg_skill_bk_lvl curLvlConf = cfgSkillSkillBook.bk_lvl[(int) bkdata.bk_lvl];
      List<cfg_skill_bk_skill> bkSkill = null;
      if (curLvlConf != null && curLvlConf.bk_skill != null)
        bkSkill = curLvlConf.bk_skill;
      if (bookSkillForIndex != null)
      {
        for (int index1 = 0; index1 < bookSkillForIndex.Count; ++index1)
        {
          skillsInfo data = new skillsInfo();
          data.skid = (uint) bookSkillForIndex[index1].skid;
          data.idx = bookSkillForIndex[index1].idx;
          bool found = false;
          if (bkSkill != null)
          {
            for (int index2 = 0; index2 < bkSkill.Count; ++index2)
            {
              cfg_skill_bk_skill cfgSkillBkSkill2 = bkSkill[index2];
              if (cfgSkillBkSkill2.idx == data.idx)
              {
                found = true;
                data.idx = cfgSkillBkSkill2.idx;
                data.sklvl = (uint) cfgSkillBkSkill2.sklvl;
                data.bkid = bkdata.bkid;
                data.bk_lvl = bkdata.bk_lvl;
                data.islearn = true;
                data.can_up_lvl = this.isBookSkillCanLearn(bkdata, data);
                skillsInfoList.Add(data);
                break;
              }
            }
          }
          if (!found)
          {
            data.islearn = false;
            data.sklvl = 0U;
            data.bkid = bkdata.bkid;
            data.bk_lvl = bkdata.bk_lvl;
            data.can_up_lvl = this.isBookSkillCanLearn(bkdata, data);
            skillsInfoList.Add(data);
          }
        }
      }
      return skillsInfoList;
    }
    return null;
  }

  /// <summary>
  /// Returns false for unowned books. It reads the skill's maximum from the last book level's table
  /// and stores it in skillData.maxlvl, and returns false at that maximum. Otherwise it finds the
  /// book level that lists the skill at sklvl + 1, sums costs from the current book level to there,
  /// and checks them quietly.
  /// </summary>
  protected bool isBookSkillCanLearn(skillbooks bkdata, skillsInfo skillData)
  {
    if (!bkdata.islearn)
      return false;
    cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf((int) bkdata.bkid);
    List<cfg_skill_bk_skill> bkSkill = cfgSkillSkillBook.bk_lvl[cfgSkillSkillBook.bk_lvl.Count - 1].bk_skill;
    uint sklvl = skillData.sklvl;
    uint nextLvl = skillData.sklvl + 1U;
    for (int index = 0; index < bkSkill.Count; ++index)
    {
      if (bkSkill[index].skid == skillData.skid)
      {
        skillData.maxlvl = (uint) bkSkill[index].sklvl;
        break;
      }
    }
    if ((int) skillData.sklvl == (int) skillData.maxlvl)
      return false;
    baseSkillInfo nextSkill = new baseSkillInfo();
    nextSkill.skid = skillData.skid;
    nextSkill.sklvl = nextLvl;
    int nextSkilllvlBooklvl = this.getNextSKilllvlBooklvl(nextSkill, cfgSkillSkillBook);
    PlayerSkills.MultiNeed multiBookUpData = this.getMultiBookUpData(bkdata.bk_lvl, nextSkilllvlBooklvl, cfgSkillSkillBook);
    List<string> arrFailedMsg = new List<string>();
    return this.isCanUpSkillLvl(multiBookUpData, out arrFailedMsg, -1, 0U);
  }

  /// <summary>
  /// Returns the first level, in the table's enumeration order, whose skill list has this skid at
  /// exactly this sklvl. Returns 0 when none matches.
  /// </summary>
  protected int getNextSKilllvlBooklvl(baseSkillInfo skillData, cfg_skill_skill_book bookConf)
  {
    cfg_skill_bk_lvl_dict bkLvl = bookConf.bk_lvl;
    if (bkLvl != null)
    {
      using (Dictionary<int, cfg_skill_bk_lvl>.Enumerator enumerator1 = bkLvl.GetEnumerator())
      {
        while (enumerator1.MoveNext())
        {
          cfg_skill_bk_lvl cfgSkillBkLvl = enumerator1.Current.Value;
          if (cfgSkillBkLvl.bk_skill != null)
          {
            int index = 0;
            while (index < cfgSkillBkLvl.bk_skill.Count)
            {
              cfg_skill_bk_skill cfgSkillBkSkill = cfgSkillBkLvl.bk_skill[index];
              if (cfgSkillBkSkill.skid == skillData.skid && cfgSkillBkSkill.sklvl == skillData.sklvl)
                return cfgSkillBkLvl.lvl;
              ++index;
            }
          }
        }
      }
    }
    return 0;
    }

  /// <summary>
  /// Sums the costs of book levels curbooklvl+1 through nextbookLvl. Example: current 2, next 4,
  /// with skexp 100 and 150 gives up_skexp 250, and gold adds the same way. up_level comes from the
  /// last level found. Only the first cost item of each level counts, and equal tpids merge.
  /// Nothing is summed when next is not above current or the current level has no config.
  /// </summary>
  public PlayerSkills.MultiNeed getMultiBookUpData(uint curbooklvl, int nextbookLvl, cfg_skill_skill_book bookConf)
  {
        PlayerSkills.MultiNeed multiNeed = new PlayerSkills.MultiNeed();
        List<PlayerSkills.multiNeedItm> multiNeedItmList = new List<PlayerSkills.multiNeedItm>();
        cfg_skill_bk_lvl curLvlConf = this.getBookConfForLvl(bookConf, curbooklvl);
        multiNeed.plv = curbooklvl;
        for (uint index1 = curbooklvl + 1; index1 < nextbookLvl+1; ++index1)
        {
            cfg_skill_bk_lvl lvlConf = this.getBookConfForLvl(bookConf, index1);
            if (lvlConf != null && curLvlConf != null)
            {
                multiNeed.up_level = (uint)lvlConf.up_level;
                // When the running sum is 0 this assigns, which gives the same result as adding.
                if (multiNeed.up_skexp > 0U)
                    multiNeed.up_skexp += (uint)lvlConf.up_skexp;
                else
                    multiNeed.up_skexp = (uint)lvlConf.up_skexp;
                if (multiNeed.gld_cost > 0U)
                    multiNeed.gld_cost += (uint)lvlConf.up_gold;
                else
                    multiNeed.gld_cost = (uint)lvlConf.up_gold;
                if (lvlConf.cost_item.Count > 0)
                {
                    cfg_skill_cost_item costItem = lvlConf.cost_item[0];
                    bool merged = false;
                    for (int index2 = 0; index2 < multiNeedItmList.Count; ++index2)
                    {
                        PlayerSkills.multiNeedItm multiNeedItm = multiNeedItmList[index2];
                        if (multiNeedItm.upitm == costItem.tpid)
                        {
                            multiNeedItm.upitmcnt += (uint)costItem.cnt;
                            merged = true;
                        }
                    }
                    if (!merged)
                    {
                        PlayerSkills.multiNeedItm multiNeedItm = new PlayerSkills.multiNeedItm();
                        multiNeedItm.upitm = (uint)costItem.tpid;
                        multiNeedItm.upitmcnt = (uint)costItem.cnt;
                        multiNeedItmList.Add(multiNeedItm);
                    }
                }
                multiNeed.needItm = multiNeedItmList;
            }
        }
        return multiNeed;
    }

  /// <summary>
  /// Linear search on each entry's lvl field, not on the dictionary key. Returns null when the book
  /// config is null or no level matches.
  /// </summary>
  protected cfg_skill_bk_lvl getBookConfForLvl(cfg_skill_skill_book bookConf, uint bookLvl)
  {
    if (bookConf != null)
    {
      using (Dictionary<int, cfg_skill_bk_lvl>.Enumerator enumerator = bookConf.bk_lvl.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          KeyValuePair<int, cfg_skill_bk_lvl> current = enumerator.Current;
          cfg_skill_bk_lvl cfgSkillBkLvl = current.Value;
          if (bookLvl == cfgSkillBkLvl.lvl)
            return cfgSkillBkLvl;
        }
      }
    }
    return null;
  }

  /// <summary>
  /// Silent check used for the attack red dot. It includes needCarrlvl, which the message-building
  /// overload does not check, and it ignores maxlvl and CurSkillLvl. Any field left at 0 always
  /// passes.
  /// </summary>
  protected bool isCanUpSkillLvl(PlayerSkills.MultiNeed objSkillUpRequire, int maxlvl = -1, uint CurSkillLvl = 0)
  {
    bool canUp = true;
    if (objSkillUpRequire == null)
    {
      canUp = false;
      return canUp;
    }
    if (PlayerManager.characterInfo.level < (long) objSkillUpRequire.plv || PlayerManager.characterInfo.level < (long) objSkillUpRequire.up_level)
      canUp = false;
    if (PlayerManager.characterInfo.skexp < objSkillUpRequire.up_skexp)
      canUp = false;
    if (PlayerManager.characterInfo.gold < (long) objSkillUpRequire.gld_cost)
      canUp = false;
    if (objSkillUpRequire.needItm != null && objSkillUpRequire.needItm.Count > 0)
    {
      for (int index = 0; index < objSkillUpRequire.needItm.Count; ++index)
      {
        PlayerSkills.multiNeedItm multiNeedItm = objSkillUpRequire.needItm[index];
        if (PlayerManager.bagPacks.GetItemCount((int) multiNeedItm.upitm) < (int) multiNeedItm.upitmcnt)
        {
          canUp = false;
          break;
        }
      }
    }
    if (PlayerManager.characterInfo.qexp < objSkillUpRequire.qexp)
      canUp = false;
    if (PlayerManager.characterInfo.carrlvl < objSkillUpRequire.needCarrlvl)
      canUp = false;
    return canUp;
  }

  /// <summary>
  /// A null requirement, or a maxlvl at or below the current level, fails at once with "noNextLvl".
  /// Example: maxlvl 10 and level 10. Each other failure adds one message, so any false result
  /// carries at least one. The item check also sets _showEff, and when no items are required it
  /// hides the tween and the burst effect.
  /// </summary>
  protected bool isCanUpSkillLvl(PlayerSkills.MultiNeed objSkillUpRequire, out List<string> arrFailedMsg, int maxlvl = -1, uint CurSkillLvl = 0)
  {
    bool canUp = true;
    string format = SystemManager.database.GetLanguagePark("skillPanel", "unableToUpgrade");
    List<string> failedMsgs = new List<string>();
    if (maxlvl != -1 && maxlvl <= (int) CurSkillLvl)
    {
      format = SystemManager.database.GetLanguagePark("skillPanel", "noNextLvl");
      failedMsgs.Add(format);
      arrFailedMsg = failedMsgs;
      canUp = false;
      return canUp;
    }
    if (objSkillUpRequire == null)
    {
      format = SystemManager.database.GetLanguagePark("skillPanel", "noNextLvl");
      failedMsgs.Add(format);
      arrFailedMsg = failedMsgs;
      canUp = false;
      return canUp;
    }
    if (PlayerManager.characterInfo.level < (long) objSkillUpRequire.plv || PlayerManager.characterInfo.level < (long) objSkillUpRequire.up_level)
    {
      // Each failure formats the previous result again, so the first message in the list contains
      // only the first failed condition.
      format = DebugTrace.Printf(format, SystemManager.database.GetLanguagePark("skillPanel", "playerLvl"));
      failedMsgs.Add(format);
      canUp = false;
    }
    if (PlayerManager.characterInfo.skexp < objSkillUpRequire.up_skexp)
    {
      format = DebugTrace.Printf(format, SystemManager.database.GetLanguagePark("skillPanel", "playerSkilExp"));
      failedMsgs.Add(format);
      canUp = false;
    }
    if (PlayerManager.characterInfo.gold < (long) objSkillUpRequire.gld_cost)
    {
      format = DebugTrace.Printf(format, SystemManager.database.GetLanguagePark("skillPanel", "playerGold"));
      failedMsgs.Add(format);
      canUp = false;
    }
    if (objSkillUpRequire.needItm != null && objSkillUpRequire.needItm.Count > 0)
    {
      this._showEff = false;
      for (int index = 0; index < objSkillUpRequire.needItm.Count; ++index)
      {
        PlayerSkills.multiNeedItm multiNeedItm = objSkillUpRequire.needItm[index];
        if (PlayerManager.bagPacks.GetItemCount((int) multiNeedItm.upitm) < (int) multiNeedItm.upitmcnt)
        {
          format = DebugTrace.Printf(format, SystemManager.database.GetLanguagePark("skillPanel", "playerItem"));
          failedMsgs.Add(format);
          canUp = false;
          this._showEff = true;
          break;
        }
      }
    }
    else
    {
      this._showEff = false;
            playTween.gameObject.SetActive(false);
            bomEffect.gameObject.SetActive(false);
    }
    if (PlayerManager.characterInfo.qexp < objSkillUpRequire.qexp)
    {
      format = DebugTrace.Printf(format, SystemManager.database.GetLanguagePark("skillPanel", "playerQexp"));
      failedMsgs.Add(format);
      canUp = false;
    }
    arrFailedMsg = failedMsgs;
    return canUp;
  }

  /// <summary>
  /// Skid 0 is ignored. Requirements come from the skill's current and next level entries, and the
  /// maximum level is the configured qigong maximum plus limitAddNum. On success the request is
  /// sent with type 0, while book upgrades use type 2.
  /// </summary>
  public void upLvlQiGong(baseSkillInfo skillData)
  {
    List<string> arrFailedMsg = new List<string>();
    uint sklvl = skillData.sklvl;
    uint skid = skillData.skid;
    if (skid == 0U)
      return;
    cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int) skid);
    PlayerSkills.MultiNeed skillUpData = this.getSkillUpData(skillConf, sklvl);
    int maxlvl = CfgDatabase.svrSkillConfig.get_qexp_max_qigong_lvl((int) skid) + this.limitAddNum;
    // blocked is 1 when the upgrade is blocked and 0 when the upgrade request is sent.
    int blocked = !this.isCanUpSkillLvl(skillUpData, out arrFailedMsg, maxlvl, skillData.sklvl) ? 1 : 0;
    if (blocked != 0)
      this.showSysMsg(arrFailedMsg, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    else
      GameDataManager.skillData.SendSkillUpMsg(skillData.skid, 0);
  }

  /// <summary>
  /// Book upgrades send type 2. On failure the first message is shown, and the tween plays only
  /// when a required item was short.
  /// </summary>
  protected void upLvlBook(skillbooks bookData)
  {
        if (bookData == null || bookData.bkid <= 0U)
            return;
        List<string> arrFailedMsg = new List<string>();
        cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf((int)bookData.bkid);
        PlayerSkills.MultiNeed bookUpData = this.getBookUpData(bookConf, bookData.bk_lvl);
        if (this.isCanUpSkillLvl(bookUpData, out arrFailedMsg, -1, 0U))
            GameDataManager.skillData.SendSkillUpMsg(bookData.bkid, 2);
        else
        {
            this.showSysMsg(arrFailedMsg);
            if (!this._showEff)
                return;
            this.ShowTipEff();
        }
    }

    /// <summary>
    /// Resets every TweenPosition under playTween to its start before playing forward, so repeated
    /// failures replay from the beginning.
    /// </summary>
    private void ShowTipEff()
  {
        playTween.gameObject.SetActive(true);
    if (!playTween.gameObject.activeSelf)
      return;
        foreach (TweenPosition componentsInChild in playTween.GetComponentsInChildren<TweenPosition>())
            componentsInChild.ResetToBeginning();
        playTween.Play(true);
  }

  /// <summary>
  /// Swaps the tween for the burst animation and restarts it. Update hides the burst when it ends.
  /// </summary>
  public void PlayBomEff()
  {
        playTween.gameObject.SetActive(false);
        bomEffect.gameObject.SetActive(true);
    this.bomEffect.ResetToBeginning();
  }

  /// <summary>
  /// Shows only the first message, so callers must pass a non-empty list.
  /// </summary>
  private void showSysMsg(List<string> msg, PopTipMsgType tp = PopTipMsgType.SYSMSG_TYPE_MIDMSG)
  {
    UIToolTipManager.Instance.ShowPopTipMessage(msg[0], tp);
  }

  /// <summary>
  /// Needs entries for both level L and L+1, and returns null otherwise, which the checks report as
  /// no next level. Player level comes from the next entry. lvexp, gold and qexp come from the
  /// current one. needItm holds a single placeholder entry with item 0 and count 0.
  /// </summary>
  public PlayerSkills.MultiNeed getSkillUpData(cfg_skill_skill objSkillConf, uint uintLvl)
  {
    PlayerSkills.MultiNeed multiNeed = null;
    cfg_skill_lv curLvlConf = this.getSkillConfForSkillLvl(objSkillConf, (int) uintLvl);
    cfg_skill_lv nextLvlConf = this.getSkillConfForSkillLvl(objSkillConf, (int) uintLvl + 1);
    if (curLvlConf != null && nextLvlConf != null)
    {
      multiNeed = new PlayerSkills.MultiNeed();
      multiNeed.plv = (uint) nextLvlConf.plv;
      multiNeed.lvexp = (uint) curLvlConf.lvexp;
      multiNeed.gld_cost = (uint) curLvlConf.gld_cost;
      List<PlayerSkills.multiNeedItm> multiNeedItmList = new List<PlayerSkills.multiNeedItm>();
      PlayerSkills.multiNeedItm multiNeedItm = new PlayerSkills.multiNeedItm();
      multiNeedItm.upitm = 0U;
      multiNeedItm.upitmcnt = 0U;
      multiNeedItmList.Add(multiNeedItm);
      multiNeed.needItm = multiNeedItmList;
      multiNeed.qexp = (uint) curLvlConf.qexp;
      multiNeed.need_skill = 0U;
      multiNeed.need_skill = 0U;
    }
    return multiNeed;
  }

  public void getQiSkilllvl(uint carrlvl, uint skid)
  {
  }

  /// <summary>
  /// Uses the entry stored under the level as key when its lv field equals that level. Otherwise it
  /// scans all values, where the last match wins and a key-hit with a different lv is dropped if
  /// nothing matches. The lv table may be null, but objSkillConf itself must not be.
  /// </summary>
  protected cfg_skill_lv getSkillConfForSkillLvl(cfg_skill_skill objSkillConf, int uintLvl)
  {
        cfg_skill_lv cfgSkillLv = null;
        cfg_skill_lv_dict skillLv = null;
        if (objSkillConf.lv != null)
            skillLv = objSkillConf.lv;
        if (skillLv != null)
        {
            if (skillLv.ContainsKey(uintLvl))
            {
                cfgSkillLv = skillLv[uintLvl];
                uint lv = (uint)cfgSkillLv.lv;
                if (lv == uintLvl)
                    return cfgSkillLv;
            }
            List<cfg_skill_lv> valueList = skillLv.ValueList;
            for (int index = 0; index != valueList.Count; ++index)
            {
                cfg_skill_lv cfgSkillLv1 = valueList[index];
                if (cfgSkillLv1 != null && cfgSkillLv1.lv == uintLvl)
                    cfgSkillLv = cfgSkillLv1;
            }
        }
        return cfgSkillLv;
  }

  /// <summary>
  /// Requirements come from the next book level's entry, and needCarrlvl from the book. Only the
  /// first cost item is taken. Returns null at the top level, when no next level exists.
  /// </summary>
  public PlayerSkills.MultiNeed getBookUpData(cfg_skill_skill_book bookConf, uint bookLvl)
  {
    PlayerSkills.MultiNeed multiNeed = null;
    cfg_skill_bk_lvl curLvlConf = this.getBookConfForLvl(bookConf, bookLvl);
    cfg_skill_bk_lvl nextLvlConf = this.getBookConfForLvl(bookConf, bookLvl + 1U);
    if (nextLvlConf != null && curLvlConf != null)
    {
      multiNeed = new PlayerSkills.MultiNeed();
      multiNeed.up_level = (uint) nextLvlConf.up_level;
      multiNeed.up_skexp = (uint) nextLvlConf.up_skexp;
      multiNeed.needCarrlvl = (uint) bookConf.carr_lvl;
      multiNeed.gld_cost = (uint) nextLvlConf.up_gold;
      if (nextLvlConf.cost_item.Count > 0)
      {
        cfg_skill_cost_item costItem = nextLvlConf.cost_item[0];
        List<PlayerSkills.multiNeedItm> multiNeedItmList = new List<PlayerSkills.multiNeedItm>();
        PlayerSkills.multiNeedItm multiNeedItm = new PlayerSkills.multiNeedItm();
        multiNeedItm.upitm = (uint) costItem.tpid;
        multiNeedItm.upitmcnt = (uint) costItem.cnt;
        multiNeedItmList.Add(multiNeedItm);
        multiNeed.needItm = multiNeedItmList;
      }
    }
    return multiNeed;
  }

  /// <summary>
  /// Ignores books when the hide list is null or contains their bkid. For the book's type it
  /// replaces the entry with the same bkid, or else appends the book, marking it learned either
  /// way.
  /// </summary>
  protected void _changeBookListArr(skillbooks data)
  {
    cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf((int) data.bkid);
    int index = 0;
    List<int> generalConfIntList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("need_hide_bkid");
    if (generalConfIntList == null || generalConfIntList.Contains((int) data.bkid))
      return;
    if (cfgSkillSkillBook.bk_type == 1)
    {
      for (index = 0; index < this._resetAttkBookListarr.Count; ++index)
      {
        if (this._resetAttkBookListarr[index].bkid == data.bkid)
        {
          this._resetAttkBookListarr[index] = data;
          this._resetAttkBookListarr[index].islearn = true;
          return;
        }
      }
      data.islearn = true;
      this._resetAttkBookListarr.Add(data);
    }
    if (cfgSkillSkillBook.bk_type != 2)
      return;
    for (index = 0; index < this._resetAssisBookListArr.Count; ++index)
    {
      if (this._resetAssisBookListArr[index].bkid == data.bkid)
      {
        this._resetAssisBookListArr[index] = data;
        this._resetAssisBookListArr[index].islearn = true;
        return;
      }
    }
    data.islearn = true;
    this._resetAssisBookListArr.Add(data);
  }

  /// <summary>
  /// Updates the qigong group first, then replaces or appends the entry in the filtered list by
  /// skid.
  /// </summary>
  protected void _changeSkillListArr(skillsInfo data)
  {
    this.refreshQiGongSkillData(data);
    for (int index = 0; index < this._resetSkillListarr.Count; ++index)
    {
      if (this._resetSkillListarr[index].skid == data.skid)
      {
        this._resetSkillListarr[index] = data;
        this._resetSkillListarr[index].islearn = true;
        return;
      }
    }
    data.islearn = true;
    this._resetSkillListarr.Add(data);
  }

    /// <summary>
    /// Puts the skill in the group whose career level matches its config, or group 0 if none
    /// matches. It replaces the same skid or appends it, unlike initQiGongSkillData. The group key
    /// must exist, so the groups must have been built.
    /// </summary>
    protected void refreshQiGongSkillData(skillsInfo data)
    {
        cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int)data.skid);
        if (skillConf != null)
        {
            int groupIndex = 0;
            for (int index = 0; index < curCarrLVL.Length; ++index)
            {
                if (skillConf.carr_lvl == curCarrLVL[index])
                {
                    groupIndex = index;
                    break;
                }
            }
            List<skillsInfo> skillsInfoList = this._qiGongSkillData[groupIndex];
            for (int index = 0; index < skillsInfoList.Count; ++index)
            {
                if (skillsInfoList[index].skid == data.skid)
                {
                    skillsInfoList[index] = data;
                    skillsInfoList[index].islearn = true;
                    this.setChinfo();
                    return;
                }
            }
            data.islearn = true;
            skillsInfoList.Add(data);
        }
        // Refreshes the shown tab when the skill has config, its entry replaced or added.
        this.setChinfo();
    }

  /// <summary>
  /// Replaces the entry with the same skid or appends a new one, marking it learned. The assist and
  /// cloak versions below follow the same steps.
  /// </summary>
  protected void _changeAttkSkillListArr(skillsInfo data)
  {
    for (int index = 0; index < this._resetAttkSkillList.Count; ++index)
    {
      if (this._resetAttkSkillList[index].skid == data.skid)
      {
        this._resetAttkSkillList[index] = data;
        this._resetAttkSkillList[index].islearn = true;
        return;
      }
    }
    data.islearn = true;
    this._resetAttkSkillList.Add(data);
  }

  protected void _changeAssisSkillListArr(skillsInfo data)
  {
    for (int index = 0; index < this._resetAssisSkillList.Count; ++index)
    {
      if (this._resetAssisSkillList[index].skid == data.skid)
      {
        this._resetAssisSkillList[index] = data;
        this._resetAssisSkillList[index].islearn = true;
        return;
      }
    }
    data.islearn = true;
    this._resetAssisSkillList.Add(data);
  }

  protected void _changeCloakSkillListArr(skillsInfo data)
  {
    for (int index = 0; index < this._cloakSkillList.Count; ++index)
    {
      if (this._cloakSkillList[index].skid == data.skid)
      {
        this._cloakSkillList[index] = data;
        this._cloakSkillList[index].islearn = true;
        return;
      }
    }
    data.islearn = true;
    this._cloakSkillList.Add(data);
  }

  /// <summary>
  /// Builds the book tip from the next level's requirements, coloring the item name red when none
  /// is owned. Book name and requirements come from data. The current and next skill texts come
  /// from the book at curTogTitleID. Without a page it stops before the skill texts.
  /// </summary>
  protected void refreshAttkSkillInfo(skillbooks data, PlayerSkillsIntro page)
  {
    if (data == null)
      return;
    this._curShowAttkSkillData = data;
    uint bkid = data.bkid;
    uint bkLvl = data.bk_lvl;
    cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf((int) bkid);
    PlayerSkills.MultiNeed bookUpData = this.getBookUpData(bookConf, bkLvl);
    ShowBookTip showBookTip = new ShowBookTip();
    showBookTip.skillname = SystemManager.database.GetLanguagePark("bookName", data.bkid.ToString());
    showBookTip.needitem = string.Empty;
    if (bookUpData == null)
    {
    }
    else
    {
      showBookTip.needSkexp = bookUpData.up_skexp;
      showBookTip.needlevel = bookUpData.up_level;
      showBookTip.needgold = bookUpData.gld_cost;
      if (bookUpData.needItm != null)
      {
        uint upitm = bookUpData.needItm[0].upitm;
        int itemCount = PlayerManager.bagPacks.GetItemCount((int) upitm);
        string colorPrefix = string.Empty;
        if (itemCount == 0)
          colorPrefix = "[ff0000]";
        showBookTip.needitem = colorPrefix + SystemManager.database.GetLanguagePark("itemname", upitm.ToString());
        showBookTip.needitemTpid = upitm;
      }
    }
    if (!(page != null))
      return;
    TipDatas skillTipsData = this.getSkillTipsData(data, this.getCurNeedShowBookSkill());
    showBookTip.curskilllevel = skillTipsData.curSkillName;
    showBookTip.curskilldcr = skillTipsData.curSkillTips;
    showBookTip.nextskilllevel = skillTipsData.nextSkillName;
    showBookTip.nextskilldcr = skillTipsData.nextSkillTips;
    page.updateSkill(showBookTip);
  }

    /// <summary>
    /// Updates the row whose bkid matches data. The progress values come from the book selected by
    /// curTogTitleID, not from data.
    /// </summary>
    public void ShowSkillslvl(skillbooks data)
    {
        for (int index = 0; index < this._resetAttkBookListarr.Count; ++index)
        {
            if (data.bkid == this._resetAttkBookListarr[index].bkid)
            {
                List<PlayerSkills.cur_process> bookSkillIdx = this.getCurProcessBarValue(this.getCurNeedShowBookSkill());
                this.attSkill[index].SetBookSkill(data, bookSkillIdx);
            }
        }
    }

  public void ShowAssisslvl(skillbooks data)
  {
    for (int index = 0; index < this._resetAssisBookListArr.Count; ++index)
    {
      if (data.bkid == this._resetAssisBookListArr[index].bkid)
      {
        List<PlayerSkills.cur_process> bookSkillIdx = this.getCurProcessBarValue(this.getCurNeedShowBookSkill());
        this.assisSkill[index].SetBookSkill(data, bookSkillIdx);
      }
    }
  }

  /// <summary>
  /// Tab 2 returns null when the attack list is empty. Tab 3 indexes its list without that check.
  /// Other tabs return an empty list.
  /// </summary>
  public List<skillsInfo> getCurNeedShowBookSkill()
  {
    List<skillsInfo> showArr = new List<skillsInfo>();
    if (this.curTogID == 2)
    {
      if (this._resetAttkBookListarr.Count == 0)
        return null;
      showArr = this.getBookSkillForBkid(this._resetAttkBookListarr[this.curTogTitleID]);
    }
    else if (this.curTogID == 3)
      showArr = this.getBookSkillForBkid(this._resetAssisBookListArr[this.curTogTitleID]);
    return showArr;
  }

  public void setIsCanSendSkillUpMsg()
  {
    GameDataManager.skillData.isCanSendMsg = true;
  }

  /// <summary>
  /// Current-level text is filled only for learned skills. Next-level text always uses sklvl + 1.
  /// </summary>
  public TipDatas getQiSkillTipData(skillsInfo data)
  {
    string lvlNameFormat = SystemManager.database.GetLanguagePark("skill", "skill_lvl_name");
    TipDatas tipDatas = new TipDatas();
    string skillName = SystemManager.database.GetLanguagePark("skillName", data.skid.ToString());
    if (data.islearn)
    {
      tipDatas.curSkillName = DebugTrace.Printf(lvlNameFormat, skillName, data.sklvl.ToString());
      tipDatas.curSkillTips = UIUtility.GetContentSkill(data, (int) data.sklvl);
    }
    tipDatas.nextSkillName = DebugTrace.Printf(lvlNameFormat, skillName, (data.sklvl + 1U).ToString());
    tipDatas.nextSkillTips = UIUtility.GetContentSkill(data, (int)data.sklvl + 1);
    tipDatas.nextIdx = data.idx;
    return tipDatas;
  }

  /// <summary>
  /// The next-skill text comes from the last entry of the table for book level bk_lvl + 1. The
  /// current text comes from the last learned skill in arr, since later ones overwrite earlier
  /// ones. Returns null without book config; arr must not be null.
  /// </summary>
  public TipDatas getSkillTipsData(skillbooks data, List<skillsInfo> arr)
  {
    cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf((int) data.bkid);
    if (cfgSkillSkillBook == null)
      return null;
    TipDatas tipDatas = new TipDatas();
    int lvl = (int) data.bk_lvl + 1;
    List<cfg_skill_bk_skill> bkSkillForBkLvl = this.getBookSkillForBkLvl(cfgSkillSkillBook, lvl);
    cfg_skill_bk_skill cfgSkillBkSkill = null;
    if (bkSkillForBkLvl != null && bkSkillForBkLvl.Count > 0)
      cfgSkillBkSkill = bkSkillForBkLvl[bkSkillForBkLvl.Count - 1];
    for (int index = 0; index < arr.Count; ++index)
    {
      skillsInfo skill = arr[index];
      if (skill.islearn)
      {
        string skillName = SystemManager.database.GetLanguagePark("skillName", skill.skid.ToString());
        tipDatas.curSkillName = skillName + skill.sklvl.ToString() + SystemManager.database.GetLanguagePark("ui_text", "fatallvl");
        tipDatas.curSkillTips = UIUtility.GetContentSkill(skill, (int) skill.sklvl);
        tipDatas.curIdx = skill.idx;
      }
      if (cfgSkillBkSkill != null)
      {
        string skillName = SystemManager.database.GetLanguagePark("skillName", cfgSkillBkSkill.skid.ToString());
        tipDatas.nextSkillName = skillName + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), cfgSkillBkSkill.sklvl.ToString());
        tipDatas.nextSkillTips = UIUtility.GetContentSkill(this.changeVariantForSkillsInfo(cfgSkillBkSkill), cfgSkillBkSkill.sklvl);
        tipDatas.nextIdx = cfgSkillBkSkill.idx;
      }
      int bookQual = CfgDatabase.clientGeneralConfig.getBookQual((int) data.bkid);
    }
    return tipDatas;
  }

  /// <summary>
  /// Returns the skill list of the level entry whose lvl field equals lvl, or null when there is
  /// none.
  /// </summary>
  protected List<cfg_skill_bk_skill> getBookSkillForBkLvl(cfg_skill_skill_book bookConf, int lvl)
  {
    if (bookConf.bk_lvl != null)
    {
      cfg_skill_bk_lvl_dict bkLvl = bookConf.bk_lvl;
      using (List<cfg_skill_bk_lvl>.Enumerator enumerator = bkLvl.ValueList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          cfg_skill_bk_lvl lvlConf = enumerator.Current;
          if (lvlConf.lvl == lvl)
            return lvlConf.bk_skill;
        }
      }
    }
    return null;
  }

  /// <summary>
  /// A null list falls back to the selected book's skills. Slot idx 2 never gets a bar, and idx 1
  /// gets none when the list has exactly two entries. Example: idx 0 and 1 give one bar; idx 0, 1
  /// and 2 give two.
  /// </summary>
  protected List<PlayerSkills.cur_process> getCurProcessBarValue(List<skillsInfo> showArr)
  {
    if (showArr == null)
      showArr = this.getCurNeedShowBookSkill();
    List<PlayerSkills.cur_process> curProcessList = new List<PlayerSkills.cur_process>();
    for (int index = 0; index < showArr.Count; ++index)
    {
      skillsInfo skill = showArr[index];
      if (showArr.Count == 2 && skill.idx == 1)
      {
      }
      else
      {
                if (skill.idx == 2)
                {
                    continue;
                }
                PlayerSkills.cur_process curProcess = new PlayerSkills.cur_process();
                curProcess.idx = skill.idx;
                curProcess.max = 100U;
                curProcess.cur = this.getProcessNum(skill);
                curProcessList.Add(curProcess);
            }

    }
    return curProcessList;
  }

  /// <summary>
  /// Returns the skill level as a percentage of its maximum in the book's last level table, rounded
  /// up. Example: level 1 of 3 gives 33.3, then 34. Returns 0 without book config or when the skid
  /// is not in that table.
  /// </summary>
  protected int getProcessNum(skillsInfo skill)
  {
    cfg_skill_skill_book cfgSkillSkillBook = CfgDatabase.svrSkillConfig.get_book_conf((int) skill.bkid);
    if (cfgSkillSkillBook == null)
      return 0;
    cfg_skill_bk_lvl_dict bkLvl = cfgSkillSkillBook.bk_lvl;
    List<cfg_skill_bk_skill> bkSkill = bkLvl[bkLvl.Count - 1].bk_skill;
    for (int index = 0; index < bkSkill.Count; ++index)
    {
      cfg_skill_bk_skill cfgSkillBkSkill = bkSkill[index];
      if (cfgSkillBkSkill.skid == skill.skid)
      {
        double percent = 100f * ((float) skill.sklvl / cfgSkillBkSkill.sklvl);
        return (int) System.Math.Ceiling(percent);
      }
    }
    return 0;
  }

  public skillsInfo changeMsgDataForSkillsInfo(NetSocket.Request.s2c_skill_learn msgData)
  {
    return new skillsInfo() { bkid = msgData.bkid, bk_lvl = msgData.bk_lvl, skid = msgData.skid, sklvl = msgData.sklvl, spt = msgData.spt, edu_id = msgData.edu_id };
  }

  public skillsInfo changeVariantForSkillsInfo(cfg_skill_bk_skill va)
  {
    return new skillsInfo() { skid = (uint) va.skid, sklvl = (uint) va.sklvl, idx = va.idx };
  }

  /// <summary>
  /// Counts the non-null entries under "bk_lvl" and subtracts one. Example: 5 entries give 4.
  /// </summary>
  protected uint getLevelTxt(Cross.Variant objSkillConf)
  {
    uint levelCount = 0;
    Cross.Variant bkLvls = objSkillConf["bk_lvl"];
    if (bkLvls != null)
    {
      using (List<Cross.Variant>.Enumerator enumerator = bkLvls._intDct.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Cross.Variant bkLvl = enumerator.Current;
          if (bkLvl != null)
            ++levelCount;
        }
      }
    }
    return levelCount - 1U;
  }

  /// <summary>
  /// When the player reaches lvl, config may name a book that should then have bk_lvl for this
  /// career and camp. If the owned book is below that level, this checks the cost of going from
  /// bk_lvl - 1 to bk_lvl and sends the upgrade when affordable. Example: target 3, owned 1, so it
  /// checks the cost of 2 to 3.
  /// </summary>
  public void OnSelfLvlup(uint lvl)
  {
    uint carr = (uint) PlayerManager.characterInfo.carr;
    uint camp = PlayerManager.characterInfo.camp;
    cfg_client_general_lvlupbk lvlupBookdata = CfgDatabase.clientGeneralConfig.GetLvlupBookdata(carr, camp, lvl);
    if (lvlupBookdata == null || lvlupBookdata.bk_lvl <= GameDataManager.skillData.get_book_lvl((uint)lvlupBookdata.bkid))
      return;
    cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf(lvlupBookdata.bkid);
    PlayerSkills.MultiNeed bookUpData = this.getBookUpData(bookConf, (uint) (lvlupBookdata.bk_lvl - 1));
    if (!this.isCanUpSkillLvl(bookUpData, out this.arrFailedMsg, -1, 0U))
      return;
    GameDataManager.skillData.SendSkillUpMsg((uint) lvlupBookdata.bkid, 2);
  }

  /// <summary>
  /// All three checks run before the OR, so each one updates its own dot even when an earlier one
  /// is true.
  /// </summary>
  public override bool CheckRedPoint()
    {
        if (UIUtility.GetOpenFlagByName("技能"))
        {
            bool qiCanLearn = this._canLearnQiSkills();
            bool attackCanLearn = this._CanlearnSkill();
            bool assistCanLearn = this._CanLeaNAsss();
        return qiCanLearn||attackCanLearn||assistCanLearn;
        }
    return false;
  }

  /// <summary>
  /// Requires qexp above 0 and the open level of page (1, 2). Groups are visited in dictionary
  /// order, and the group key, an index into curCarrLVL, is compared with carrlvl. The first group
  /// above carrlvl ends the search with false. Example: carrlvl 2 checks groups 0 to 2.
  /// Requirements come from GUIManager.SkillPanel.
  /// </summary>
  public bool _canLearnQiSkills()
  {
    OpenSystemPageData systemPageDataById = SystemManager.database.getOpenSystemPageDataById(1, 2);
    if (PlayerManager.characterInfo.qexp > 0 && PlayerManager.characterInfo.level >= systemPageDataById.OpenLevel)
    {
      List<string> arrFailedMsg = new List<string>();
      using (Dictionary<int, List<skillsInfo>>.Enumerator enumerator1 = this._qiGongSkillData.GetEnumerator())
      {
        while (enumerator1.MoveNext())
        {
          KeyValuePair<int, List<skillsInfo>> qiGroup = enumerator1.Current;
          int key = qiGroup.Key;
          List<skillsInfo> skillsInfoList = qiGroup.Value;
          if (PlayerManager.characterInfo.carrlvl >= key)
          {
            for (int index = 0; index < skillsInfoList.Count; ++index)
            {
              cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf((int) skillsInfoList[index].skid);
              PlayerSkills.MultiNeed skillUpData = GUIManager.SkillPanel.getSkillUpData(skillConf, skillsInfoList[index].sklvl);
              int maxlvl = CfgDatabase.svrSkillConfig.get_qexp_max_qigong_lvl((int) skillsInfoList[index].skid) + this.limitAddNum;
              bool canUp = this.isCanUpSkillLvl(skillUpData, out arrFailedMsg, maxlvl, skillsInfoList[index].sklvl);
              if (canUp)
              {
                if (QiPoint != null)
                  this.QiPoint.SetActive(true);
                return canUp;
              }
            }
          }
          else
          {
            if (QiPoint != null)
              this.QiPoint.SetActive(false);
            return false;
          }
        }
      }
    }
    if (QiPoint != null)
      this.QiPoint.SetActive(false);
    return false;
  }

  /// <summary>
  /// Only at level 35 or above, and only over owned assist books. The first upgradable one shows
  /// the dot.
  /// </summary>
  private bool _CanLeaNAsss()
  {
    if (PlayerManager.characterInfo.level >= 35U)
    {
            List<string> arrFailedMsg = new List<string>();
            for (int index = 0; index < this._assisBookArr.Count; ++index)
            {
                cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf((int)this._assisBookArr[index].bkid);
                PlayerSkills.MultiNeed bookUpData = this.getBookUpData(bookConf, this._assisBookArr[index].bk_lvl);
                bool canUp = this.isCanUpSkillLvl(bookUpData, out arrFailedMsg, -1, 0U);
                if (canUp)
                {
                    this.AuxPoint.SetActive(true);
                    return canUp;
                }
            }
        }
    this.AuxPoint.SetActive(false);
    return false;
  }

  /// <summary>
  /// Walks the whole attack reset list, placeholders at bk_lvl 0 included, with the silent check
  /// that also tests needCarrlvl.
  /// </summary>
  private bool _CanlearnSkill()
  {
    if (this._atkBookArr == null)
      return false;
    if (this._resetAttkBookListarr == null)
      return false;
    for (int index = 0; index < this._resetAttkBookListarr.Count; ++index)
    {
      cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf((int) this._resetAttkBookListarr[index].bkid);
      PlayerSkills.MultiNeed bookUpData = this.getBookUpData(bookConf, this._resetAttkBookListarr[index].bk_lvl);
      bool canUp = this.isCanUpSkillLvl(bookUpData, -1, 0U);
      if (canUp)
      {
        this.AttPoint.SetActive(true);
        return canUp;
      }
    }
    this.AttPoint.SetActive(false);
    return false;
  }

    /// <summary>
    /// New cloak rows are named "0000000099". RefreshCloakDate renames learned rows to their index
    /// with ten digits, such as "0000000003", so name order matches number order.
    /// </summary>
    private void Creatcloak_Skills(Transform tf)
  {
    GameObject cloakSkillObject = UnityEngine.Object.Instantiate<GameObject>(this.CloakSkillPrefab);
        cloakSkillObject.name = 99.ToString("D10");
    cloakSkillObject.transform.parent = tf;
    cloakSkillObject.transform.localScale = Vector3.one;
    this.cloakSkill.Add(cloakSkillObject.GetComponent<skillCloakprefab>());
  }

    /// <summary>
    /// The first tab-4 open turns the tips object on and off once. It then collects one education
    /// entry per skid above zero and takes the learned cloak skills. The current cloak item is
    /// refreshed every time.
    /// </summary>
    public void initCloakSkillData()
    {
        if (this.firstopentog4)
        {
            tips.gameObject.SetActive(true);
            tips.gameObject.SetActive(false);
            cfg_general_education_dict educationConf = CfgDatabase.svrGeneralConfig.GetAllEducationConf();
            for (int index1 = 0; index1 < educationConf.ValueList.Count; ++index1)
            {
                cfg_general_education education = educationConf.ValueList[index1];
                if (education.skid > 0)
                {
                    this.isBreak = false;
                    for (int index2 = 0; index2 < this.cloakConf.Count; ++index2)
                    {
                        if (this.cloakConf[index2].skid == education.skid)
                        {
                            this.isBreak = true;
                            break;
                        }
                    }
                    if (!this.isBreak)
                        this.cloakConf.Add(education);
                }
            }
            this.skillCont = this.cloakConf.Count;
            this._cloakSkillList = GameDataManager.skillData.GetCloakSkillInfo();
        }
        this.SetNowCloakItem();
    }

  /// <summary>
  /// Shows the main HUD's fourth skill button as the current cloak when that button is visible and
  /// not locked. Otherwise it shows placeholder text and an empty item.
  /// </summary>
  public void SetNowCloakItem()
  {
    if (GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillGo.activeSelf && GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillbtnState != SKillBtnState.Locked)
    {
      this.CloakSkillName.text = SystemManager.database.GetLanguagePark("itemname", GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId.ToString());
      this.CloakBagItem.SetValue(GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId);
      this.CloakBagItem.SetBgActive(false);
    }
    else
    {
      this.CloakSkillName.text = SystemManager.database.GetLanguagePark("account", "text_3");
      this.CloakBagItem.SetValue(null);
      this.CloakBagItem.SetBgActive(false);
    }
  }

  /// <summary>
  /// Builds one row per collected cloak entry, only on the first open of tab 4, then fills the
  /// rows.
  /// </summary>
  public void SetCloakSkill(List<skillsInfo> cloak)
  {
    if (!this.firstopentog4)
      return;
    for (int index = 0; index < this.cloakConf.Count; ++index)
    {
      cfg_general_education education = this.cloakConf[index];
      if (education.skid > 0)
        this.Creatcloak_Skills(this.tfLeftList4);
    }
    this.RefreshCloakDate(cloak);
  }

  /// <summary>
  /// Resets every row to its configured skid as not learned, then marks the rows whose id matches a
  /// learned skill. A learned skid without a row is skipped. The no-skill message shows only when
  /// the list has no children.
  /// </summary>
  public void RefreshCloakDate(List<skillsInfo> cloak)
    {
        if (this.cloakSkill == null || cloak == null)
            return;
        for (int index1 = 0; index1 < this.skillCont; ++index1)
        {
            cfg_general_education education = this.cloakConf[index1];
            if (education.skid > 0)
            {
                this.cloakSkill[index1].SetData((uint)education.skid);
                this.cloakSkill[index1]._setMlus(false);
                this.cloakSkill[index1].transform.parent = this.tfLeftList4;
                this.cloakSkill[index1].transform.localScale = Vector3.one;
            }
        }
        for (int index1 = 0; index1 < cloak.Count; ++index1)
        {
            uint skid = cloak[index1].skid;
            for (int index2 = 0; index2 < this.skillCont; ++index2)
            {
                if ((int)this.cloakSkill[index2].id == (int)skid)
                {
                    this.cloakSkill[index2].SetData(cloak[index1]);
                    this.cloakSkill[index2]._setMlus(true);
                    cloakSkill[index2].gameObject.name = index2.ToString("D10");
                    this.cloakSkill[index2].transform.parent = this.tfLeftList4;
                    this.cloakSkill[index2].transform.localScale = Vector3.one;
                    break;
                }
            }
        }
        this.gridOne.repositionNow = true;
        if (this.tfLeftList4.childCount == 0)
            this.NoCloakSkillMsg.SetActive(true);
        else
            this.NoCloakSkillMsg.SetActive(false);
    }

    /// <summary>
    /// Stores a callback that selects tab 4, then closes this pad and opens the cloak pad. showTog4
    /// returns early if curTogID is still 4.
    /// </summary>
    public void OnClickOpenCloak()
  {
    needCallBack = true;
	  callback = (() =>
	  {
		  this.LeftTog1.Set(false);
		  this.LeftTog2.Set(false);
		  this.LeftTog3.Set(false);
		  this.LeftTog4.Set(true);
		  this.showTog4();
	  });
    GUIManager.SkillPanel.ShowPad(false);
    GUIManager.PadCloak.ShowPad(true);
  }

  /// <summary>
  /// Requirements for one upgrade. Each check fails when the player's value is below the field, so
  /// a 0 field always passes and a null needItm means no items. need_skill, need_skill_lvl and
  /// lvexp are not checked by isCanUpSkillLvl.
  /// </summary>
  public class MultiNeed
  {
    public uint up_level;
    public uint up_skexp;
    public uint gld_cost;
    public List<PlayerSkills.multiNeedItm> needItm;
    public uint plv;
    public uint qexp;
    public uint lvexp;
    public uint need_skill;
    public uint need_skill_lvl;
    public uint needCarrlvl;
  }

  /// <summary>
  /// One required item: its template id and the total count needed.
  /// </summary>
  public class multiNeedItm
  {
    public uint upitm;
    public uint upitmcnt;
  }

  /// <summary>
  /// One progress bar: the slot idx and a percentage from getProcessNum against a fixed maximum of
  /// 100.
  /// </summary>
  public class cur_process
  {
    public int idx;
    public int cur;
    public uint max = 100;
  }
}
