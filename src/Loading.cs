/*
 * Runs a loading screen. UpadteStep shows it and sets a target step and maximum, and FixedUpdate
 * moves the slider toward that target by 0.05 step per tick. Once the target reaches the maximum,
 * the bar jumps to 100%, the loaded callbacks run, and the panel fades out, resets its values and
 * hides itself before the hide callbacks run. Each enable picks a random background texture, which
 * is unloaded on disable unless it came from the preload pool; disabling also runs LoadOverAct
 * once. Instance points at the last component to wake.
 */
using Mogo.Util;
using UnityEngine;
using LitJson;

public class Loading : MonoBehaviour
{
    
    public UILabel ProcessText;

    protected float _step;
    protected float nowStep;

    protected float _Max = 1;

    public UITexture LoadTexture;

    public UISlider _Slider;

    public UILabel loadingTips;

    private int loadingCount = 3;
    public static Loading Instance;
    public System.Action LoadOverAct;

    private bool usePreloadObj;

    private float pastTime;

    void Awake()
    {
        Instance = this;

        SetLoadingTexture();

        UIRoot uiroot = GameObject.FindObjectOfType<UIRoot>();
        if (uiroot != null)
        {
            // Sizes the texture to the screen in UIRoot units. For example, activeHeight 720 on a
            // 1920x1080 screen gives scale 0.667 and a 1280x720 texture.
            float scale = uiroot.activeHeight / (float)Screen.height;
            LoadTexture.height = Mathf.CeilToInt(Screen.height * scale);
            LoadTexture.width = Mathf.CeilToInt(Screen.width * scale);
        }
    }

    void OnEnable()
    {   
        SetLoadingTexture();
    }

    void SetLoadingTexture()
    {
        usePreloadObj = false;
        // With no preload manager or no preloaded textures, the current texture is kept. If the
        // pool returns null, one of loading0 to loading2 is loaded by name instead.
        if (PreloadObjectManager.Instance != null && PreloadObjectManager.Instance.AllTexture2d != null && PreloadObjectManager.Instance.AllTexture2d.Length > 0)
        {
            var tex2D = PreloadObjectManager.Instance.GetRandomTexture2D();
            if (tex2D != null)
            {
                usePreloadObj = true;
                this.LoadTexture.mainTexture = tex2D;
            }
            else
            {
                string load_suffix = "loading" + Random.Range(0, loadingCount);
                LuaHelper.LoadLanguageUI(load_suffix, (tex) => { LoadTexture.mainTexture = tex; });
            }
        }
    }

    void OnDisable()
    {
        // Only textures loaded by name are unloaded; preloaded ones are left alone.
        if(LoadTexture.mainTexture != null && !usePreloadObj)
        {
            LuaHelper.UnloadObject(LoadTexture.mainTexture.name, true);
        }
        if (GUIManager.Instance != null && GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.showPower.ClosePowerEff();
            GUIManager.MainGUIPanel.TutorialSetHeadIcon(false);
        }

        // Cleared after running, so an assigned action fires on one disable only.
        if (LoadOverAct != null)
        {
            LoadOverAct();
            LoadOverAct = null;
        }
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// 加载进度回调
    /// </summary>
    public void UpadteStep(int step, int max, bool hideshow = false)
    {
        if (WorldManager.Instance != null)
        {
            // Hides the joystick while loading is unfinished. With hideshow true, both this and
            // showing the screen are skipped, and progress is left unchanged.
            if (step < max && !hideshow)
            {
                WorldManager.Instance.ShowJoyStick(false, true);
            }
        }

        if (!hideshow)
        {
            // A new tip is picked only when the screen is shown, not on every progress update.
            if (!isActiveAndEnabled)
            {
                NGUITools.SetActive(this.gameObject, true);
                loadingTips.text = GetRandomTips();
            }
            this._step = step;
            this._Max = max;
        }
    }
    
    private string GetRandomTips()
    {
        int idx = 0;
        // Tips are split in half by level: with 10 tips, level 60 or below picks index 0-4 and
        // higher levels pick 5-9.
        if (PlayerManager.characterInfo.level <= 60)
        {
            idx = Random.Range(0, SystemManager.database.LoadingTips.Length / 2);
        }
        else
        {
            idx = Random.Range(SystemManager.database.LoadingTips.Length / 2, SystemManager.database.LoadingTips.Length);
        }
        return SystemManager.database.LoadingTips[idx].str;
    }

    private event System.Action loadingoverEvent;
    /// <summary>
    /// 设置加载完成回调
    /// </summary>
    public void SetLoadingAction(System.Action action)
    {
        // Actions pile up until TriggerLoadingAction runs them all and clears the list, so each
        // runs once.
        loadingoverEvent += action;
    }

    public void TriggerLoadingAction()
    {
        if (loadingoverEvent != null)
        {
            loadingoverEvent();
            loadingoverEvent = null;
        }
    }

    private event System.Action loadingHideEvent;
    /// <summary>
    /// 设置加载界面关闭回调
    /// </summary>
    public void SetLoadingHideAction(System.Action action)
    {
        loadingHideEvent += action;
    }

    public void TriggerLoadingHideAction()
    {
        if (loadingHideEvent != null)
        {
            loadingHideEvent();
            loadingHideEvent = null;
        }
    }

    private UIPanel loadingPanel;
    private int updateCount = 0;
    void FixedUpdate()
    {
        if (isActiveAndEnabled)
        {
            updateCount++;
            // Runs while nowStep is not past the target, so nowStep can end up to 0.05 above
            // _step.
            if (nowStep <= this._step)
            {
                pastTime += Time.fixedDeltaTime;
                nowStep += 0.05f;
                _Slider.value = nowStep / _Max;
                ProcessText.text = (nowStep / _Max).ToString("0%");
            }

            if (this._step >= this._Max)
            {
                // Once loading is complete, any gap left is closed in one tick instead of being
                // animated.
                if (nowStep < _step)
                {
                    nowStep = _step;
                    _Slider.value = nowStep / _Max;
                    ProcessText.text = (nowStep / _Max).ToString("0%");
                    return;
                }
                
                _Slider.value = 1;
                ProcessText.text = "100%";

                // Called on every fade tick, but the event is cleared after the first call, so its
                // handlers run once.
                TriggerLoadingAction();
                if (loadingPanel == null)
                {
                    loadingPanel = this.GetComponent<UIPanel>();
                }

                if (loadingPanel.alpha > 0)
                {
                    // Fades by 0.05 per fixed tick, so the panel is gone after about 20 ticks.
                    loadingPanel.alpha -= 0.05f;
                }

                if(loadingPanel.alpha <= 0)
                {
                    nowStep = 0;
                    this._step = 0;
                    // Alpha and progress are reset before hiding, so the next UpadteStep starts
                    // from an opaque, empty bar.
                    loadingPanel.alpha = 1;
                    ProcessText.text = "0%";
                    _Slider.value = 0;
                    NGUITools.SetActive(this.gameObject, false);
                    if (WorldManager.Instance != null)
                    {
                        if (ShowJoyStickEnd())
                        {
                            WorldManager.Instance.ShowJoyStick(true, true);
                        }
                    }
                    TriggerLoadingHideAction();
                    if (MsgManager.loginST <= 0)
                    {
                        Mogo.Util.LoggerHelper.Info(updateCount + " >>>>>>>>>>>>>> ce loading close " + Time.realtimeSinceStartup + ", " + CharacterBuilder.realtimeSinceClickEnter , true);
                    }
                    else
                    {
                        Mogo.Util.LoggerHelper.Info(updateCount + " >>>>>>>>>>>>>> login loading close " + Time.realtimeSinceStartup + ", " + MsgManager.realtimeSinceLogin, true);
                        // Setting -1 sends later closes through the first log branch.
                        MsgManager.loginST = -1;
                    }
                }
            }
        }
    }

    public bool ShowJoyStickEnd()
    {
        bool ret = true;
        // The joystick stays hidden while the NPC panel is open.
        if(GUIManager.NpcPanel != null && GUIManager.NpcPanel.gameObject.activeSelf)
        {
            ret = false;
        }

        return ret;
    }
}
