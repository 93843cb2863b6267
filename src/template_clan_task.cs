/*
 * Shows one clan task row from a Variant: star rating, a coloured description and one of three
 * status markers. When the row's toggle is on, the row passes its stored task data to the clan
 * task panel.
 */
using Cross;
using UnityEngine;

[XLua.LuaCallCSharp]
public class template_clan_task : MonoBehaviour
{
	public GameObject stars;

	public GameObject stateFin;

	public GameObject stateGet;

	public GameObject stateAcc;

	public UILabel _desc;

	private Variant taskData;

	/// <summary>
	/// InitData turns a marker on only inside its accepted branch.
	/// </summary>
	public bool hasAcc()
	{
		return stateFin.activeSelf || stateGet.activeSelf || stateAcc.activeSelf;
	}

	public void InitData(Variant data)
	{
		if (data != null)
		{
			taskData = data;
			if (data.ContainsKey("playRmisInfo"))
			{
				Variant goal = data["playRmisInfo"]["appgoal"];
				if (goal != null)
				{
					SetStar((int)goal["qual"]);
				}
				string text = (string)data["misinfo"]["str"];
				_desc.text = "[ff2728]" + text;
				stateFin.SetActive(false);
				stateGet.SetActive(false);
				stateAcc.SetActive(false);
				// The checks run in the order commit, complete, accepted. A committed task shows
				// stateFin, a complete but uncommitted one shows stateGet, and any other accepted
				// task shows stateAcc. The first two also turn the text green.
				if (data["accept"]._bool)
				{
					if (data["commit"]._bool)
					{
						stateFin.SetActive(true);
						_desc.text = "[5bff2f]" + text;
					}
					else if ((bool)data["complete"])
					{
						stateGet.SetActive(true);
						_desc.text = "[5bff2f]" + text;
					}
					else
					{
						stateAcc.SetActive(true);
					}
				}
			}
		}
		// This runs even for null data and forwards the previous taskData if the toggle is on.
		UpdateBtn();
	}

	public void UpdateDesc(Variant data)
	{
		if (data == null || !data.ContainsKey("playRmisInfo"))
		{
			return;
		}
		string text = (string)data["misinfo"]["str"];
		_desc.text = "[ff2728]" + text;
		// Uses the same colour rule as InitData but leaves the markers alone.
		if (data["accept"]._bool && (data["commit"]._bool || (bool)data["complete"]))
		{
			_desc.text = "[5bff2f]" + text;
		}
	}

	public void UpdateBtn()
	{
		if (gameObject.GetComponent<UIToggle>().value)
		{
			GUIManager.ClanPanel._clanTask.OnClick(taskData);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	public void OnClickTask()
	{
		if (UIToggle.current.value)
		{
			GUIManager.ClanPanel._clanTask.OnClick(taskData);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void SetStar(int qual)
	{
		UISprite[] sprites = stars.GetComponentsInChildren<UISprite>();
		for (int i = 0; i < 5; i++)
		{
			// Star i is lit when i < qual, so qual 3 lights stars 0 to 2 and leaves 3 and 4 unlit.
			// At least five child sprites are expected.
			sprites[i].spriteName = i <= qual - 1 ? "星星" : "星星-灰化";
		}
	}
}
