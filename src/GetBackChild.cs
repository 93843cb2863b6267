/*
 * Shows one reclaim entry built from a Variant with "tp", "info" and "bg" fields. Free or paid
 * reclaim clicks are forwarded to the gift panel together with the entry's tp. The tp picks one of
 * six icon sprites and is also the key the panel receives on click.
 */
using UnityEngine;
using Cross;

public class GetBackChild : MonoBehaviour {
    public UILabel Title1;
    public UILabel Title2;
    public UILabel Name;
    public UISprite Icon;
    public int currentIndex;
    private int currentTp;
    public UILabel btnlab;
    public UILabel btnlab1;

    public void InitChild(Variant data, int index) {
        currentIndex = index;
        currentTp = data["tp"]._int;
        Title1.text = data["info"]._str;
        Name.text = SystemManager.database.GetLanguagePark("welfare", data["bg"]._str);
        btnlab.text = SystemManager.database.GetLanguagePark("welfare", "undo_tp_8");
        btnlab1.text = SystemManager.database.GetLanguagePark("welfare", "undo_tp_9");
        // Only tp values 1 through 6 set a sprite; any other value leaves whatever sprite the icon
        // already had.
        switch (data["tp"]._int) {
            case 1:
                Icon.spriteName = "江湖泡点";
                break;
            case 2:
                Icon.spriteName = "修炼之地";
                break;
            case 3:
                Icon.spriteName = "奇珍宝阁";
                break;
            case 4:
                Icon.spriteName = "武林血战";
                break;
            case 5:
                Icon.spriteName = "门派战";
                break;
            case 6:
                Icon.spriteName = "势力战";
                break;
        }
        Icon.MakePixelPerfect();
    }
    /// <summary>
    /// Sends the stored tp to the panel's free reclaim, then plays the click sound.
    /// </summary>
    public void FreeGetBack() {
        GUIManager.PadGiftBad.FreeGetOne(currentTp);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    public void MoneyGetBack() {
        GUIManager.PadGiftBad.MoneyGetOne(currentTp);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
