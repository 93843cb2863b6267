/*
 * Fills one row of a friend or friend-request list from a msg_buddy record and handles that row's
 * action button and its delete-selection toggle. UpdateData stores the record and the list type,
 * and OnClickOpt later reads both. So UpdateData must run before the button is clicked.
 */
using UnityEngine;
using System.Collections.Generic;
public class template_firend : MonoBehaviour
{
    public UISprite head;
    public UILabel name;
    public UILabel level;
    public UILabel carr;
    public UILabel score;
    public UILabel btn_tex;
    public UILabel btn_tex_off;
    public UISprite mask;
    public UIButton btn_onLien;
    public UIButton btn_offLien;
    public GameObject camp;
    public GameObject camp1;
    public GameObject lable;
    public GameObject lable1;
    public GameObject msgObj;
    public GameObject DeleteSelectTog;
    private bool selected = false;
    public UILabel[] uilables;
    /// <summary>
    /// Set by UpdateData. OnClickOpt uses it for the fcid of the row.
    /// </summary>
    msg_buddy buddy;
    uint _type;
    void Start()
    {

        // Each label i gets the text for key "templatefirendlab" + i, and the first label is then
        // blanked.
        for (int i = 0; i < uilables.Length; ++i)
            uilables[i].text = SystemManager.database.GetLanguagePark("templatefirend", "templatefirendlab" + i);
        uilables[0].text = string.Empty;
 

    }
    public void OnClickOpt()
    {
      

        // On a request row, the click accepts the request as a friend and removes every entry with
        // the same fcid from the list returned by getaddFriendList. Other list types hand the
        // record and type to FriendPanel.
        if (_type == (uint)PlayerListType.IntoFriendApply)
        {
            GameDataManager.buddyData.add_buddy(buddy.fcid, (uint)FriendType.Friend);
            List<msg_buddy> addFriendList = GameDataManager.buddyData.getaddFriendList();
            // Indexing backward so removals never shift an unchecked entry into slot i.
            for (int i = addFriendList.Count - 1; i >= 0; i--)
            {
                if (addFriendList[i].fcid == buddy.fcid)
                {
                    addFriendList.RemoveAt(i);
                }
            }
        }
        else
        {
            GUIManager.FriendPanel.SetChoseCid(buddy,  _type);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false, true);
    }
    public void UpdateData(msg_buddy data,int type)
    {
        DeleteSelectTog.SetActive(false);
        btn_offLien.gameObject.SetActive(true);
        _type = (uint)type;
        name.text = data.name;
        level.text =DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl"), data.lvl.ToString());
        string carrType = string.Empty;
        // Only a positive carrlvl adds a prefix. For example, carrlvl 2 looks up "transfar_2" and
        // wraps the result in parentheses ahead of the decoded class text.
        if(data.carrlvl>0)
        {
           carrType="("+SystemManager.database.GetLanguagePark("transfer", "transfar_" + data.carrlvl)+")";
        }
        carr.text = carrType + UIUtility.DecodeCarrNew(APP.createGroup("carr", data.carr,  "camp", data.camp, "carrlvl", data.carrlvl));
        score.text = data.combpt.ToString();
        buddy = data;

        // For example, carr 3, sex 1 and camp 2 give "head_3_1_2".
        head.spriteName = "head_" + data.carr + "_" + data.sex + "_" + data.camp;
        // Camp 1 and camp 2 each have their own marker. Any other camp value hides both.
        camp.SetActive(data.camp == 1);
        camp1.SetActive(data.camp == 2);

        // The mask is shown only for the Offline state. Every other online value hides it.
        if (data.online == (int)PlayerOnlineState.Offline)
        {

            NGUITools.SetActive(mask.gameObject, true);
        }

        else
        {
            NGUITools.SetActive(mask.gameObject, false);

        }

        // Request rows show the add-friend label and one of two state labels, depending on
        // isAddfriend. Other rows hide both labels and move msgObj lower.
        if (type == (int)PlayerListType.IntoFriendApply)
        {
            btn_tex_off.text = SystemManager.database.GetLanguagePark("buddy", "addFriend");
            lable.SetActive(data.isAddfriend);
            lable1.SetActive(!data.isAddfriend);
            msgObj.transform.localPosition = new Vector3(0, -2, 0);
        }
        else
        {
            btn_tex_off.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_act_3_3");

            lable.SetActive(false);
            lable1.SetActive(false);
            msgObj.transform.localPosition = new Vector3(0, -11.2f, 0);
        }
 

    }
    /// <summary>
    /// Swaps the action button for the delete toggle, or back again, and resets the toggle to
    /// unchecked. The selected field changes only when SelectAct runs.
    /// </summary>
    public void IntoSelectModel(bool flag)
    {
        DeleteSelectTog.SetActive(flag);
        btn_offLien.gameObject.SetActive(!flag);
        DeleteSelectTog.GetComponent<UIToggle>().value = false;
    }
    public void SelectAct()
    {
        selected = DeleteSelectTog.GetComponent<UIToggle>().value;
    }
    /// <summary>
    /// Returns the toggle value captured by the last SelectAct call, or false if SelectAct has
    /// never run.
    /// </summary>
    public bool GetSelectState()
    {
        return selected;
    }
}
