/*
 * Plays timed UI effects on this pad: a level-up burst, a success or failure result banner, a camp
 * reveal and a new-skill animation. Each public Show method activates the pad if it is hidden,
 * restarts its tweens or sprite animations, then schedules follow-up steps by method name with
 * MonoBehaviour.Invoke. Each step shows or hides an object and often schedules the next one.
 * Level-up ends when Update polls elapsed time instead. ShowEffect passes isSuccess, currName and
 * isTransfer to the later steps, and a transfer success chains into ShowNewSkillEffect; the camp
 * steps share the chosen sprite through UseObj.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : PadBase
{
	public EffectManager()
	{
	}

	/// <summary>
	/// Both tweens are reset before playing, so a repeat call replays from the start. The stars
	/// appear at 0.4 s and 0.6 s and each is hidden 1 s later, at 1.4 s and 1.6 s. Update hides the
	/// group once more than 2.4 s have passed.
	/// </summary>
	public void ShowLevelUp()
	{
		if (!base.gameObject.activeSelf)
		{
			this.ShowPad(true);
		}
		this.LevelUp.SetActive(true);
		this.tsLevelUp.ResetToBeginning();
		this.tsLevelUp.PlayForward();
		this.tpLevelUp.ResetToBeginning();
		this.tpLevelUp.PlayForward();
		// Invoke finds methods by their string names, so renaming a star method without changing
		// these literals silently stops the call.
		base.Invoke("LevelUpStar1Effect", 0.4f);
		base.Invoke("LevelUpStar2Effect", 0.6f);
		this.currentTime = Time.time;
		this.isLevelUp = true;
	}

	private void LevelUpStar1Effect()
	{
		this.LevelUpStar1.gameObject.SetActive(true);
		this.LevelUpStar1.ResetToBeginning();
		base.Invoke("LevelUpStarEffect1False", 1f);
	}
	private void LevelUpStarEffect1False()
	{
		this.LevelUpStar1.gameObject.SetActive(false);
	}

	private void LevelUpStar2Effect()
	{
		this.LevelUpStar2.gameObject.SetActive(true);
		this.LevelUpStar2.ResetToBeginning();
		base.Invoke("LevelUpStarEffect2False", 1f);
	}

	private void Update()
	{
		// isLevelUp is cleared before LevelUpOver runs, so the group is hidden once per
		// ShowLevelUp. Calling ShowLevelUp again resets currentTime and extends the 2.4 s window.
		if (this.isLevelUp && Time.time - this.currentTime > 2.4f)
		{
			this.isLevelUp = false;
			this.LevelUpOver();
		}
	}

	private void LevelUpStarEffect2False()
	{
		this.LevelUpStar2.gameObject.SetActive(false);
	}

	private void LevelUpOver()
	{
		this.LevelUp.SetActive(false);
	}

	public void ShowEffect(string EffectName, bool isSucc, bool IsEquip = false)
	{
		this.isSuccess = isSucc;
		this.currName = EffectName;
		// The first special-cased name and every failure use animationSprite and the tsSprite
		// tween. Other successes load into animationSuccss and show animationSpriteTf with
		// sucSprite. BeginAnimation1 repeats this test, so both must change together.
		if (EffectName == "\x5b8c\x6210\x4efb\x52a1" || !this.isSuccess)
		{
			this.animationSprite.gameObject.SetActive(true);
			this.animationSpriteTf.gameObject.SetActive(false);
			this.animationSprite.LoadTextureNow(this.TransferName(EffectName));
		}
		else
		{
			this.animationSuccss.LoadTextureNow(this.TransferName(EffectName));
			this.animationSprite.gameObject.SetActive(false);
			this.animationSpriteTf.gameObject.SetActive(true);
		}
		if (!base.gameObject.activeSelf)
		{
			this.ShowPad(true);
		}
		this.parent.SetActive(true);
		// Cancels the pending steps of the previous effect, so a new effect restarts its own
		// timeline cleanly.
		base.CancelInvoke("Mission1Effect");
		base.CancelInvoke("Mission1False");
		base.CancelInvoke("SuccessEffect");
		base.CancelInvoke("SuccessFalse");
		base.CancelInvoke("FailedAnim");
		base.CancelInvoke("Close");
		base.CancelInvoke("Star1Effect");
		base.CancelInvoke("StarEffect1False");
		base.CancelInvoke("Star2Effect");
		base.CancelInvoke("StarEffect2False");
		// FailedAnim tweens animationSprite to y 45 and alpha 0. Without this reset, an effect
		// that follows a failure would start faded and shifted.
		this.animationSprite.transform.localPosition = new Vector3(0f, 120f, 0f);
		this.animationSprite.currentTex.alpha = 1f;
		this.animationSpriteTf.transform.localPosition = new Vector3(0f, 80f, 0f);
		this.star1.gameObject.SetActive(false);
		this.star2.gameObject.SetActive(false);
		this.BeginAnimation1();
		// BeginAnimation1 only schedules its steps, so this flag is already set when SuccessFalse
		// runs at 1.2 s.
		if (EffectName == "\x8f6c\x804c\x6210\x529f" && !IsEquip)
		{
			this.isTransfer = true;
		}
	}

	/// <summary>
	/// A lazily built static dictionary maps a name to an index, and the switch maps that index to
	/// a texture name. Indexes 1, 2, 4 and 5 share one texture. A null or unlisted name returns an
	/// empty string.
	/// </summary>
	private string TransferName(string effectName)
	{
		if (effectName != null)
		{
			if (dpr == null)
			{
				dpr = new Dictionary<string, int>(8)
				{
					{
						"完成任务",
						0
					},
					{
						"强化失败",
						1
					},
					{
						"附属失败",
						2
					},
					{
						"转职失败",
						3
					},
					{
						"附魂失败",
						4
					},
					{
						"镶嵌失败",
						5
					},
					{
						"合成失败",
						6
					},
					{
						"进阶失败",
						7
					}
				};
			}
			int effectIndex;
			if (dpr.TryGetValue(effectName, out effectIndex))
			{
				switch (effectIndex)
				{
				case 0:
					return "renwuwancheng";
				case 1:
					return "qianghuashibai";
				case 2:
					return "qianghuashibai";
				case 3:
					return "zhuanzhishibai";
				case 4:
					return "qianghuashibai";
				case 5:
					return "qianghuashibai";
				case 6:
					return "hechengshibai";
				case 7:
					return "jinjieshibai";
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// A success with the special name shows Mission from 0.2 s to 1.0 s and then closes. Other
	/// successes show Success from 0.1 s to 1.2 s. A failure starts fading at 0.8 s and closes 0.45
	/// s later, at 1.25 s.
	/// </summary>
	private void BeginAnimation1()
	{
		if (this.currName == "\x5b8c\x6210\x4efb\x52a1" || !this.isSuccess)
		{
			this.tsSprite.ResetToBeginning();
			this.tsSprite.PlayForward();
		}
		else
		{
			this.sucSprite.ResetToBeginning();
			this.sucSprite.PlayForward();
		}
		if (this.isSuccess)
		{
			if (this.currName.Equals("\x5b8c\x6210\x4efb\x52a1"))
			{
				base.Invoke("Mission1Effect", 0.2f);
				base.Invoke("Mission1False", 1f);
			}
			else
			{
				base.Invoke("SuccessEffect", 0.1f);
				base.Invoke("SuccessFalse", 1.2f);
			}
		}
		else
		{
			base.Invoke("FailedAnim", 0.8f);
		}
	}

	private void Mission1Effect()
	{
		this.Mission.gameObject.SetActive(true);
		this.Mission.ResetToBeginning();
	}

	private void Mission1False()
	{
		this.Mission.gameObject.SetActive(false);
		this.Close();
	}

	private void SuccessEffect()
	{
		this.Success.gameObject.SetActive(true);
		this.Success.ResetToBeginning();
	}

	private void SuccessFalse()
	{
		// Close hides parent only. ShowNewSkillEffect uses AnimParent, so the new-skill animation
		// still shows after this close.
		this.Success.gameObject.SetActive(false);
		this.Close();
		if (this.isTransfer)
		{
			this.isTransfer = false;
			GUIManager.TranferPad.ClosePad();
			this.ShowNewSkillEffect();
		}
	}

	private void Star1Effect()
	{
		this.star1.gameObject.SetActive(true);
		this.star1.ResetToBeginning();
	}
	private void StarEffect1False()
	{
		this.star1.gameObject.SetActive(false);
	}

	private void Star2Effect()
	{
		this.star2.gameObject.SetActive(true);
		this.star2.ResetToBeginning();
		if (this.isTransfer)
		{
			this.isTransfer = false;
			GUIManager.TranferPad.ClosePad();
			this.ShowNewSkillEffect();
		}
	}

	private void StarEffect2False()
	{
		this.star2.gameObject.SetActive(false);
		this.Close();
	}

	private void FailedAnim()
	{
		// Both tweens last 0.4 s, and Close is delayed 0.45 s so it runs after they finish.
		TweenAlpha.Begin(this.animationSprite.gameObject, 0.4f, 0f);
		TweenPosition.Begin(this.animationSprite.gameObject, 0.4f, new Vector3(0f, 45f, 0f));
		base.Invoke("Close", 0.45f);
	}

	private void Close()
	{
		// Only animationSprite's texture name is cleared; whatever animationSuccss loaded stays
		// set.
		this.animationSprite.TextureName = string.Empty;
		this.parent.SetActive(false);
	}

	/// <summary>
	/// Camp 1 picks CampSprite_Z and any other value picks CampSprite_X. Timeline: the star plays
	/// at 0 s and the sprite grows from 0.07 s. At 1.4 s it moves and shrinks, at 1.7 s the bomb
	/// appears, at 1.9 s the bomb fades, and at 2.2 s the group hides.
	/// </summary>
	public void ShowCampEffect(int camp)
	{
		if (!base.gameObject.activeSelf)
		{
			this.ShowPad(true);
		}
		this.CampParent.SetActive(true);
		if (camp == 1)
		{
			this.CampSprite_Z.SetActive(true);
			// UseObj carries the chosen sprite into the later invoked steps. A second call before
			// the chain ends repoints it, and the old sprite stays active.
			this.UseObj = this.CampSprite_Z;
		}
		else
		{
			this.CampSprite_X.SetActive(true);
			this.UseObj = this.CampSprite_X;
		}
		// The sprite starts at 0.1 scale and alpha, so StarEffStart's 0.25 s tweens grow it into
		// view.
		this.UseObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		this.UseObj.GetComponent<UITexture>().alpha = 0.1f;
		this.StarEffect.gameObject.SetActive(true);
		this.StarEffect.ResetToBeginning();
		this.StarEffect.Play();
		base.Invoke("StarEffStart", 0.07f);
		base.Invoke("MoveCamp", 1.4f);
	}

	private void StarEffStart()
	{
		TweenScale.Begin(this.UseObj, 0.25f, Vector3.one);
		TweenAlpha.Begin(this.UseObj, 0.25f, 1f);
	}

	private void MoveCamp()
	{
		this.StarEffect.gameObject.SetActive(false);
		TweenPosition.Begin(this.UseObj, 0.3f, new Vector3(-345f, 300f, 0f));
		TweenScale.Begin(this.UseObj, 0.3f, new Vector3(0.3f, 0.3f, 0.3f));
		base.Invoke("ShowBombEffect", 0.3f);
	}

	private void ShowBombEffect()
	{
		this.BombObj.SetActive(true);
		this.BombStar.SetActive(true);
		// The bomb starts at zero scale and 0.4 alpha and reaches full in 0.1 s. Meanwhile the
		// camp sprite fades out over 0.2 s.
		this.BombObj.transform.localScale = Vector3.zero;
		this.BombObj.GetComponent<UISprite>().alpha = 0.4f;
		TweenAlpha.Begin(this.UseObj, 0.2f, 0f);
		TweenScale.Begin(this.BombObj, 0.1f, Vector3.one);
		TweenAlpha.Begin(this.BombObj, 0.1f, 1f);
		base.Invoke("BombOver", 0.2f);
	}

	private void BombOver()
	{
		TweenAlpha.Begin(this.BombObj, 0.3f, 0.3f);
		base.Invoke("CloseCampEff", 0.3f);
	}

	private void CloseCampEff()
	{
		this.CampParent.SetActive(false);
	}

	public void ShowNewSkillEffect()
	{
		if (!base.gameObject.activeSelf)
		{
			this.ShowPad(true);
		}
		this.AnimParent.SetActive(true);
		this.Anim.ResetToBeginning();
		this.Anim.Play();
		// The skill panel opens at 0.5 s while the animation plays, and AnimParent hides at 1.5 s.
		base.Invoke("ShowSkillPad", 0.5f);
		base.Invoke("ShowNewSkillFalse", 1.5f);
	}

	private void ShowSkillPad()
	{
		GUIManager.SkillPanel.OpenShowPad(true, 2);
		// The bar is set to 1 only when carrlvl is above 5. For example, carrlvl 5 gives 0 and
		// carrlvl 6 gives 1.
		if (PlayerManager.characterInfo.carrlvl > 5)
		{
			GUIManager.SkillPanel.setBar(1f);
		}
		else
		{
			GUIManager.SkillPanel.setBar(0f);
		}
	}

	private void ShowNewSkillFalse()
	{
		this.AnimParent.SetActive(false);
	}

	public GameObject parent;

	public TextureManager animationSprite;

	public TextureManager animationSuccss;

	public GameObject animationSpriteTf;

	public TweenScale tsSprite;

	public TweenScale sucSprite;

	public UISpriteAnimation star1;

	public UISpriteAnimation star2;

	public UISpriteAnimation Mission;

	public UISpriteAnimation Success;

	public UISpriteAnimation Failed;

	public GameObject LevelUp;

	public TweenScale tsLevelUp;

	public TweenPosition tpLevelUp;

	public UISpriteAnimation LevelUpStar1;

	public UISpriteAnimation LevelUpStar2;

	/// <summary>
	/// This flag is set only for a transfer success that is not from equipment. SuccessFalse or
	/// Star2Effect, whichever runs first, clears it, so the new-skill chain starts once.
	/// </summary>
	private bool isTransfer;

	public bool isSuccess;

	public string currName = string.Empty;

	private bool isLevelUp;

	/// <summary>
	/// This holds the Time.time of the last ShowLevelUp and is read by Update.
	/// </summary>
	private float currentTime;

	public GameObject CampParent;

	public GameObject CampSprite_Z;

	public GameObject CampSprite_X;

	public UISpriteAnimation StarEffect;

	public GameObject BombObj;

	public GameObject BombStar;

	private GameObject UseObj;

	public GameObject AnimParent;

	public UISpriteAnimation Anim;

	/// <summary>
	/// The dictionary is static, so all instances share it; it is built on the first TransferName
	/// call with a non-null name.
	/// </summary>
	private static Dictionary<string, int> dpr;
}
