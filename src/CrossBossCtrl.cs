/*
 * Shows one cross-server boss card from a Variant and keeps a single selection across all boss
 * cards held by the hall. SetBossInfo fills the labels, the first award and the model, while
 * OnClickBg clears every card's frame before marking this one.
 */
using UnityEngine;
using Cross;
public class CrossBossCtrl : MonoBehaviour {

    public GameObject thisObj;
    public UILabel BossLevelLab;
    public UILabel BossWordLab;
    public UILabel BossAnswerLab;
    public GuiBagItem ItemAwd;
    public GameObject UIFrame;
    public uint mid = 0;
    public GuiModelBag modelBag;
    public bool isSelect = false;
    private int imgid = 0;

    public void  SetBossInfo(Variant info)
    {
        thisObj.SetActive(true);
        BossLevelLab.text = info["lvl"];
        mid = info["mid"];
        BossWordLab.text = SystemManager.database.GetLanguagePark("newpanel", "damageFirst");
        // The answer label is two lines: the hurt text or a dash placeholder, then the kill text
        // or a dash.
        if (info.ContainsKey("hurt"))
            BossAnswerLab.text = info["hurt"]._str + "\n";
        else
            BossAnswerLab.text = "  --\n";
        if (info.ContainsKey("kill"))
            BossAnswerLab.text = BossAnswerLab.text + info["kill"]._str;
        else
            BossAnswerLab.text = BossAnswerLab.text + "  --";
        // Only the first entry of the first award group is shown.
        ItemAwd.SetValue(info["awds"]._arr[0]._arr[0]["tpid"]._int);
        ItemAwd.SetItemNum(info["awds"]._arr[0]._arr[0]["cnt"]._int);
        // The model is respawned only for a nonzero img that differs from the last one spawned;
        // imgid starts at 0, so the first nonzero img always spawns.
        if (info["img"]._int != 0 && imgid != (int)info["img"])
        {
            modelBag.SpawnNuiModel(modelBag.transform, info["img"]._int, 100, 0, null);
            imgid = info["img"];
        }
       
    }

    public void isShowBossModel(bool isShow)
    {
        modelBag.gameObject.SetActive(isShow);
    }

    public void OnClickBg()
    {
        for (int i = 0; i < GUIManager.crossServiceHall.crossBoss.Length; i++)
        {
            GUIManager.crossServiceHall.crossBoss[i].isSelect = false;
            GUIManager.crossServiceHall.crossBoss[i].UIFrame.gameObject.SetActive(false);
        }
        isSelect = true;
        UIFrame.SetActive(true);
    }
}
