/*
 * Fills a collapsible hint panel from a Variant. It sets a title, a count line and an optional
 * link line, and adds one row per hint text under tweenObj. showValue clears the previous rows
 * before rebuilding. If the panel is open, it resets the fold sprite and plays uiTween. Rows come
 * from the top-level fields, but only when tileDesc is present, and then from each entry of
 * urgentNeed and recomArr, in that order. TempleChild counts the rows in the current build and
 * sets their vertical spacing.
 */
using Cross;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class StrongerTemple : MonoBehaviour
{

    public UISprite packUp;
    public UISprite packUp1;
    public UILabel title;
    public UILabel linkDesc;
    public UILabel linkS;
    public GameObject tweenObj;
    public UIPlayTween uiTween;

    public GameObject temple;
    private int TempleChild = 0;
    private List<GameObject> templeList = new List<GameObject>();
    void Awake()
    {
        // Both sprites share one handler, but only packUp's sprite is switched.
        UIEventListener.Get(packUp.gameObject).onClick = checkPackOrSpread;
        UIEventListener.Get(packUp1.gameObject).onClick = checkPackOrSpread;
    }

    public void checkPackOrSpread(GameObject go)
    {
        // Swaps between the two sprite names. Any other sprite name is left unchanged.
        if (packUp.spriteName == "减号")
        {
            packUp.spriteName = "加号";
        }
        else if (packUp.spriteName == "加号")
        {
            packUp.spriteName = "减号";
        }
    }

    public void showValue(Variant data = null)
    {
        // Old rows are always removed, even when data is null. With null data the method returns
        // after the reset, and the title and labels keep their previous text.
        clearObj();

        string coumtStr = string.Empty;
        string infoText = string.Empty;
        string linkText = string.Empty;
        TempleChild = 0;
        if (tweenObj.activeSelf)
        {
            packUp.spriteName = "加号";
            uiTween.Play(true);
        }

        if (data == null)
            return;

        if (data.ContainsKey("tileDesc"))
        {
            title.text = (string)data["tileDesc"];

            if (data.ContainsKey("comptStr"))
            {
                coumtStr = (string)data["comptStr"];
            }

            if (data.ContainsKey("infoDesc"))
            {
                infoText = data["infoDesc"];
            }

            // Link text is used only when both fun and infolinkDesc exist and are non-null. A row
            // is added if either text is non-empty.
            if (data.ContainsKey("fun") && data["fun"] != null && data.ContainsKey("infolinkDesc") && data["infolinkDesc"] != null)
            {
                linkText = (string)data["infolinkDesc"];
            }
            if (infoText != string.Empty || linkText != string.Empty)
            {
                addTemple(infoText, linkText);
            }
        }


        // Gets an empty string when comptStr is absent or tileDesc is missing.
        linkDesc.text = coumtStr;

        if (data.ContainsKey("urgentNeed"))
        {
            createInfoTile(data["urgentNeed"]);
        }

        if (data.ContainsKey("recomArr"))
        {
            createInfoTile(data["recomArr"]);
        }

        if (data.ContainsKey("linkDesc"))
        {
            linkS.gameObject.SetActive(true);
            linkS.text = (string)data["linkDesc"];
        }
        else
        {
            linkS.gameObject.SetActive(false);
        }

    }

    private void createInfoTile(Variant data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            string infoText = string.Empty;
            string linkText = string.Empty;
            // An entry may hold the fields itself or be a list whose first element holds them. The
            // direct form is checked first.
            if (data[i].ContainsKey("infoDesc"))
            {
                infoText = data[i]["infoDesc"];
            }
            else if (data[i].Count > 0 && data[i][0].ContainsKey("infoDesc"))
            {
                infoText = data[i][0]["infoDesc"];
            }


            if (data[i].ContainsKey("fun") && data[i]["fun"] != null && data[i].ContainsKey("infolinkDesc") && data[i]["infolinkDesc"] != null)
            {
                linkText = (string)data[i]["infolinkDesc"];
            }
            else if (data[i].Count > 0 && data[i][0].ContainsKey("fun") && data[i][0]["fun"] != null && data[i][0].ContainsKey("infolinkDesc") && data[i][0]["infolinkDesc"] != null)
            {
                linkText = (string)data[i]._arr[0]["infolinkDesc"];
            }

            if (infoText != string.Empty || linkText != string.Empty)
            {
                addTemple(infoText, linkText);
            }
        }
    }

    private void addTemple(string infoText, string linkText)
    {
        GameObject row = NGUITools.AddChild(tweenObj, temple);
        // Each row sits 50 units below the previous one, starting at -6, so rows land at -6, -56,
        // -106 and so on.
        row.transform.localPosition = new Vector3(row.transform.localPosition.x, -50 * TempleChild - 6, 0);
        row.SetActive(true);
        row.transform.FindChild("Label1").GetComponent<UILabel>().text = infoText;
        // Colliders are refit after the text is set, so each clickable area matches its new label
        // size.
        NGUITools.UpdateWidgetCollider(row.transform.FindChild("Label1").gameObject);
        row.transform.FindChild("Label2").GetComponent<UILabel>().text = linkText;
        NGUITools.UpdateWidgetCollider(row.transform.FindChild("Label2").gameObject);
        templeList.Add(row);
        TempleChild++;
    }

    private void clearObj()
    {
        for (int i = 0; i < templeList.Count; i++)
        {
            // Unity's Destroy removes the rows at the end of the frame. The list is cleared now,
            // so new rows count from zero.
            Destroy(templeList[i]);
        }
        templeList.Clear();
    }
}
