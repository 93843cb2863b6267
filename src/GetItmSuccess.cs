/*
 * Shows a panel listing received items, built from a comma-separated string of item id and count
 * pairs. A caller must set needshow to true before calling _setItems, and _setItems clears it
 * again, so later calls do nothing until it is set once more.
 */
using UnityEngine;


public class GetItmSuccess : PadBase {

    public GameObject SussesPage;
    public Transform ItemContent;

    public bool needshow = false;
    public void _setItems(string items){
        if (needshow){
            if (!string.IsNullOrEmpty(items)){
                string[] item = items.split(",");
             
                for (int j = 0; j < ItemContent.childCount; j++)
                {
                    ItemContent.GetChild(j).gameObject.SetActive(false);
                }
                // Integer division pairs the entries: "101,3,205,1" gives two rows, and an odd
                // trailing entry is ignored. ItemContent needs at least as many child rows as
                // there are pairs.
                for (int i = 0; i < item.Length / 2; i++){
                    ItemContent.GetChild(i).GetChild(0).GetComponent<GuiBagItem>().SetValue(System.Convert.ToInt32(item[2*i]));
                    ItemContent.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("itemname", item[2*i]);
                    ItemContent.GetChild(i).GetChild(2).GetComponent<UILabel>().text = "X"+item[2*i+1];
                    ItemContent.GetChild(i).gameObject.SetActive(true);
                }
            }
            needshow = false;
           }
    }



    public void OnclickClose()
    {
        ShowPad(false);
    }
}
