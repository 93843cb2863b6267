/*
 * Opens and closes a tip panel tied to a locked main-screen skill button, showing a fixed icon
 * from the shared icon atlas.
 */
using UnityEngine;

public class SkLabelView : MonoBehaviour {
    public GameObject preImg;

    public UILabel labInCome;

    public GameObject tipPanel;

    public UISprite uispriteIcon;

    public void OnClickTip() {
        // Opens only while preImg is active, labInCome is assigned and the fifth skill button is
        // locked; the atlas is loaded once, then reused.
        if (this.preImg != null && this.preImg.activeSelf && this.labInCome != null && GUIManager.MainGUIPanel.playerskillusec.skillbutton5.skillbtnState == SKillBtnState.Locked) {
            this.tipPanel.SetActive(true);
            if (this.uispriteIcon.atlas == null) {
                this.uispriteIcon.atlas = GUIManager.Instance.GetPreloadedAtlas("AllIcon_Atlas");
            }
            this.uispriteIcon.spriteName = "sk_801";
        }
    }

    public void OnCloseTipPanel() {
        this.tipPanel.SetActive(false);
    }
}
