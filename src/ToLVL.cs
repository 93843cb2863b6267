/*
 * Fills a marriage-level panel from Cross.Variant data the caller passes in. It shows the level
 * entries with passed markers, the reward slots, the remaining attempts with a red dot, and a
 * state line. Textures load in OnEnable and unload only in OnDestroy. The entry button forwards an
 * "entermarrylvl" event to GUIManager.MarryPanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToLVL : MonoBehaviour
{
    public Transform AwdParent;
    public Transform lvlParent;
    public UILabel CurLeftTimes;
    public UILabel CurState;
    public UITexture bg;
    public UITexture[] bg1;
    public GameObject hongdian;
    [SerializeField]
    [Header("读表字段start")]
    public UILabel[] infoLab;

	/// <summary>
	/// Starts true, and showMissionCnt sets it to false once any attempts remain and back to true when none remain.
	/// </summary>
	private bool showhongdian;
	public ToLVL()
	{
		showhongdian = true;
	}
    void OnEnable()
    {
		LuaHelper.LoadTexture("diban", _setTexture);
		LuaHelper.LoadTexture("marrylvlban", _setBgTexture);
		InitLabelInfo();
    }

    void InitLabelInfo()
    {
        for (int i = 0;i < infoLab.Length; ++i)
        {
            // Label i reads key uimarry_lab plus (i + 42), so infoLab[0] shows uimarry_lab42.
            infoLab[i].text = SystemManager.database.GetLanguagePark("uimarry", "uimarry_lab" + (i+42));
        }
    }

    void _setTexture(Texture2D texture)
    {
        if (texture != null)
        {
            bg.mainTexture = texture;
        }
    }

    public void SetDataArray(List<Cross.Variant> data, int index)
    {
        if (data != null && data.Count > 0)
        {
            // Child i of lvlParent shows data[i], and children before index are marked passed, so
            // index 2 passes children 0 and 1. A null or empty list leaves every child unchanged.
            // Children past data.Count are not touched, and lvlParent needs at least data.Count
            // children.
            for (int i = 0; i < data.Count; i++)
            {
                lvlParent.GetChild(i).GetComponent<temp_marry_level>().SetData(data[i]);
                if (i < index)
                {
                    lvlParent.GetChild(i).GetComponent<temp_marry_level>().SetPass();
                }
            }
        }

    }

    public void showMarryLvl(List<Cross.Variant> curlvl)
    {
        // One reward slot per entry, filled from its id and cnt fields; slots beyond curlvl.Count
        // are hidden and entries beyond the slot count are not shown.
        for (int i = 0; i < AwdParent.childCount; ++i)
        {
            if (i < curlvl.Count)
            {
                AwdParent.GetChild(i).gameObject.SetActive(true);
                AwdParent.GetChild(i).GetComponent<GuiBagItem>().SetValue(curlvl[i]["id"]._int);
                AwdParent.GetChild(i).GetComponent<GuiBagItem>().SetItemNum(curlvl[i]["cnt"]._int, 0);
            }
            else
            {
                AwdParent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void showMissionCnt(Cross.Variant data)
    {
        string cntstr = string.Empty;
        // The count text is formatted the same way in both branches; only the red dot and
        // showhongdian depend on whether ramcnt is positive.
        if (data["ramcnt"]._int > 0)
        {
            cntstr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("scriptenter", "leftcnt"), data["ramcnt"]._str);
            hongdian.SetActive(true);
			showhongdian = false;
        }
        else
        {
            cntstr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("scriptenter", "leftcnt"), data["ramcnt"]._str);
			// A zero count hides the dot again, even after it has been shown.
			showhongdian = true;
			hongdian.SetActive(false);
        }
        CurLeftTimes.text = cntstr;
    }

    public void showMissiontime(Cross.Variant data)
    {
        if (data != null)
        {
            string str = string.Empty;
            if (data["state"]._int == 1)
            {
                // Both branches build the text as missionstate followed by isopen, so state does
                // not change what is shown.
                str = data["missionstate"]._str + data["isopen"]._str;
            }
            else
            {
                str = data["missionstate"]._str + data["isopen"]._str;
            }
            CurState.text = str;
        }
    }

    public void OnClickEnter()
    {
        GUIManager.MarryPanel.marryInfoEventCallBack("entermarrylvl", null);
    }

    void OnDestroy()
    {
		LuaHelper.UnloadObject("diban", false);
		LuaHelper.UnloadObject("marrylvlban", false);
    }
	void _setBgTexture(Texture2D texture)
	{
		if (texture != null)
		{
			// The same loaded texture is applied to every bg1 entry.
			for(int i = 0; i < bg1.Length; i++)
			{
				bg1[i].mainTexture = texture;
			}
		}
	} 
}
