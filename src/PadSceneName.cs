/*
 * Shows a scene name as a timed banner: ShowSceneName sets the label text and starts a half-second
 * fade-in tween. When the fade-in finishes, its callback starts a coroutine that waits the stay
 * time and then starts a half-second fade-out. When the fade-out finishes, its callback hides the
 * pad and clears isShow.
 */
using System.Collections;
using UnityEngine;

public class PadSceneName : PadBase
{
    public UIPanel panel;
    public bool isShow;
    /// <summary>
    /// Seconds the name stays fully visible. The fade-in callback reads it, and each ShowSceneName
    /// call overwrites it.
    /// </summary>
    private float curShowTime = 5.0f;

    public UILabel sceneNameSprite;
    public UITexture sceneNameTexture;

    /// <summary>
    /// Alpha is reset on both enable and disable so each appearance starts from transparent.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        SetPanelAlpha(0);
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        SetPanelAlpha(0);
    }

    void SetPanelAlpha(float value)
    {
        if (panel != null)
            panel.alpha = value;
    }

    public void ShowSceneName(string scenename, float staytime)
    {
        // A name already on screen is hidden before the new one is shown. Setting curShowTime
        // after FadeShow still works because the callback reads it only when the 0.5 second
        // fade-in ends.
        if (isShow)
            ShowPad(false);

        isShow = true;
        sceneNameSprite.text = scenename;
        FadeShow();
        curShowTime = staytime;
    }

    /// <summary>
    /// Maps a fixed set of scene names to other strings; any name not listed returns string.Empty.
    /// </summary>
    string TransferSceneName(string sceneName)
    {
        switch (sceneName)
        {
            case "百武关":
                return "baiwuguan";
            case "北海冰宫":
                return "beihaibinggong";
            case "北海冰宫幻影":
                return "beihaibinggonghuanying";
            case "地灵洞1层":
                return "delingdong1ceng";
            case "地灵洞2层":
                return "delingdong2ceng";
            case "柳善提督府":
                return "liushandidufu";
            case "柳正关":
                return "liuzhengguan";
            case "南明洞":
                return "namingdong";
            case "南明湖":
                return "naminghu";
            case "三邪关":
                return "sanxieguan";
            case "松月关":
                return "songyueguan";
            case "万寿阁1层":
                return "moshouge1ceng";
            case "万寿阁2层":
                return "moshouge2ceng";
            case "万寿阁3层":
                return "moshouge3ceng";
            case "无天阁1层":
                return "motiange1ceng";
            case "无天阁2层":
                return "motiange2ceng";
            case "无天阁3层":
                return "motiange3ceng";
            case "泫勃派":
                return "xuanbopa";
            case "泫勃派南郊":
                return "xuanbopanajiao";
            case "血魔洞1层":
                return "xiemodong1ceng";
            case "血魔洞2层":
                return "xiemodong2ceng";
            case "渊竹林":
                return "yuanzhulin";
            case "竹火林":
                return "zhuhuolin";
            case "神武门":
                return "shenwumen";
            default:
                return string.Empty;
        }
    }

    void FadeShow()
    {
        SetPanelAlpha(0);
        ShowPad(true);


        var twLayer = TweenAlpha.Begin(gameObject, 0.5f, 1f);
        if (twLayer != null)
        {
            // Replacing the list drops callbacks left on the tween by an earlier fade, and oneShot
            // removes this one after it fires.
            twLayer.onFinished = new System.Collections.Generic.List<EventDelegate>();
            EventDelegate ed = new EventDelegate(()=> {
                StartCoroutine(ShowSceneName(curShowTime));
            });
            ed.oneShot = true;
            twLayer.SetOnFinished(ed);
        }
    }
    void FadeOver()
    {
        // Fades to 0.01 rather than 0; the callback then hides the pad with ShowPad(false).
        var twLayer = TweenAlpha.Begin(gameObject, 0.5f, 0.01f);
        if (twLayer != null)
        {
            twLayer.onFinished = new System.Collections.Generic.List<EventDelegate>();
            EventDelegate ed = new EventDelegate(()=> {
                ShowPad(false);
                isShow = false;
            });
            ed.oneShot = true;
            twLayer.SetOnFinished(ed);
        }
    }

    /// <summary>
    /// Coroutine overload of ShowSceneName: waits staytime seconds, then starts the fade-out.
    /// </summary>
    IEnumerator ShowSceneName(float staytime)
    {
        yield return new WaitForSeconds(staytime);
        FadeOver();
    }
}
