using UnityEngine;
using System;

[System.Serializable]
public class BossInfoPanel : MonoBehaviour 
{
	public UITexture Bg;
	public UILabel bossName;
	public UILabel descLabel;
	public GuiBagItem[] dropItems;

	/// <summary>
	/// The background is loaded on every enable and unloaded on disable. A null texture leaves the
	/// old one in place.
	/// </summary>
	void OnEnable()
	{
		LuaHelper.LoadTexture("gettreasure_gwzj", delegate(Texture2D tex) 
		      {
			if(tex != null)
			{
				Bg.mainTexture = tex;
			}
		});
	}

	void OnDisable()
	{
		LuaHelper.UnloadObject("gettreasure_gwzj");
	}

	public void SetValue(string name, string desc, int[] itemIds = null)
	{
		bossName.text = name;
		descLabel.text = desc;
		if(itemIds != null)
		{
			// Ids beyond the number of slots are dropped, and unused slots are hidden. Without
			// ids the slots are left as they are.
			for(int i = 0; i < dropItems.Length; i ++)
			{
				bool used = i < itemIds.Length;
				dropItems[i].gameObject.SetActive(used);
				if(used)
				{
					dropItems[i].SetValue(itemIds[i]);
				}
			}
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
