/*
 * Shows a tooltip with a title, body text and reward slots. In bag-link mode the icon is swapped
 * for a button whose caption and click handler depend on which of three fixed titles is shown.
 * Each of those handlers opens the forge panel on a matching tab (0, 1 or 2) and hides the
 * tooltips. Awake caches the button's listener and loads the three localized captions that show
 * indexes.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIToolTextTip : MonoBehaviour
{
    public  UILabel  Title;
    public  UILabel  texts;
    public  GameObject		Btn;
	public	UILabel			BtnLabel;
	public	GameObject		Icon;
    public GuiBagItem[] AccumulativeAwards;
    public UILabel[] AccumulativeAwardsnum;
	/// <summary>
	/// Button captions, stored in the same order as forge tabs 0, 1 and 2.
	/// </summary>
	string[] BtnStrs;
	UIEventListener listener;

	public void Awake()
	{
		listener = UIEventListener.Get(Btn);
		if(listener == null)
		{
			Debug.LogError("there is no UIEventListener on "+Btn.name);
			return;
		}
		if(BtnStrs == null || BtnStrs.Length <= 0)
		{
			string tip0 = SystemManager.database.GetLanguagePark("newpanel","tool19");
			string tip1 = SystemManager.database.GetLanguagePark("newpanel","tool20");
			string tip2 = SystemManager.database.GetLanguagePark("newpanel","tool21");
			BtnStrs = new string[] { tip0, tip1, tip2 };
		}
	}
	void OnclickStrengthenTip(GameObject go)
	{
		GUIManager.ForgePanel.ShowPad(true, 0);
		UIToolTipManager.Instance.SetToolTipsHide();
	}

	void OnclickInlayTip(GameObject go)
	{
		GUIManager.ForgePanel.ShowPad(true, 1);
		UIToolTipManager.Instance.SetToolTipsHide();
	}
	void OnclickSoulTip(GameObject go)
	{
		GUIManager.ForgePanel.ShowPad(true, 2);
		UIToolTipManager.Instance.SetToolTipsHide();
	}

	public  void show(string name,string info,List<string> pic,List<string> num,bool isshow,bool isbaglink)
    {
        if (isshow == true)
        {
            this.gameObject.SetActive(true);
            // The object is activated before this check, so an empty name or info, or a null list,
            // leaves it visible with its previous contents.
            if (name == string.Empty || info == string.Empty || pic == null || num == null)
            {
                return;
            }
			if(isbaglink)
			{
				Icon.SetActive(false);
				Btn.SetActive(true);
				// A name matching none of the three titles leaves the button active with its
				// earlier handler and caption.
				if(name == "强化连锁")
				{
					listener = UIEventListener.Get(Btn);
					// Assigning onClick replaces any earlier handler, so showing a different title
					// rebinds the button instead of stacking handlers.
					listener.onClick = OnclickStrengthenTip;
					BtnLabel.text = BtnStrs[0];
				}
				else if(name == "镶嵌连锁")
				{
					listener = UIEventListener.Get(Btn);
					listener.onClick = OnclickInlayTip;
					BtnLabel.text = BtnStrs[1];
				}
				else if(name == "赋属连锁")
				{
					listener = UIEventListener.Get(Btn);
					listener.onClick = OnclickSoulTip;
					BtnLabel.text = BtnStrs[2];
				}
			}
			else
			{
				Btn.SetActive(false);
				Icon.SetActive(true);
			}
            Title.text = string.Empty;
            texts.text = string.Empty;
            texts.text = info;
            Title.text = name;
            // Slots past pic.Count are hidden, and each pic entry must parse as an integer.
            // Example: 5 slots and 2 pics fill slots 0 and 1 with num[0] and num[1] and hide slots
            // 2 to 4.
            for (int i = 0; i < AccumulativeAwards.Length; i++)
            {
                if (i < pic.Count)
                {
                    AccumulativeAwards[i].gameObject.SetActive(true);
                    AccumulativeAwards[i].SetValue(int.Parse(pic[i]));
                    AccumulativeAwardsnum[i].text = num[i];
                }
                else
                {
                    AccumulativeAwards[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
			Btn.SetActive(false);
            this.gameObject.SetActive(false);
        }
    }
}
