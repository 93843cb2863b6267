/*
 * Controls one board tile. ClearItem assigns the index, sets the sprite by parity and the number
 * text, and removes the tracked item; SetItem adds a scaled item; SetMarked toggles the
 * highlights.
 */
using Cross;
using System;
using UnityEngine;
using XLua;

public class TaijiItemCtr : MonoBehaviour
{
	public int index;

	public UISprite plateSprite;

	public GameObject Mark;

	public GameObject Light;

	public bool IsNeedItem;

	public UILabel Number;

	private GuiBagItem CurrentItem;

	public void SetItem(int itemID, int itemCnt)
	{
		CurrentItem = GuiBagItemTools.instance.CreateGuiBagItem(base.transform);
		if (CurrentItem != null)
		{
			CurrentItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			CurrentItem.SetValue(itemID);
			CurrentItem.SetItemNum(itemCnt);
		}
		// Index 49 also fills the panel's EndItem.
		if (index == 49)
		{
			GUIManager.taijiPan.SetEndItem(itemID, itemCnt);
		}
	}

	public void ClearItem(int idx)
	{
		index = idx;
		if (plateSprite == null)
		{
			plateSprite = base.gameObject.GetComponent<UISprite>();
		}
		if (plateSprite != null)
		{
			// Even and odd indices use different sprites. Index 0 also replaces its number with
			// fixed text.
			plateSprite.spriteName = ((index % 2 == 0) ? "\u5706\u5e951" : "\u5706\u5e952");
		}
		if (Number != null)
		{
			Number.text = index.ToString();
			if (index == 0)
			{
				Number.text = "\u8d77\u70b9";
			}
		}
		// Only the item stored by the latest SetItem is destroyed.
		if (CurrentItem != null)
		{
			UnityEngine.Object.Destroy(CurrentItem.gameObject);
			CurrentItem = null;
		}
	}

	public void SetMarked(bool mark)
	{
		if (Mark != null)
		{
			Mark.SetActive(mark);
		}
		if (Light != null)
		{
			Light.SetActive(mark);
		}
	}
}
