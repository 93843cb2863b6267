/*
 * Runs a two-round quiz panel that holds 20 questions per round, reading progress from
 * playerFunData.answerdata[1] and answerdata[2]. ShowPad asks the server for quiz state, and Start
 * fills the reward grids and calls OnClickJoin, which starts a round and shows a question.
 * Questions are drawn locally from the database pools, and each answer is sent with
 * test_answer_game. UpdateAnswer then switches between the question view and the result view from
 * round counts, accuracy, the round-2 timer and the award flag. Update watches the round-2
 * deadline and forces a refresh when it expires.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class Pad_QA : PadBase 
{
	public UITexture mainBg;

	public UILabel num;

	public UILabel title;

	public UILabel answer1;

	public UILabel answer2;

	public UILabel answer3;

	public UILabel answer4;

	public UILabel percent;

	public UILabel timelabel;

	public UILabel processLabel;
	public UISlider processSlider;

	public UILabel desc1;

	public UILabel desc2;

	public GameObject timeParent;

	public UILabel getAward;

    public GameObject child2_1;

	public GameObject child2_2;

	public UILabel child2_2_text;

    public UIButton child2_2_btnclose;

    public UIButton child2_2_btnnext;

    public UIButton child2_2_btnget;

	public GameObject congratulations;

	public  GameObject ItemParent;
	public GameObject ItemParent2;

    public UILabel[] alllabs;
    public UILabel[] alllabs2;

	/// <summary>
	/// Ids of questions already drawn. Nothing in this class clears it, so a question is not
	/// repeated while this component lives.
	/// </summary>
	private List<int> readyanswer = new List<int> ();

	/// <summary>
	/// The question on screen. It is set to null after an answer is sent, so the next ShowQuestion
	/// draws a new one.
	/// </summary>
	private Questions currentQuestion;

	private int step = 0;

	/// <summary>
	/// Draw counter starting at 1, incremented on each draw while no question is on screen; it
	/// forces the B pool on every fourth draw.
	/// </summary>
	private int index = 1;

    private Dictionary<int,int > answerd = new Dictionary<int, int>();

	protected override void Awake ()
	{
		base.Awake ();
        // Fills keys 1 to 40 with 0 only once, so a second Awake cannot throw on duplicate keys.
        if (answerd.Count == 0)
        {
            for (int i = 1; i <= 40; i++)
            {
                answerd.Add(i,0);
            }
        }

        // Label i takes the text keyed "qapaenllab" + i.
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("qapaenl", "qapaenllab" + i);
        }

        // These texts are set only when exactly four labels are wired.
        if (alllabs2.Length == 4)
        {
            alllabs2[0].text = SystemManager.database.GetLanguagePark("qapaenl", "qapaenllab2");
            alllabs2[1].text = SystemManager.database.GetLanguagePark("qapaenl", "qapaenllab6");
            alllabs2[2].text = SystemManager.database.GetLanguagePark("lan_panel", "qa7");
            alllabs2[3].text = SystemManager.database.GetLanguagePark("exam", "examination1");
        }
	}

	protected override void Start ()
	{
		base.Start ();

		List<int> mAwdIcon = CfgDatabase.clientGeneralConfig.GetFuShiExtraAward ();

        if (mAwdIcon != null)
        {
            // Both grids get one item per reward id in the same order, and only the second grid is
            // repositioned.
            GuiBagItem[] items = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform,mAwdIcon.Count,80);
            GuiBagItem[] items2 = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent2.transform, mAwdIcon.Count,80);

            for (int i = 0; i < mAwdIcon.Count; i++)
            {
                items[i].SetValue(mAwdIcon[i]);
                items2[i].SetValue(mAwdIcon[i]);
            }
            ItemParent2.GetComponent<UIGrid>().repositionNow = true;
        }
        // Progress starts at zero before OnClickJoin asks the server to start a round.
        processSlider.value = 0f;
        processLabel.text = "0/20";
        OnClickJoin();
	}

	protected override void OnEnable ()
	{
		base.OnEnable ();
		// The background is loaded on every enable and released in OnDisable, so the two calls
		// stay paired.
		LuaHelper.LoadTexture ("qa_base",(tex)=>
			{
				if (tex != null)
				{
					mainBg.GetComponent<UITexture>().mainTexture = tex;
		        }
            });
	}

	protected override void OnDisable ()
	{
		base.OnDisable ();
		LuaHelper.UnloadObject ("qa_base",false);
	}

	//领取竟猜资格
	public void OnClickGetAward()
	{
		GameDataManager.playerFunData.get_answer_game_awd(2);
	}

	[ContextMenu("reset")]
	public void reset()
	{
		GameDataManager.playerFunData.reset_answer_game_time ();
	}

	/// <summary>
	/// Picks the view from quiz state. With nothing answered, or round 1 still in progress, the
	/// question view shows. After 20 round-1 answers, accuracy below 0.6 gives a close-only result.
	/// With round 2 not started, qaleftTime decides the rest: negative means the timer expired,
	/// zero offers Next, and positive keeps asking. Once round 2 has begun, the panel shows the
	/// claim or close result at 20 answers or on expiry, and keeps asking otherwise.
	/// </summary>
	public void UpdateAnswer()
	{
		if (!IsShow ())
			return;

		if (GameDataManager.playerFunData.answerdata [1].Count > 0) {

			child2_2_btnget.gameObject.SetActive(false);
			ItemParent2.SetActive(false);
			//答完20题
			if (GameDataManager.playerFunData.answerdata [1].Count == 20) {
				if (GameDataManager.playerFunData.ProbOfAnswer(1) < 0.6) {
					child2_1.SetActive(false);
					child2_2.SetActive(true);
					// Text is prefix + total experience + label + accuracy in percent. For
					// example, ProbOfAnswer 0.55 shows "55%".
					child2_2_text.text = SystemManager.database.GetLanguagePark("lan_panel", "qa1") + ExpOfAnswer(1) + SystemManager.database.GetLanguagePark("lan_panel", "qa2") + (GameDataManager.playerFunData.ProbOfAnswer(1) * 100f) + "%";
					child2_2_btnclose.gameObject.SetActive(true);
					child2_2_btnnext.gameObject.SetActive(false);
					congratulations.SetActive(false);
				} else if (GameDataManager.playerFunData.answerdata [2].Count == 0) {
					desc1.gameObject.SetActive(false);
					desc2.gameObject.SetActive(true);
					if (GameDataManager.playerFunData.qaleftTime <= 0) {
						child2_1.SetActive(false);
						child2_2.SetActive(true);
						if (GameDataManager.playerFunData.qaleftTime < 0) {
							child2_2_text.text = SystemManager.database.GetLanguagePark("lan_panel", "qa3") + ExpOfAnswer(2) + SystemManager.database.GetLanguagePark("lan_panel", "qa2") + (GameDataManager.playerFunData.ProbOfAnswer(2) * 100f) + "%";
							child2_2_btnclose.gameObject.SetActive(true);
							child2_2_btnnext.gameObject.SetActive(false);
							congratulations.SetActive(false);
						} else {
							child2_2_text.text = SystemManager.database.GetLanguagePark("lan_panel", "qa1") + ExpOfAnswer(1) + SystemManager.database.GetLanguagePark("lan_panel", "qa2") + (GameDataManager.playerFunData.ProbOfAnswer(1) * 100f) + "%";
							child2_2_btnclose.gameObject.SetActive(false);
							child2_2_btnnext.gameObject.SetActive(true);
							congratulations.SetActive(true);
						}
						// The question view is hidden here, but ShowQuestion still runs so the
						// counters and labels stay current.
						ShowQuestion();
					} else {
						child2_1.SetActive(true);
						child2_2.SetActive(false);
						congratulations.SetActive(false);
						ShowQuestion();
					}
				} else {
					ItemParent2.SetActive(false);
					if (GameDataManager.playerFunData.answerdata [2].Count == 20) {
						ItemParent2.SetActive(true);
						child2_1.SetActive(false);
						child2_2.SetActive(true);
						child2_2_text.text = SystemManager.database.GetLanguagePark("lan_panel", "qa3") + ExpOfAnswer(2) + SystemManager.database.GetLanguagePark("lan_panel", "qa2") + (GameDataManager.playerFunData.ProbOfAnswer(2) * 100f) + "%";
						child2_2_btnnext.gameObject.SetActive(false);
						// award_flag 0 shows the claim button in place of close.
						if (GameDataManager.playerFunData.award_flag == 0) {
							child2_2_btnclose.gameObject.SetActive(false);
							child2_2_btnget.gameObject.SetActive(true);
						} else {
							child2_2_btnget.gameObject.SetActive(false);
							child2_2_btnclose.gameObject.SetActive(true);
						}
						congratulations.SetActive(false);
					} else if (GameDataManager.playerFunData.EndTime - NetSocket.Connection.cur_server_tm > 0) {
						child2_1.SetActive(true);
						child2_2.SetActive(false);
						ShowQuestion();
					} else {
						child2_1.SetActive(false);
						child2_2.SetActive(true);
						child2_2_text.text = SystemManager.database.GetLanguagePark("lan_panel", "qa3") + ExpOfAnswer(2) + SystemManager.database.GetLanguagePark("lan_panel", "qa2") + (GameDataManager.playerFunData.ProbOfAnswer(2) * 100f) + "%";
						if (GameDataManager.playerFunData.ProbOfAnswer(2) >= 0.6) {
							if (GameDataManager.playerFunData.award_flag == 0) {
								child2_2_btnget.gameObject.SetActive(true);
								child2_2_btnclose.gameObject.SetActive(false);
								child2_2_btnnext.gameObject.SetActive(false);
							} else {
								child2_2_btnget.gameObject.SetActive(false);
								child2_2_btnclose.gameObject.SetActive(true);
								child2_2_btnnext.gameObject.SetActive(false);
							}
							ItemParent2.SetActive(true);
						} else {
							child2_2_btnget.gameObject.SetActive(true);
							child2_2_btnclose.gameObject.SetActive(false);
							child2_2_btnnext.gameObject.SetActive(false);
							ItemParent2.SetActive(false);
						}
						congratulations.SetActive(false);
					}
				}
			} else {
				desc1.gameObject.SetActive(true);
				desc2.gameObject.SetActive(false);

				child2_1.SetActive(true);
				child2_2.SetActive(false);

			}
		} 
		
		else {
			child2_1.SetActive(true);
			child2_2.SetActive(false);
			desc1.gameObject.SetActive(true);
			desc2.gameObject.SetActive(false);
		}
	}

	public void OnClickNext()
	{
		// Only a finished round 1 leads to the confirm dialog, whose accept calls OnClickJoin and
		// so starts round 2.
		if (GameDataManager.playerFunData.answerdata [1].Count == 20) {
			UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark ("lan_panel", "qa4"), () => {
				OnClickJoin ();
			}, () => {
			}, true);
		}
	}

	/// <summary>
	/// Sums the exp field of every record in the given round. Two records of 10 and 15 give 25.
	/// </summary>
	private uint ExpOfAnswer(int type)
	{
		uint exp = 0;
		List<msg_answer_list> answers = GameDataManager.playerFunData.answerdata [type];
		for (int i = 0; i < answers.Count; i++)
		{
			exp += (uint)answers[i].exp;
		}
		return exp;
	}

	public override void ShowPad (bool isShow)
	{
		base.ShowPad (isShow);
		if (isShow) {
			// Requests quiz state for type 1 each time the panel opens. The reply is not handled
			// here.
			GameDataManager.playerFunData.get_answer_game_init (1);
		}
	}

	void Update()
	{
		// Runs only while the panel is shown and qaleftTime is positive, so setting it to -1 below
		// stops this block.
		if (IsShow ()&& GameDataManager.playerFunData.qaleftTime > 0) {
			long newTime = GameDataManager.playerFunData.EndTime - NetSocket.Connection.cur_server_tm;
			if (newTime > 0)
            {
                // Remaining time is in milliseconds and is shown in seconds. For example, 45000
                // gives 45 seconds in green, and 30 or fewer seconds switch the color code to red.
                uint TimeS = (uint)newTime / 1000;
                if (TimeS > 30)
                {
                    timelabel.text = string.Format("[2a8c0c]{0}", UIUtility.get_time(TimeS, true, true));
                }
                else
                {
                    timelabel.text = string.Format("[f90808]{0}", UIUtility.get_time(TimeS, true, true));
                }
            }
			else
			{
                // Marks round 2 as expired, refreshes mission tracking, then redraws the result
                // view and question state.
                GameDataManager.playerFunData.qaleftTime = -1;
                PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
                UpdateAnswer();
                ShowQuestion();
			}
		}
	}

	//显示问题
	public void ShowQuestion()
	{
		if(!IsShow())
			return;

		// A new question is drawn only when none is on screen; otherwise only the labels are
		// refreshed.
		if (currentQuestion == null) {
			uint level = PlayerManager.characterInfo.level;
			List<Questions> candidates = new List<Questions> ();
			Questions[] source;
			// Uses index before it is incremented, so draws 4, 8, 12 and so on take the B pool.
			// Other draws pick A or B with equal odds from Range(0, 1000) < 500.
			if (index++ % 4 == 0) {
				source = SystemManager.database.questioinsBs;
			} else {
				if (UnityEngine.Random.Range(0,1000) < 500) {
					source = SystemManager.database.questioinsAs;
				} else {
					source = SystemManager.database.questioinsBs;
				}
			}

			if (source != null) {
				for (int i = 0; i < source.Length; i++) {
					Questions qs = source[i];
					// The level range is inclusive at both ends, and questions drawn before are
					// excluded.
					if (qs.min <= level && level <= qs.max && !readyanswer.Contains(qs.id)) {
						candidates.Add (qs);
					}
				}

				// With no candidate, currentQuestion stays null and UpdateQuestion skips the
				// question texts.
				if (candidates.Count > 0) {
					int ram = UnityEngine.Random.Range (0, candidates.Count);
					currentQuestion = candidates [ram];

					readyanswer.Add (currentQuestion.id);
				}
			}

		}
		UpdateQuestion ();
	}
	
	//点击回答问题按钮
	public void OnClickAnswer()
	{
		// The answer number is the button name after "btn_answer" is removed. For example,
		// "btn_answer3" gives 3.
		string answerNo = UIButton.current.name.Replace("btn_answer", string.Empty);

		if (!answerNo.IsNullOrEmpty())
		{
			if (currentQuestion != null) {
				// The round is chosen by round-1 progress: fewer than 20 answers go to round 1,
				// and the rest go to round 2.
				if (GameDataManager.playerFunData.answerdata [1].Count < 20) {
					GameDataManager.playerFunData.test_answer_game ((uint)currentQuestion.id, answerNo.ToUint (), 1);
				} else {
					GameDataManager.playerFunData.test_answer_game ((uint)currentQuestion.id, answerNo.ToUint (), 2);
				}

				// This does not draw the next question itself; the next ShowQuestion call does.
				currentQuestion = null;
			} else {
				ShowQuestion ();
			}
		}
	}

	public void UpdateIcon()
	{
	}

	public void UpdateQuestion()
	{
		if (!IsShow ())
			return;

		float right = 0;
		List<msg_answer_list> answers;
		int answerstep = 0;

		//答完前20题
		if (GameDataManager.playerFunData.answerdata [1].Count <= 20 && GameDataManager.playerFunData.qaleftTime <= 0 && GameDataManager.playerFunData.answerdata [2].Count == 0) {
			num.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel","qa5"), new string[] { (GameDataManager.playerFunData.answerdata [1].Count + 1).ToString () });
			answers = GameDataManager.playerFunData.answerdata [1];
			timeParent.SetActive (false);
			answerstep = 1;
		} else {
			num.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel","qa5"), new string[] { (GameDataManager.playerFunData.answerdata [2].Count + 1).ToString () });
			answers = GameDataManager.playerFunData.answerdata [2];
			timeParent.SetActive (true);
			answerstep = 2;
		}

		// getAward ends as the exp of the last record, or "0" when the round is empty.
		if (answers.Count == 0) {
			getAward.text = "0";
		}

		//答题信息
		for (int i = 0; i < 20; i++) {
			if (i < answers.Count) {
				msg_answer_list data = answers [i];
				getAward.text = data.exp.ToString ();
				// A flag of 1 counts as a correct answer.
				if (data.flag == 1) {
					right += 1;
				}
			}
		}

		if (currentQuestion != null) {
			// Shows correct answers over answered questions, for example "(7/10)".
			percent.text = SystemManager.database.GetLanguagePark("lan_panel","qa9") + "(" + right + "/" + GameDataManager.playerFunData.answerdata [answerstep].Count + ")";
			title.text = currentQuestion.title;
			answer1.text = currentQuestion.a1;

			// On non-mobile platforms, the first answer label also shows the question's answer
			// field after "+++".
			if (!Application.isMobilePlatform) {
				answer1.text = currentQuestion.a1 + "+++" + currentQuestion.answer;
			}

			answer2.text = currentQuestion.a2;
			answer3.text = currentQuestion.a3;
			answer4.text = currentQuestion.a4;
		}

		// Progress is the answered count over 20. For example, 10 answers set the slider to 0.5.
		processSlider.value = GameDataManager.playerFunData.answerdata [answerstep].Count / 20f;
		processLabel.text = GameDataManager.playerFunData.answerdata [answerstep].Count + "/20";
	}

	public void OnClickClose()
	{
        // A confirmation is needed only while the round-2 deadline is still ahead and round 2 has
        // fewer than 20 answers.
        if (GameDataManager.playerFunData.EndTime > 0 && GameDataManager.playerFunData.EndTime - NetSocket.Connection.cur_server_tm > 0 && GameDataManager.playerFunData.answerdata[2].Count != 20)
        {
            string msg = SystemManager.database.GetLanguagePark("systemprompt", "12");

            UIToolTipManager.Instance.ShowDialogTip(msg, () =>
            {
                ShowPad(false);
            }, null, true);
        }
        else
        {
            ShowPad(false);
        }
	}

	public void ShowAwardItems()
	{
	}

    // 加入竟猜，算是开始答题子
    public void OnClickJoin()
    {
        // Starts round 2 once round 1 has 20 answers, and round 1 otherwise, then shows a
        // question.
        if (GameDataManager.playerFunData.answerdata[1].Count == 20)
        {
            GameDataManager.playerFunData.start_answer_game(2);
        }
        else
        {
            GameDataManager.playerFunData.start_answer_game(1);
        }
        ShowQuestion();
    }
}
