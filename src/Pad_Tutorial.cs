/*
 * Runs a step-by-step tutorial overlay in which each step is a GuildData row keyed by the static
 * GuildID (sequence) and GuildIndex (step) pair. CheckTutorial or DoGuildById picks a sequence,
 * and DoGuildNow opens the pad at most once per server, character and sequence by setting a
 * PlayerPrefs flag. ReadGuildTxt runs from OnEnable and again through Invoke from OnNext, and
 * renders one step: an NPC model with typed-out dialogue, an arrow and frame around a clone of a
 * target control, or a "new" icon that flies to a spot. OnNext runs the step's pending
 * ButtonAction, increments GuildIndex and re-reads after 0.4 seconds, while isRun blocks a second
 * advance until ReadGuildTxt clears it. Update keeps the NPC model drawing at the panel's render
 * queue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class Pad_Tutorial : PadBase {

    #region member variable

    /// <summary>
    /// Typing rate: WordTyping reveals one unit each time more than 1/charPerSecond seconds have
    /// passed, so 15 gives one step about every 0.067 seconds.
    /// </summary>
    public int charPerSecond = 15;
    public GameObject Bg;

    public UISprite SelectFrame;

    public Transform Arrow;

    public UISprite NewIcon;
    public GameObject NewIconBg;
    public GameObject NewWords;
    public TweenScale NewWordsScale;
    public UIWidget WidgetCollider;
    public Transform ModelPanelTrs;
    public Transform SmallModelPanel;

    public UILabel NpcName;
    public GameObject LeftFrame;
    public GameObject RightFrame;
    public UILabel LeftWord;
    public UILabel RightWord;

    public BoxCollider AnyAreaCollider;

    public Transform FlyToObj;

    /// <summary>
    /// Static, so the chosen sequence survives the pad being disabled and re-enabled; ReadGuildTxt
    /// treats 0 as sequence 1 and closes the pad for values above 100.
    /// </summary>
    public static int GuildID;
    public static int GuildIndex;

    /// <summary>
    /// Built per step by ReadGuildTxt and run when the step is left, after which OnNext or
    /// NewIconFly sets it to null so it runs once.
    /// </summary>
    private System.Action ButtonAction;
    /// <summary>
    /// Lazily filled by CheckTutorial with step 1 of each sequence, in id order.
    /// </summary>
    private List<GuildData> GuildDataList = new List<GuildData>();
    /// <summary>
    /// Advance guard: OnNext sets it and returns early while set, and only ReadGuildTxt clears it,
    /// so double taps during the 0.4 second delay advance one step.
    /// </summary>
    private bool isRun = false;
    /// <summary>
    /// Clone of the highlighted control parented under this pad; it is destroyed when clicked, in
    /// OnNext and in OnDisable.
    /// </summary>
    private GameObject SelectObj;

    #endregion

    #region StartNewGuild

    /// <summary>
    /// Restarts the given sequence at step 1; DoGuildNow still skips it if that sequence's done
    /// flag is already stored.
    /// </summary>
    public void DoGuildById(int id)
    {
        GuildID = id;
        GuildIndex = 1;
        DoGuildNow();
    }

    #endregion

    protected override void Start()
    {
        base.Start();

        // Tapping the full-screen collider advances the step; ReadGuildTxt enables the collider
        // only for steps whose isAnyArea is nonzero.
        UIEventListener listener = UIEventListener.Get(AnyAreaCollider.gameObject);
        if (listener != null)
        {
            listener.onClick = o =>
            {
                OnNext();
            };
        }
    }

    #region New Guide

    /// <summary>
    /// Loads step 1 of sequences 1 to 99 on first use, stopping at the first missing id, so
    /// sequence ids must be contiguous from 1. The first matching row in id order starts.
    /// OpenTaskID 0 matches only on a level-up to exactly OpenLevel, -1 never matches, and any
    /// other value needs that current mission and at least OpenLevel. For example, a row
    /// (OpenTaskID 0, OpenLevel 10) fires only when levelUp is true and the level is exactly 10.
    /// </summary>
    public void CheckTutorial(bool levelUp)
    {
        if (GuildDataList.Count <= 0)
        {
            for(int i=1;i<100;i++)
            {
                GuildData data = SystemManager.database.GetGuildDataByID(i, 1);
                if(data!=null)
                {
                    GuildDataList.Add(data);
                }
                else
                {
                    break;
                }
            }
        }


        for (int i = 0; i < GuildDataList.Count; i++)
        {
            if (GuildDataList[i].OpenTaskID == 0 )
            {
                if (PlayerManager.characterInfo.level == GuildDataList[i].OpenLevel)
                {
                    if (levelUp)
                    {
                        GuildID = GuildDataList[i].GuildID;
                        GuildIndex = 1;
                        DoGuildNow();
                        return;
                    }
                }
            }
            else
            {
                if (GuildDataList[i].OpenTaskID == -1)
                {
                    continue;
                }

                if (PlayerManager.characterInfo.cur_mission_id == GuildDataList[i].OpenTaskID && PlayerManager.characterInfo.level >= GuildDataList[i].OpenLevel)
                {
                    GuildID = GuildDataList[i].GuildID;
                    GuildIndex = 1;
                    DoGuildNow();
                    return;
                }
            }
        }

        // Reached only when no sequence started.
        GUIManager.MainGUIPanel.CheckLevelOrMission();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Renders whatever step GuildID and GuildIndex point to when the pad becomes active.
        ReadGuildTxt();
        GUIManager.MainGUIPanel.ShowArrow(false);
    }

    protected override void OnDisable()
    {
        // The clone is parented under this pad, so it is removed here and does not linger to the
        // next time the pad opens.
        if(SelectObj!=null)
        {
            DestroyImmediate(SelectObj);
        }
        base.OnDisable();
        GUIManager.MainGUIPanel.ShowArrow(true);
        GUIManager.MainGUIPanel.CheckLevelOrMission();
    }

    public void DoGuildNow()
    {
        // The key joins server id, character id and sequence, e.g. "5_1234_3". It is written
        // before the pad is shown, so an interrupted sequence is not offered again.
        if (PlayerPrefs.GetString(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_" + GuildID) == "done")
            return;

        PlayerPrefs.SetString(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_" + GuildID, "done");

        // Each link is checked because the play controller or its AI manager may not exist in the
        // current scene.
        if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null)
            PlayController.Instance.components.aiMgr.stop();

        ShowPad(true);
    }
  
    private bool isRuning = false;
    
    private void ReadGuildTxt()
    {
        // Re-arms OnNext for the step about to be shown.
        isRun = false;
        // 0 means no sequence was chosen yet, so the first one starts.
        if(GuildID==0)
        {
            GuildID = 1;
            GuildIndex = 1;
        }
        else if(GuildID>100)
        {
            Debug.Log("Guild is over !!!!!!!!!!!!!!!!!!");
            ShowPad(false);
            return;
        }

        // A null row means the sequence has no more steps, which ends it.
        GuildData Data = SystemManager.database.GetGuildDataByID(GuildID, GuildIndex);
        if (Data == null)
        {
            Debug.LogWarning("Guild is over or something wrong   guildID  is "+GuildID + "   GuildIndex is "+GuildIndex);
            ShowPad(false);
            return;
        }

        // OpenLevel 0 means the step has no level requirement.
        if (Data.OpenLevel != 0)
        {
            if (PlayerManager.characterInfo.level < Data.OpenLevel)
            {
                Debug.LogWarning(" Level is not enough for this guild .  Guild level is "+Data.OpenLevel);
                ShowPad(false);
                return;
            }
        }

        // Steps with OpenTaskID 0 or -1 skip the mission check, and so does a character whose
        // current mission id is 0.
        if (Data.OpenTaskID != 0 && Data.OpenTaskID!=-1)
        {
            if (PlayerManager.characterInfo.cur_mission_id !=0 &&  Data.OpenTaskID != PlayerManager.characterInfo.cur_mission_id)
            {
                Debug.LogWarning(" Mission id is not equal with this guild .  Guild mission id is " + Data.OpenTaskID + "  Current mission id is " + PlayerManager.characterInfo.cur_mission_id);
                ShowPad(false);
                return;
            }
        }

        PlatformSdkManager.Instance.SDKEventPoint("GameGuildID_" + GuildID + "_" + GuildIndex, 0);

        // ShowPad(false) is called here, yet the rest of the step is still set up below.
        if (Data.GuildIsOver == 1)
        {
            SetThisGuildOver();
        }

        // Removes the previous step's model before loading another.
        NGUITools.DestroyChildren(SmallModelPanel);
        if (Data.ShowNpc!=0)
        {
            ModelPanelTrs.gameObject.SetActive(true);
            
            // NpcPos places the model horizontally: 0 gives x = -462, 1 gives x = 462.
            ModelPanelTrs.localPosition = new Vector3(-462f + Data.NpcPos * 924 , -472, -500);

            NpcData npcdata = null;
            SystemManager.database.npcIndexs.TryGetValue(Data.ShowNpc, out npcdata);
            if (npcdata != null)
            {
                GameManager.assetBundleNew.CreateUIModelAB(npcdata.modelId, SmallModelPanel, false, true, 0, null);
                NpcName.text = npcdata.name;
            }

            // IsMirror 1 uses the left speech frame; any other value uses the right one.
            if (Data.IsMirror == 1)
            {
                LeftFrame.SetActive(true);
                RightFrame.SetActive(false);
                TypeWordStart(LeftWord, Data.NpcWords);
            }
            else
            {
                LeftFrame.SetActive(false);
                RightFrame.SetActive(true);
                TypeWordStart(RightWord, Data.NpcWords);
            }

            if(Data.AudioSource!=string.Empty)
            {
                GameManager.audioManager.PlayPeristSoundWithName("npctalk", Data.AudioSource, false, false);
            }
        }
        else
        {
            ModelPanelTrs.gameObject.SetActive(false);
        }

        // Looked up once here and used by both the arrow branch and the new-icon branch.
        GameObject PanelObj = GUIManager.Instance.GetPanelObj(Data.GuildPanel);
        if (Data.ShowArrow == 1)
        {
            if (PanelObj == null)
            {
                Debug.LogError("Can not find the panel which name is " + Data.GuildPanel);
                ShowPad(false);
                return;
            }

            // objPath is resolved relative to the panel named by GuildPanel.
            Transform TargetTrs = PanelObj.transform.FindChild(Data.objPath);
            if (TargetTrs == null)
            {
                Debug.LogError("Can not find the gameObject by path  " + Data.objPath);
                ShowPad(false);
                return;
            }

            // Runs as a coroutine because the clone is made only once the panel is active.
            StartCoroutine(GetArrowPos(Data , TargetTrs));
        }
        else
        {
            SelectFrame.cachedGameObject.SetActive(false);
            WidgetCollider.cachedGameObject.SetActive(false);
            Arrow.gameObject.SetActive(false);
        }

        if(Data.IsNewIcon ==1)
        {
            NewIcon.cachedGameObject.SetActive(true);
            // Resets the icon's pose, because NewIconFly tweens it to zero scale and moves it
            // away.
            NewIcon.cachedTransform.localPosition = new Vector3(0, 48, 0);
            NewIcon.cachedTransform.localScale = Vector3.one;
            NewIcon.spriteName = Data.NewIconName;
            NewIconBg.SetActive(true);
            NewWords.SetActive(true);
            NewWordsScale.ResetToBeginning();
            NewWordsScale.PlayForward();
            if (PanelObj == null)
            {
                Debug.LogError("New Icon   can not find the panel which name is " + Data.GuildPanel);
                ShowPad(false);
                return;
            }

            Transform TargetTrs = PanelObj.transform.Find(Data.objPath);
            if (TargetTrs == null)
            {
                Debug.LogError("Can not find the gameObject by path  " + Data.objPath);
                ShowPad(false);
                return;
            }

            // The same name check decides whether DelaySetTarget hides the target, so the head
            // sprite stays visible while other targets are hidden.
            if (TargetTrs.name != "head:UISprite")
            {
                GUIManager.MainGUIPanel.CheckLevelOrMission();
            }

            StartCoroutine(DelaySetTarget(TargetTrs , Data));

            // The icon flies after 2 seconds unless OnNext runs first, because OnNext cancels this
            // Invoke.
            Invoke("NewIconFly", 2f);           
        }
        else
        {
            NewIcon.cachedGameObject.SetActive(false);
            NewIconBg.SetActive(false);
            NewWords.SetActive(false);
        }

        // Nothing runs here: the action is only stored, and it runs when the step is left through
        // OnNext or NewIconFly.
        if(Data.NeedMethodPanel!= string.Empty && Data.NeedMethod!=string.Empty)
        {
            if(Data.NeedMethodPanel == "Pad_MainUI")
            {
                ButtonAction = () =>
                {
                    if (Data.NeedMethodParam != string.Empty)
                    {
                        // MonoBehaviour.Invoke cannot pass arguments, so reflection is used when a
                        // parameter exists; GetMethod(string) finds public methods only.
                        MethodInfo MyMethodInfo = GUIManager.MainGUIPanel.GetType().GetMethod(Data.NeedMethod);
                        if (MyMethodInfo != null)
                        { 
                            MyMethodInfo.Invoke(GUIManager.MainGUIPanel, new object[] { GetParamByString(Data.NeedMethodParam) });
                        }
                        else
                            Debug.Log(Data.NeedMethod);
                    }
                    else
                        GUIManager.MainGUIPanel.Invoke(Data.NeedMethod, 0f);
                };
            }
            else if(Data.NeedMethodPanel == "CameraController")
            {
                ButtonAction = () =>
                {
                    // Expects two parts, e.g. "205_1" gives LockBoss(205, 1, null, true); the lock
                    // is skipped when the first part is 104 or the level is below 16.
                    string[] value = Data.NeedMethodParam.split("_");
                    if (value != null && value.Length == 2)
                    {
                        GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_5");
                        if (uint.Parse(value[0]) != 104 && PlayerManager.characterInfo.level >= 16u)
                            CameraController.Instance.LockBoss(uint.Parse(value[0]), int.Parse(value[1]), null, true);
                    }
                };
            }
            else if (Data.NeedMethodPanel == "BossOwnCamera")
            {
                ButtonAction = () =>
                {
                    // Expects three parts, e.g. "7_1.5_1" gives BossShowCamera(7, 1.5f, null,
                    // true), since only a third part of 1 yields true.
                    string[] value = Data.NeedMethodParam.split("_");
                    if (value != null && value.Length == 3)
                    {
                        CameraController.Instance.BossShowCamera(uint.Parse(value[0]), float.Parse(value[1]), null, int.Parse(value[2]) == 1);
                    }
                };
            }
            else
            {
                // The panel object is resolved when the step is read, not when the action later
                // runs.
                GameObject MethodPanel = GUIManager.Instance.GetPanelObj(Data.NeedMethodPanel);
                ButtonAction = () =>
                {
                    if (Data.NeedMethodParam != string.Empty)
                        MethodPanel.SendMessage(Data.NeedMethod, GetParamByString(Data.NeedMethodParam), SendMessageOptions.DontRequireReceiver);
                    else
                        MethodPanel.SendMessage(Data.NeedMethod, SendMessageOptions.DontRequireReceiver);
                };
            }
        }
        else
        {
            ButtonAction = null;
        }

        // Value 2 also makes OnNext open specific panels for this step.
        AnyAreaCollider.enabled = Data.isAnyArea != 0;

        // The background blocker is shown only when NeedCollider is 0.
        Bg.SetActive(Data.NeedCollider == 0);

        // Advancing at once also runs the ButtonAction just built and schedules the next step.
        if (Data.AutoRunNext == 1)
            OnNext();
    }
    
    /// <summary>
    /// After one frame it hides the real target unless it is the head sprite, waits two more
    /// frames, then copies the target's world position into FlyToObj, the spot NewIconFly tweens
    /// the icon toward.
    /// </summary>
    IEnumerator DelaySetTarget(Transform TargetTrs, GuildData data)
    {
        yield return null;
        if (TargetTrs.name != "head:UISprite")
        {
            TargetTrs.gameObject.SetActive(false);
        }
        yield return null;
        yield return null;
        FlyToObj.position = TargetTrs.position;
        GUIManager.MainGUIPanel.ShowArrow(false);
        yield break;
    }

    /// <summary>
    /// Waits 0.6 seconds when the step has a CheckMethod, then polls each frame until the panel is
    /// active. It clones the target under this pad at the same world position. A click on the clone
    /// replays the original listener's onClick and onPress(true), or turns on a UIToggle when there
    /// is no listener, then destroys the clone and advances.
    /// </summary>
    IEnumerator GetArrowPos(GuildData Data , Transform TargetTrs)
    {
        if (Data.CheckMethod != string.Empty)
        {
            yield return new WaitForSeconds(0.6f);
        }

        GameObject panel = GUIManager.Instance.GetPanelObj(Data.GuildPanel);
        while (!panel.activeSelf)
        {
            yield return 0;
        }

        SelectObj = Instantiate(TargetTrs.gameObject);
        UIButton button = TargetTrs.gameObject.GetComponent<UIButton>();
        if (button != null)
        {
            // The clone gets the original button's onClick delegates, so a click on it triggers
            // the same handlers.
            SelectObj.gameObject.GetComponent<UIButton>().onClick = button.onClick;
        }
        SelectObj.transform.parent = transform;
        SelectObj.transform.localScale = Vector3.one;
        SelectObj.transform.position = TargetTrs.position;
        SelectObj.SetActive(true);
        TextureManager tex = SelectObj.GetComponent<TextureManager>();
        if (tex != null)
        {
            tex.LoadTextureNow(string.Empty);
        }
        UIEventListener listener = TargetTrs.GetComponent<UIEventListener>();
        UIEventListener other = UIEventListener.Get(SelectObj);
        other.onClick = o =>
        {
            if (listener != null)
            {
                if(listener.onClick!=null)
                    listener.onClick(TargetTrs.gameObject);
                if (listener.onPress != null)
                    listener.onPress(TargetTrs.gameObject, true);
            }
            else
            {
                UIToggle toggle = TargetTrs.GetComponent<UIToggle>();
                if (toggle != null)
                {
                    toggle.Set(true);
                }
            }

            DestroyImmediate(SelectObj);

            OnNext();
        };

        Arrow.gameObject.SetActive(true);
        SelectFrame.cachedGameObject.SetActive(true);
        WidgetCollider.cachedGameObject.SetActive(true);

        // Frame, collider and arrow are sized and placed from the clone's widget bounds.
        SetFrameColliderPosition(Data.ArrowDir, SelectObj.transform);
        yield break;
    }
    
    #endregion

    #region Word Typing

    /// <summary>
    /// Shared with the WordTyping coroutine, which is started by name and so takes no arguments.
    /// </summary>
    UILabel tempLabel;
    string tempWords;
    private int index;

    /// <summary>
    /// StopCoroutine by name only stops coroutines started by name, which this method does; a new
    /// line of text cancels the previous typing.
    /// </summary>
    private void TypeWordStart(UILabel label , string words)
    {
        tempLabel = label;
        tempWords = words;
        isRuning = false;
        StopCoroutine("WordTyping");
        StartCoroutine("WordTyping");
    }

    IEnumerator WordTyping()
    {
        // Empty text leaves the label as it was.
        if (tempLabel == null || tempWords == string.Empty)
            yield break;

        tempLabel.text = string.Empty;
        index = 0;
        isRuning = true;
        float delay = Time.time;

        while (isRuning)
        {
            if (Time.time - delay > 1f / charPerSecond)
            {
                delay = Time.time;
                // Example "Hi[ff0000]X[-]" (length 14) shows "H", "Hi" and "Hi[ff0000]X"; the next
                // cut, 15, is past the end, so typing stops and the full string is set.
                if (CheckBBCode(tempWords , out index , index))
                {
                    tempLabel.text = tempWords.Substring(0, index);
                }
                else
                {
                    isRuning = false;
                    break;
                }
            }
            yield return null;
        }

        tempLabel.text = tempWords;
    }

    /// <summary>
    /// Returns in index where to cut next, skipping markup whole. "[" followed by "-" skips 4
    /// characters and any other "[" skips 9. A backslash followed by n or r skips 3 and any other
    /// backslash skips 1. It returns true only while the new cut is inside the string.
    /// </summary>
    private bool CheckBBCode(string tempWord , out int index , int currentIndex)
    {
        if (currentIndex < tempWord.Length)
        {
            if (tempWord.Substring(currentIndex, 1).Equals("["))
            {
                if (tempWord.Substring(currentIndex + 1, 1).Equals("-"))
                {
                    index = currentIndex + 4;
                }
                else
                {
                    index = currentIndex + 9;
                }
            }
            else if (tempWord.Substring(currentIndex, 1).Equals("\\"))
            {
                if (tempWord.Substring(currentIndex + 1, 1).Equals("n"))
                {
                    index = currentIndex + 3;
                }
                else if (tempWord.Substring(currentIndex + 1, 1).Equals("r"))
                {
                    index = currentIndex + 3;
                }
                else
                {
                    index = currentIndex + 1;
                }
            }
            else
            {
                index = currentIndex + 1;
            }
        }
        else
        {
            index = currentIndex;
        }

        if (index < tempWord.Length)
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    #endregion

    #region Arrow

    /// <summary>
    /// Runs the step's action, then over 1 second shrinks the icon to zero and moves it to
    /// FlyToObj. When the move finishes it hides the background, refreshes the main panel and
    /// advances.
    /// </summary>
    private void NewIconFly()
    {
        if (ButtonAction != null)
            ButtonAction();
        ButtonAction = null;

        NewIconBg.SetActive(false);
        NewWords.SetActive(false);
        TweenScale.Begin(NewIcon.gameObject, 1f, Vector3.zero);
        TweenPosition flyTo = TweenPosition.Begin(NewIcon.gameObject, 1f, FlyToObj.localPosition);
        // Replaces the tween's finish list so handlers added for earlier steps do not fire again.
        flyTo.onFinished = new List<EventDelegate>();
        var finished = new EventDelegate(() =>
        {
            NewIconBg.SetActive(false);
            GUIManager.MainGUIPanel.CheckLevelOrMission();
            if (ButtonAction != null)
            {
                ButtonAction();
                ButtonAction = null;
            }
            OnNext();
        });
        flyTo.SetOnFinished(finished);

        GUIManager.MainGUIPanel.ShowArrow(false);
    }

    /// <summary>
    /// Example inputs: "3" gives the integer 3, "-1000" gives true, "-2000" gives false, and "abc"
    /// stays the string "abc".
    /// </summary>
    private object GetParamByString(string param)
    {
        int intValue;
        if (int.TryParse(param, out intValue))
        {
            if (intValue == -2000)
                return false;
            else if (intValue == -1000)
                return true;
            else
                return intValue;
        }

        return param;
    }

    /// <summary>
    /// Each direction step is 45 degrees: 1 gives 0, 3 gives 90, 8 gives 315.
    /// </summary>
    private Vector3 GetEulerAnglesByType(int dir)
    {
        return new Vector3(0f, 0f, (dir - 1) * 45);
    }

    /// <summary>
    /// Directions 1, 3, 5 and 7 put the arrow below, right, above and left of the target, and even
    /// values put it on the diagonals between them, 60 units beyond half the bounds. For example,
    /// 100 by 40 bounds with direction 2 give an offset of (110, -80). Any other value leaves the
    /// offset at zero.
    /// </summary>
    private void SetFrameColliderPosition(int ArrowDir , Transform GoalTrs)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(GoalTrs);
        float x = bounds.max.x - bounds.min.x;
        float y = bounds.max.y - bounds.min.y;

        float xaxis = 0, yaxis = 0;
        if(ArrowDir == 1)
        {
            yaxis = - y / 2 - 60;
        }
        else if(ArrowDir == 2)
        {
            xaxis = x / 2 + 60;
            yaxis = - y / 2 - 60;
        }
        else if (ArrowDir == 3)
        {
            xaxis = x / 2 + 60;
        }
        else if (ArrowDir == 4)
        {
            xaxis = x / 2 + 60;
            yaxis = y / 2 + 60;
        }
        else if (ArrowDir == 5)
        {
            yaxis = y / 2 + 60;
        }
        else if (ArrowDir == 6)
        {
            xaxis = -x/2 - 60;
            yaxis = y / 2 + 60;
        }
        else if (ArrowDir == 7)
        {
            xaxis = -x/2 - 60;
        }
        else if (ArrowDir == 8)
        {
            xaxis = -x / 2 - 60;
            yaxis = - y / 2 - 60;
        }

        // The bounds are relative to the target, so their center is added to its local position;
        // the frame is 5 units larger than the bounds and the collider 40 units larger.
        SelectFrame.transform.localPosition = new Vector3(GoalTrs.transform.localPosition.x + bounds.center.x, GoalTrs.transform.localPosition.y + bounds.center.y, -100);
        SelectFrame.width = (int)(bounds.max.x - bounds.min.x + 5);
        SelectFrame.height = (int)(bounds.max.y - bounds.min.y + 5);

        WidgetCollider.transform.localPosition = new Vector3(GoalTrs.transform.localPosition.x + bounds.center.x, GoalTrs.transform.localPosition.y + bounds.center.y, 0);
        WidgetCollider.SetDimensions((int)(bounds.max.x - bounds.min.x + 40), (int)(bounds.max.y - bounds.min.y + 40));

        Arrow.localEulerAngles = GetEulerAnglesByType(ArrowDir);
        Vector3 ArrowTargetTrs = new Vector3(WidgetCollider.transform.localPosition.x + xaxis, WidgetCollider.transform.localPosition.y + yaxis, WidgetCollider.transform.localPosition.z);
        Arrow.localPosition = ArrowTargetTrs;        
    }  

    #endregion

    /// <summary>
    /// Reads the current step's row before incrementing. With isAnyArea 2, known panels open: the
    /// camp panel only while camp is 0, and the skill and forge panels always. The next step is
    /// read after 0.4 seconds.
    /// </summary>
    private void OnNext()
    {
        if(isRun)
        {
            return;
        }
        isRun = true;
        CancelInvoke("NewIconFly");
        if (SelectObj != null)
            DestroyImmediate(SelectObj);

        if (ButtonAction != null)
            ButtonAction();
        ButtonAction = null;

        GuildData data = SystemManager.database.GetGuildDataByID(GuildID, GuildIndex);
        if(data!=null)
        {
            if(data.isAnyArea == 2)
            {
                if(data.NeedMethodPanel=="Pad_ChoseCamp" && data.NeedMethod == "ShowPad")
                {
                    if(PlayerManager.characterInfo.camp == 0)
                    {
                        GUIManager.ChoseCampPanel.ShowPad(true);
                    }
                }
                else if (data.NeedMethodPanel == "Pad_Skill" && data.NeedMethod == "ShowPad")
                {
                    GUIManager.SkillPanel.ShowPad(true);
                }
                else if (data.NeedMethodPanel == "Pad_Forge" && data.NeedMethod == "ShowPad")
                {
                    GUIManager.ForgePanel.ShowPad(true , 0);
                }
            }
        }

        GuildIndex++;
        Invoke("ReadGuildTxt" , 0.4f);
    }

    public void SetThisGuildOver()
    {
        ShowPad(false);
    }

    void Update()
    {
        SetUpRenderQueue();
    }

    /// <summary>
    /// Takes the finalRenderQueue of the last active draw call whose panel is named "Pad_Tutorial"
    /// and gives it to every renderer material under SmallModelPanel, so the model sorts with the
    /// pad's widgets. It runs every frame while the model panel is active.
    /// </summary>
    public void SetUpRenderQueue()
    {
        if (ModelPanelTrs != null && ModelPanelTrs.gameObject.activeSelf)
        {
            UIDrawCall uiCall = null;
            for (int i = 0; i < UIDrawCall.activeList.size; i++)
            {
                if (UIDrawCall.activeList[i].panel.name == "Pad_Tutorial")
                {
                    uiCall = UIDrawCall.activeList[i];
                }
            }
            if (uiCall == null)
            {
                return;
            }
            var renderQueue = uiCall.finalRenderQueue;

            SkinnedMeshRenderer[] skin = SmallModelPanel.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (var item in skin)
            {
                // Accessing .material gives each renderer its own material instance before the
                // queue is set.
                item.material.renderQueue = renderQueue;
            }

            MeshRenderer[] mesh = SmallModelPanel.GetComponentsInChildren<MeshRenderer>();
            foreach (var item in mesh)
            {
                item.material.renderQueue = renderQueue;
            }

            ParticleRenderer[] particle = SmallModelPanel.GetComponentsInChildren<ParticleRenderer>();
            foreach (var item in particle)
            {
                item.material.renderQueue = renderQueue;
            }

            ParticleSystem[] particleSystem = SmallModelPanel.GetComponentsInChildren<ParticleSystem>();
            foreach (var item in particleSystem)
            {
                item.GetComponent<Renderer>().material.renderQueue = renderQueue;
            }
        }
    }
}
