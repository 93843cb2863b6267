using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The screen over a cutscene map: its countdown clock, the exit button, the skill buttons of the
/// scene (hidden while the scene plays), and the guide NPC's talk that pauses the scene until it
/// is read.
/// </summary>
public class Pad_cutscene : PadBase
{
	public UILabel clockLabel;

	public GameObject exitBtn;

	public GameObject skillBtns;

	public GameObject attackBtn;

	public GameObject talkPanel;

	public UILabel talkWords;

	public UITexture npcTexture;

	public GameObject skipBtn;

	private float leftTime;

	private Coroutine clock;

	private Coroutine talk;

	private Action talkDone;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(exitBtn).onClick = OnClickExit;
		UIEventListener.Get(skipBtn).onClick = OnClickSkip;
	}

	/// <summary>
	/// Back to the state before a scene: no clock, no exit, no talk, the skill buttons shown.
	/// </summary>
	public void ResetCutScenePad()
	{
		if (clock != null)
		{
			GUIManager.Instance.StopCoroutine(clock);
			clock = null;
		}
		EndTalk(false);
		clockLabel.text = string.Empty;
		exitBtn.SetActive(false);
		ShowAllSkillBtn();
	}

	/// <summary>
	/// Shows the screen with a clock counting down the seconds left in the scene; at zero the exit
	/// is offered.
	/// </summary>
	public void StartClock(float seconds)
	{
		ShowPad(true);
		leftTime = seconds;
		if (clock != null)
		{
			GUIManager.Instance.StopCoroutine(clock);
		}
		clock = GUIManager.Instance.StartCoroutine(CountDown());
	}

	private IEnumerator CountDown()
	{
		while (leftTime > 0f)
		{
			clockLabel.text = UIUtility.get_time((uint)Mathf.CeilToInt(leftTime));
			yield return null;
			leftTime -= Time.deltaTime;
		}
		clockLabel.text = UIUtility.get_time(0u);
		clock = null;
		ShowExitForForce();
	}

	/// <summary>
	/// Offers the way out of a scene already seen (or run out): the screen with its exit button.
	/// </summary>
	public void ShowExitForForce()
	{
		ShowPad(true);
		exitBtn.SetActive(true);
	}

	private void OnClickExit(GameObject go)
	{
		exitBtn.SetActive(false);
		GameManager.Cutscenemgr.JumpCutscene();
	}

	/// <summary>
	/// Hides the scene's skill buttons; with all, the attack button too.
	/// </summary>
	public void CloseAllSkillBtn(bool all)
	{
		skillBtns.SetActive(false);
		attackBtn.SetActive(!all);
	}

	public void ShowAllSkillBtn()
	{
		skillBtns.SetActive(true);
		attackBtn.SetActive(true);
	}

	/// <summary>
	/// The skill buttons after a scene: the main screen's own skill bar takes over again.
	/// </summary>
	public void ResetSkillBtn()
	{
		ShowAllSkillBtn();
		GUIManager.MainGUIPanel.playerskillusec.gameObject.SetActive(true);
	}

	/// <summary>
	/// The guide NPC says words: the talk shows at xPos (mirrored when asked) with the NPC's
	/// picture for showTime seconds, or until skipped when it may be; then done runs (the scene
	/// goes on).
	/// </summary>
	public void ShowGuildTalk(string words, float xPos, int npcId, bool isMirror, string audioName, bool canSkip, float showTime, Action done)
	{
		ShowPad(true);
		EndTalk(false);
		talkDone = done;
		talkPanel.SetActive(true);
		talkWords.text = words;
		talkPanel.transform.localPosition = new Vector3(xPos, talkPanel.transform.localPosition.y, 0f);
		talkPanel.transform.localScale = new Vector3(isMirror ? -1f : 1f, 1f, 1f);
		talkWords.transform.localScale = new Vector3(isMirror ? -1f : 1f, 1f, 1f);
		LuaHelper.LoadTexture("npc_" + npcId, delegate(Texture2D tex)
		{
			npcTexture.mainTexture = tex;
		});
		skipBtn.SetActive(canSkip);
		talk = GUIManager.Instance.StartCoroutine(TalkFor(showTime));
	}

	private IEnumerator TalkFor(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		talk = null;
		EndTalk(true);
	}

	private void OnClickSkip(GameObject go)
	{
		EndTalk(true);
	}

	private void EndTalk(bool runDone)
	{
		if (talk != null)
		{
			GUIManager.Instance.StopCoroutine(talk);
			talk = null;
		}
		talkPanel.SetActive(false);
		Action done = talkDone;
		talkDone = null;
		if (runDone && done != null)
		{
			done();
		}
	}
}
