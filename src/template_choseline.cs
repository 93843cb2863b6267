/*
 * One row of the line picker: shows its one-based line number and a load style picked from busy,
 * and stores its index in the map panel's choseIndex when its toggle turns on.
 */
using UnityEngine;

public class template_choseline : MonoBehaviour
{
    public UISprite point;

    public TextureManager word;

    public UILabel lineword;

    public int index;

    public uint busy;

    public template_choseline()
        : base()
    {
    }

    public void OnClickLine()
    {
        // The toggle also fires when turning off; only turning on is handled.
        if (!UIToggle.current.value)
        {
            return;
        }
        if (GUIManager.MapPanel.IsShow())
        {
            GUIManager.MapPanel.choseIndex = (uint)this.index;
        }
        if (GUIManager.SystemPanel.IsShow())
        {
            GUIManager.MapPanel.choseIndex = (uint)this.index;
        }
    }

    public void UpdateState()
    {
        this.lineword.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "chooseLine"), new string[] { (this.index + 1).ToString() });
        // The label is set first, so a row without point or word still shows its number.
        if (this.word == null || this.point == null)
        {
            return;
        }
        // Three bands: above 80, 50 or below, and 51 to 80; for example, 85, 30 and 60 pick each
        // in turn.
        if (this.busy > 80)
        {
            this.point.spriteName = "火爆";
            this.word.LoadTextureNow("huobao");
            return;
        }
        if (this.busy <= 50 || this.busy > 80)
        {
            this.point.spriteName = "流畅";
            this.word.LoadTextureNow("liuchang");
            return;
        }
        this.point.spriteName = "拥挤";
        this.word.LoadTextureNow("yongji");
    }
}
