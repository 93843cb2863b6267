/*
 * Runs a camp-choice panel in which picking good or evil only records the choice until OnSure
 * commits it. A random pick, or the end of a 30-second countdown started on show, commits a random
 * camp at once. OnEnable fills the localized labels and loads two background textures through
 * callbacks. Closing refreshes the main panel and the bag. OnClickZheng and OnClickXie commit a
 * fixed camp directly without closing the panel.
 */
using UnityEngine;

public class Pad_ChoseCamp : PadBase
{
    private float timeLeft;

    /// <summary>
    /// 0 means nothing chosen, 1 and 2 are the camps, and 3 asks OnSure to pick one at random;
    /// OnSure refuses 0.
    /// </summary>
    private uint camp = 0;
    public UILabel labelTime;

    public GameObject alert;

    public UITexture goodTexture;

    public UITexture evilTexture;

    public UILabel labeltitle;

    public UILabel labeltip;

    public UILabel labedes;

    [Header("读表")]
    public UILabel[] labelTips;

    /// <summary>
    /// Seconds the no-choice warning stays visible; Update counts it down.
    /// </summary>
    private float alertTime = 0.0f;

    protected override void OnEnable()
    {
        base.OnEnable();
        labeltitle.text = SystemManager.database.GetLanguagePark("chosecamp", "chosecamplab0");
        labeltip.text = SystemManager.database.GetLanguagePark("chosecamp", "chosecamplab1");
        labedes.text = SystemManager.database.GetLanguagePark("chosecamp", "chosecampdes");
        for (int i = 0; i < labelTips.Length; ++i)
        {
            // Label `i` gets key suffix `i + 1`, so the first label reads entry 1.
            labelTips[i].text = SystemManager.database.GetLanguagePark("tool_tip", "chosecamp_" + (i + 1));
        }

        // The textures arrive later through the setters below, not during OnEnable.
        LuaHelper.LoadTexture("zpbg",_setZpBGTexture);
        LuaHelper.LoadTexture("xpbg",_setXpBGTexture);
    }
    
    private void _setZpBGTexture(Texture2D texture)
    {
        goodTexture.mainTexture = texture;
    }
    
    private void _setXpBGTexture(Texture2D texture)
    {
        evilTexture.mainTexture = texture;
    }
    
    
    
    protected override void OnDisable()
    {
        // These refreshes run before the base class handles disabling.
        GUIManager.MainGUIPanel.CheckLevelOrMission();
        GUIManager.BagPanel.SetTransShow();

        base.OnDisable();
    }

    public void OnSure()
    {
        if (camp != 0)
        {
            uint needEdu = 0;

            //随机选阵营
            if (camp == 3)
            {
                // Yields 1 to 100; above 55 gives camp 2 (45 of 100 values) and the rest give camp
                // 1. For example, 56 gives camp 2 and 55 gives camp 1.
                int random = Random.Range(1, 101);
                if (random > 55)
                {
                    camp = 2;
                }
                else
                {
                    camp = 1;
                }

                // Only a random choice sends 1 here; explicit choices send 0.
                needEdu = 1;
            }
            
            
            GameDataManager.playerFunData.SetSelfCamp(camp,needEdu);

            GUIManager.effectManager.ShowCampEffect((int) camp);

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
            // The panel closes only after a successful commit.
            ShowPad(false);
        }
        else
        {
            // With no choice, the warning shows for 5 seconds.
            alertTime = 5f;
            alert.SetActive(true);
        }
    }

    /// <summary>
    /// Commits camp 1 straight away, bypassing the `camp` field and the confirmation.
    /// </summary>
    public void OnClickZheng()
    {
        uint needEdu = 0;
        GameDataManager.playerFunData.SetSelfCamp(1,needEdu);

        GUIManager.effectManager.ShowCampEffect(1);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickXie()
    {
        uint needEdu = 0;
        GameDataManager.playerFunData.SetSelfCamp(2,needEdu);

        GUIManager.effectManager.ShowCampEffect(2);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickChoseCamp()
    {
        // A button with any other name leaves `camp` unchanged but still plays the click sound.
        if (UIButton.current.name == "good")
        {
            camp = 1;
        }
        else if (UIButton.current.name == "evil")
        {
            camp = 2;
        }
        else if (UIButton.current.name == "btn_random")
        {
            GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_1");
            camp = 3;
            // The random button skips confirmation and commits immediately.
            OnSure();
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            StartTime();
        }
    }

    private void StartTime()
    {
        // Set only when the panel is shown, so the countdown restarts on each show.
        timeLeft = 30f;
    }

    private void Update()
    {
        if (timeLeft > 0)
        {
            timeLeft -= Time.deltaTime;
            // The cast truncates the remaining time, so 29.7 seconds shows as 29.
            labelTime.text = (int) timeLeft + SystemManager.database.GetLanguagePark("lan_panel", "chosecamp1");
            // On timeout the panel forces a random choice and commits it.
            if (timeLeft <= 0)
            {
                timeLeft = 0f;
                camp = 3;
                OnSure();
            }
        }

        if (alertTime > 0.0f)
        {
            alertTime -= Time.deltaTime;
            // Clamps the timer to zero and hides the warning once its time is used up.
            if (alertTime < 0.0f)
            {
                alertTime = 0;
                this.alert.SetActive(false);
            }
        }
    }
}
