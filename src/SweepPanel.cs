/*
 * Lists sweepable chapters as rows created from a prefab under ChilidList and fills each row from
 * its Variant. Rows are built only on the first SetData call and reused afterwards, and every call
 * refills them. SetUIinfo shows the free and buyable counts. Close hides the panel and restores
 * the nine content model that SweepPrefab.sweep hides.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;
public class SweepPanel:MonoBehaviour
{
    public UILabel Freecnt;
    public UILabel BuyCnd;
    public Transform ChilidList;
    public GameObject sweepChild;

    private bool _firstopen;

    public UILabel title;

    List <SweepPrefab> Sweeps;

    public SweepPanel ()
	{
	    _firstopen = true;
        Sweeps = new List<SweepPrefab>();
	}

    public void SetData(List<Variant> data)
    {
        title.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab8");
        if (_firstopen){
            Sweeps = CreatPrefab(data.Count);
            _firstopen = false;
        }

        for (int i = 0; i < data.Count; i++)
            {
                Sweeps[i].SetData(data[i]);
            // Rows 1, 3, 5 and so on get the darker tint from SetDeepColor, while even rows keep
            // their prefab color.
            if (i%2==1)
            {
                Sweeps[i].SetDeepColor();
            }
            }    
    }

    private List<SweepPrefab> CreatPrefab(int number)
    {
        List<SweepPrefab> sweeplist = new List<SweepPrefab>();
        for (int i = 0; i < number; i++)
        {
            
            GameObject gm = GameObject.Instantiate(sweepChild); 
            gm.transform.parent = ChilidList;
            gm.transform.localScale = Vector3.one;
            gm.transform.localPosition = Vector3.zero;
            // The first child sprite is shown on even rows and hidden on odd ones, so the rows
            // alternate.
            if (i%2==0)
            {
                gm.transform.GetChild(0).GetComponent<UISprite>().gameObject.SetActive(true);
            }else{
                gm.transform.GetChild(0).GetComponent<UISprite>().gameObject.SetActive(false);
            }
           SweepPrefab ss =  gm.GetComponent<SweepPrefab>();
            sweeplist.Add(ss);
        }
        // Enabled only after all rows are parented under ChilidList; the scroll view drag amount
        // is then set to 1 on both axes.
        ChilidList.GetComponent<UIGrid>().enabled = true;
        ChilidList.GetComponent<UIScrollView>().SetDragAmount(1, 1, false);
        return sweeplist;
    }


    public void SetUIinfo(int cnt,int buycnt)
    {
       string fh =  SystemManager.database.GetLanguagePark("multiLvlInfo", "freecnt");
       string fh1 = SystemManager.database.GetLanguagePark("multiLvlInfo", "canbuycnt");
       // Each template takes one argument, the count as text.
       fh = DebugTrace.Printf(fh, new []{cnt.ToString()}); 
       fh1 = DebugTrace.Printf(fh1, new[]{buycnt.ToString()});
        Freecnt.text = fh;
        BuyCnd.text = fh1;
    }

    public void Close()
    {
        GUIManager.pad_CopyMap.nineSweepPanel.gameObject.SetActive(false);
        // The model comes back only if the nine content is still active and the copy map's flag is
        // set.
        if (GUIManager.pad_CopyMap._NineContent.gameObject.activeSelf && GUIManager.pad_CopyMap.flag)
        {
            GUIManager.pad_CopyMap._NineContent.ModelTrans.gameObject.SetActive(true);
        }
    }
}
