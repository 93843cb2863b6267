/*
 * Drives a board-progress panel. On enable it spawns a book model, sends chess requests 3 and 1,
 * loads four background textures and shows only the toggles the player's level allows. Server
 * state arrives through InitTaiji and chessawdIndex, which store level, position and remaining
 * tries, refresh labels and rebuild the reward slots when the level changes. StartRotate sends
 * request 2, and CanRotate arms Update, which waits for the book animation to near its end, starts
 * the role, then reapplies the cached game info and lists collected rewards with ShowAwd.
 * OnDisable resets the rotation flags and unloads the textures.
 */
using System;
using System.Collections.Generic;
using Cross;
using UnityEngine;
using XLua;
using NetSocket.Request;

public class Pad_TaijiPan : PadBase
{
	public UITexture bg;

	public UITexture bgCraps;

	public UITexture line1bg;

	public UITexture line2bg;

	public GameObject itemAward;

	public GameObject awdItem;

	public Transform NumberPan;

	public UILabel CurrentDayLabel;

	public GuiBagItem EndItem;

	public UILabel urlLable;

	public UIButton RotateBtn;

	public UILabel upStep;

	public UILabel curStep;

	public UILabel allStep;

	public UILabel allStep1;

	public UILabel nextStep;

	public UILabel nullAwd;

	public UILabel awdLab;

	public UILabel tianshuLab;

	public UIGrid itemTra;

	public GuiModelBag modelBook;

	/// <summary>
	/// Level whose reward slots are currently built. It starts at 0, so the first nonzero level
	/// passed to GetCurrentItems always triggers a build.
	/// </summary>
	private int CurrentLevel;

	private int LeftTimes;

	/// <summary>
	/// Static, so all instances share it. InitTaiji sets it from msg.pos, and Update and ShowAwd
	/// compare against it.
	/// </summary>
	public static int CurrentStep;

	public Transform[] ItemTaiji;

	public GuiModelBag RoleBag;

	public Animator animator;

	public UIToggle[] leftToggle;

	public GameObject tsGo;

	public GameObject mcGo;

	private int lvl;

	private int pos;

	public UILabel[] leftLab;

	public UILabel TipLabel;

	[Header("读表")]
	public UILabel[] leftlabel;

	public UILabel dialogTitle;

	/// <summary>
	/// Reward indices from chessawdIndex, held by reference. ShowAwd matches them against the
	/// config award indices.
	/// </summary>
	private List<uint> chessawd = new List<uint>();

	/// <summary>
	/// Last item created by SetItem. Callers read it right after the call to reparent it.
	/// </summary>
	private GuiBagItem CurrentItem;

	/// <summary>
	/// Set by CanRotate and cleared once the book animation passes 90%. While it is true,
	/// StartRotate sends nothing.
	/// </summary>
	public bool CanTrans;

	private bool TransOver;

	private bool AddOver;

	private int TransSpeed;

	private float CurrentTime;

	/// <summary>
	/// Step count from the latest CanRotate.
	/// </summary>
	public int TargeIndex = 4;

	private int[] TargetPos = new int[7]
	{
		0,
		358,
		60,
		120,
		180,
		240,
		300
	};

	private Vector3 velocity = Vector3.zero;

	private bool isMove;

	/// <summary>
	/// One-shot guard so ShowAwd writes nextStep only for the first qualifying award. It is set
	/// back to true at the end of each ShowAwd.
	/// </summary>
	private bool iSnextStep = true;

	protected override void Awake()
	{
		base.Awake();
		initlabel();
		TipLabel.text = SystemManager.database.GetLanguagePark("taijipan", "moveTip");
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// The model spawned here is where Update later looks for the Animator, at
		// child(0).child(0).
		modelBook.SpawnNuiModel(modelBook.transform, 90008, 400f, 0f, null);
		// Update sends the same request pair 3 then 1 when a move ends past step 49.
		GameDataManager.playerFunData.sendChessMsg(3u);
		GameDataManager.playerFunData.sendChessMsg(1u);
		leftLab[0].text = SystemManager.database.GetLanguagePark("mengchong", "chuji1");
		leftLab[1].text = SystemManager.database.GetLanguagePark("mengchong", "chuji1");
		leftLab[2].text = SystemManager.database.GetLanguagePark("mengchong", "chuji1");
		leftLab[3].text = SystemManager.database.GetLanguagePark("mengchong", "chuji2");
		leftLab[4].text = SystemManager.database.GetLanguagePark("mengchong", "chuji2");
		// Textures load through callbacks. OnDisable unloads these same four names, so the two
		// lists must match.
		LuaHelper.LoadTexture("taijibg", delegate(Texture2D obj)
		{
			bg.mainTexture = obj;
		});
		LuaHelper.LoadTexture("jhqy", delegate(Texture2D obj)
		{
			bgCraps.mainTexture = obj;
		});
		LuaHelper.LoadTexture("xianlu1", delegate(Texture2D obj)
		{
			line1bg.mainTexture = obj;
		});
		LuaHelper.LoadTexture("xianlu2", delegate(Texture2D obj)
		{
			line2bg.mainTexture = obj;
		});
		CheckToggleShow();
	}

	private void initlabel()
	{
		for (int i = 0; i < leftlabel.Length; i++)
		{
			leftlabel[i].text = SystemManager.database.GetLanguagePark("taijipan", "tjlabel_" + i);
		}
		awdLab.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_campWar_5");
		dialogTitle.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab73");
	}

	public void OnClickBtnRemark()
	{
		string descStr = string.Empty;
		descStr = SystemManager.database.GetLanguagePark("tjxp", "tjxp_4");
		UIToolTipManager.Instance.ShowHelpTip(descStr);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}

	/// <summary>
	/// A null msg is ignored. The message position is written to both CurrentStep and pos.
	/// </summary>
	public void InitTaiji(s2c_ply_msg msg)
	{
		if (msg != null)
		{
			lvl = msg.lvl;
			CurrentStep = (int)msg.pos;
			LeftTimes = (int)msg.tcnt;
			pos = (int)msg.pos;
			string languagePark = SystemManager.database.GetLanguagePark("wulin", "tianshu1");
			allStep.text = DebugTrace.Printf(languagePark, pos.ToString());
			allStep1.text = DebugTrace.Printf(languagePark, pos.ToString());
			// Slots are rebuilt only while the panel is active. Otherwise CurrentLevel keeps its
			// old value, so the next active call still rebuilds.
			if (base.gameObject.activeSelf)
			{
				GetCurrentItems(lvl, pos);
			}
			SetLabelTxt();
			GUIManager.NewServerActive.SetEffectFalse(true);
		}
	}

	public void chessawdIndex(List<uint> awd)
	{
		chessawd = awd;
	}

	public void ToggleValueChanged()
	{
		// Only reacts to toggles in group 52 turning on. The toggle's name picks which child
		// object is shown.
		if (UIToggle.current.value && UIToggle.current.group == 52)
		{
			if (UIToggle.current.name == "tianshu")
			{
				mcGo.SetActive(false);
				tsGo.SetActive(true);
			}
			else if (UIToggle.current.name == "mengChong")
			{
				tsGo.SetActive(false);
				mcGo.SetActive(true);
				GUIManager.PadPlayCraps.ShowPad(true);
			}
		}
	}

	private void SetLabelTxt()
	{
		// The button is disabled only when LeftTimes is exactly 0.
		if (LeftTimes == 0)
		{
			RotateBtn.isEnabled = false;
		}
		else
		{
			RotateBtn.isEnabled = true;
		}
		urlLable.text = SystemManager.database.GetLanguagePark("tjxp", "tjxp_3");
		CurrentDayLabel.text = SystemManager.database.GetLanguagePark("lan_panel", "taiji1") + LeftTimes;
		RotateBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "taiji2");
	}

	public void GetCurrentItems(int lvl, int pos)
	{
		// When the level is unchanged the existing slots are kept as they are.
		if (lvl != CurrentLevel)
		{
			CurrentLevel = lvl;
			for (int i = 0; i < ItemTaiji.Length; i++)
			{
				ItemTaiji[i].gameObject.SetActive(true);
				// Children are walked backwards, and only those carrying GuiBagItem are destroyed.
				// This keeps the label read below through GetChild(0).
				for (int c = ItemTaiji[i].childCount - 1; c >= 0; c--)
				{
					GuiBagItem oldItem = ItemTaiji[i].GetChild(c).GetComponent<GuiBagItem>();
					if (oldItem != null)
					{
						UnityEngine.Object.Destroy(oldItem.gameObject);
					}
				}
			}
			cfg_general_chess_game chessGameConf = CfgDatabase.svrGeneralConfig.GetChessGameConf(CurrentLevel);
			// Award j fills slot ItemTaiji[j], so the config must not list more awards than there
			// are slots.
			for (int j = 0; j < chessGameConf.awd.Count; j++)
			{
				cfg_general_awd cfg_general_awd = chessGameConf.awd[j];
				// For a multi-item award, every item passing attchk for the character is created
				// and parented to the same slot at local zero. A single-item award uses data[0]
				// without a check.
				if (cfg_general_awd.itm.data.Count > 1)
				{
					for (int k = 0; k < cfg_general_awd.itm.data.Count; k++)
					{
						cfg_general_itm cfg_general_itm = cfg_general_awd.itm.data[k];
						if (checks.is_attchk(cfg_general_itm.attchk, PlayerManager.characterInfo))
						{
							SetItem(cfg_general_itm.id, cfg_general_itm.cnt, cfg_general_awd.index);
							if (CurrentItem != null)
							{
								ItemTaiji[j].gameObject.SetActive(true);
								CurrentItem.transform.parent = ItemTaiji[j].transform;
								ItemTaiji[j].GetChild(0).GetComponent<UILabel>().text = cfg_general_awd.index.ToString();
								CurrentItem.transform.localPosition = Vector3.zero;
							}
						}
					}
				}
				else
				{
					SetItem(cfg_general_awd.itm.data[0].id, cfg_general_awd.itm.data[0].cnt, cfg_general_awd.index);
					if (CurrentItem != null)
					{
						ItemTaiji[j].gameObject.SetActive(true);
						CurrentItem.transform.parent = ItemTaiji[j].transform;
						ItemTaiji[j].GetChild(0).GetComponent<UILabel>().text = cfg_general_awd.index.ToString();
						CurrentItem.transform.localPosition = Vector3.zero;
					}
				}
			}
		}
	}

	public void SetItem(int itemID, int itemCnt, int index)
	{
		// The item is created under this panel at 0.8 scale. Callers move it to its final parent.
		CurrentItem = GuiBagItemTools.instance.CreateGuiBagItem(base.transform);
		if (CurrentItem != null)
		{
			CurrentItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			CurrentItem.SetValue(itemID);
			CurrentItem.SetItemNum(itemCnt);
		}
		// Index 49 also fills EndItem, through the GUIManager.taijiPan instance.
		if (index == 49)
		{
			GUIManager.taijiPan.SetEndItem(itemID, itemCnt);
		}
	}

	public void SetEndItem(int itemId, int cnt)
	{
		EndItem.gameObject.SetActive(true);
		EndItem.SetValue(itemId);
		EndItem.SetItemNum(cnt);
	}

	public void OnOpenAward()
	{
		itemAward.SetActive(true);
	}

	public void OnCloseAward()
	{
		itemAward.SetActive(false);
	}

	public void Onaward()
	{
		awdItem.SetActive(false);
	}

	public void Close()
	{
		ShowPad(false);
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		CanTrans = false;
		AddOver = false;
		TransOver = false;
		TransSpeed = 0;
		// The Animator is cleared so Update searches modelBook for it again on the next rotation.
		animator = null;
		leftToggle[0].Set(false);
		leftToggle[1].Set(false);
		LuaHelper.UnloadObject("taijibg");
		LuaHelper.UnloadObject("jhqy");
		LuaHelper.UnloadObject("xianlu1");
		LuaHelper.UnloadObject("xianlu2");
	}

	public void StartRotate()
	{
		// Ignored while a rotation or a move is in progress.
		if (!CanTrans && !isMove)
		{
			GameDataManager.playerFunData.sendChessMsg(2u);
		}
	}

	public void CanRotate(int step)
	{
		TargeIndex = step;
		string languagePark = SystemManager.database.GetLanguagePark("wulin", "tianshu2");
		upStep.text = DebugTrace.Printf(languagePark, step.ToString());
		string languagePark2 = SystemManager.database.GetLanguagePark("wulin", "tianshu3");
		curStep.text = DebugTrace.Printf(languagePark2, step.ToString());
		CanTrans = true;
		AddOver = false;
		TransOver = false;
		TransSpeed = 0;
		CurrentTime = Time.time;
	}

	private void Update()
	{
		if (CanTrans)
		{
			// Until the spawned model exists, each frame only searches for the Animator and
			// returns.
			if (animator == null)
			{
				if (modelBook.transform.childCount > 0)
				{
					animator = modelBook.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
				}
				return;
			}
			if (animator != null)
			{
				modelBook.gameObject.SetActive(true);
			}
			// Layer 0 past 0.9 normalized time, for example 0.95, ends the rotation, starts the
			// role and hides the book.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
			{
				CanTrans = false;
				AddOver = false;
				TransSpeed = 0;
				TransOver = false;
				RoleStartMove();
				modelBook.gameObject.SetActive(false);
			}
		}
		// RoleStartMove sets isMove within the same call, so the code below runs on the frame the
		// rotation ends.
		if (!isMove)
		{
			return;
		}
		// Past step 49, requests 3 and 1 are sent and the method returns without refreshing labels
		// or rewards.
		if (CurrentStep > 49)
		{
			GameDataManager.playerFunData.sendChessMsg(3u);
			if (animator != null)
			{
				isMove = false;
				animator.SetFloat(Const.ParamHash_Speed, 0f);
			}
			GameDataManager.playerFunData.sendChessMsg(1u);
			return;
		}
		string languagePark = SystemManager.database.GetLanguagePark("wulin", "tianshu1");
		allStep.text = DebugTrace.Printf(languagePark, GameDataManager.playerFunData._chessGameInfo.pos.ToString());
		GameDataManager.playerFunData.sendChessMsg(3u);
		if (animator != null)
		{
			isMove = false;
			animator.SetFloat(Const.ParamHash_Speed, 0f);
		}
		// Reapplies the cached _chessGameInfo and then lists rewards.
		InitTaiji(GameDataManager.playerFunData._chessGameInfo);
		ShowAwd();
	}

	private void RoleStartMove()
	{
		if (animator != null)
		{
			isMove = true;
			animator.SetFloat(Const.ParamHash_Speed, 1f);
		}
	}

	private void ShowAwd()
	{
		awdItem.SetActive(true);
		// Object.Destroy is deferred to the end of the frame, so childCount stays stable during
		// this loop.
		if (itemTra.transform.childCount > 0)
		{
			for (int i = 0; i < itemTra.transform.childCount; i++)
			{
				UnityEngine.Object.Destroy(itemTra.transform.GetChild(i).gameObject);
			}
		}
		cfg_general_chess_game chessGameConf = CfgDatabase.svrGeneralConfig.GetChessGameConf(lvl);
		// Each config award whose index appears in chessawd gets an item from its first data entry
		// in itemTra. A repeated index yields repeated items.
		if (chessawd != null && chessawd.Count != 0)
		{
			for (int j = 0; j < chessGameConf.awd.Count; j++)
			{
				cfg_general_awd cfg_general_awd = chessGameConf.awd[j];
				for (int k = 0; k < chessawd.Count; k++)
				{
					if (chessawd[k] == cfg_general_awd.index)
					{
						SetItem(cfg_general_awd.itm.data[0].id, cfg_general_awd.itm.data[0].cnt, cfg_general_awd.index);
						if (CurrentItem != null)
						{
							CurrentItem.transform.parent = itemTra.transform;
							itemTra.enabled = true;
						}
					}
				}
				// nextStep shows the distance to the first award in config order whose index
				// exceeds CurrentStep. For example, CurrentStep 12 with indices 10, 15, 20 shows
				// 3.
				if (iSnextStep && cfg_general_awd.index > CurrentStep)
				{
					iSnextStep = false;
					string languagePark = SystemManager.database.GetLanguagePark("wulin", "tianshu4");
					nextStep.text = DebugTrace.Printf(languagePark, (cfg_general_awd.index - CurrentStep).ToString());
				}
			}
			nullAwd.gameObject.SetActive(false);
			iSnextStep = true;
			return;
		}
		// With a null or empty list, only nextStep is updated and nullAwd is shown. If no award
		// lies beyond CurrentStep, nextStep keeps its previous text.
		for (int l = 0; l < chessGameConf.awd.Count; l++)
		{
			cfg_general_awd cfg_general_awd2 = chessGameConf.awd[l];
			if (iSnextStep && cfg_general_awd2.index > CurrentStep)
			{
				iSnextStep = false;
				string languagePark2 = SystemManager.database.GetLanguagePark("wulin", "tianshu4");
				nextStep.text = DebugTrace.Printf(languagePark2, (cfg_general_awd2.index - CurrentStep).ToString());
			}
		}
		nullAwd.gameObject.SetActive(true);
		iSnextStep = true;
	}

	private void CheckToggleShow()
	{
		// Checks open-system page 17 entries 1 and 2 against player level and career level, so
		// leftToggle needs at least two entries.
		for (int i = 0; i < 2; i++)
		{
			OpenSystemPageData openSystemPageDataById = SystemManager.database.getOpenSystemPageDataById(17, i + 1);
			if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, openSystemPageDataById.OpenLevel, PlayerManager.characterInfo.carrlvl, openSystemPageDataById.OpenCarrlvl))
			{
				leftToggle[i].gameObject.SetActive(true);
			}
			else
			{
				leftToggle[i].gameObject.SetActive(false);
			}
		}
	}

	public void ShowRule()
	{
		string descStr = SystemManager.database.GetLanguagePark("taijipan", "rule");
		UIToolTipManager.Instance.ShowHelpTip(descStr);
	}
}
