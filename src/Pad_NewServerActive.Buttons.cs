/// <summary>
/// The buttons that Awake wires up (Pad_NewServerActive.TitlesAndSevenDays.cs), under the names it gives them: each
/// goes to the handler of its content that the other pieces of the screen hold.
/// </summary>
public partial class Pad_NewServerActive
{
	/// <summary>
	/// The screen's background texture.
	/// </summary>
	public UIWidget UI;

	/// <summary>
	/// A get button of the day's content rows (1 for the first row).
	/// </summary>
	private void ContentGetBtnMethod(int pos)
	{
		NSContentClick(pos - 1);
	}

	/// <summary>
	/// A go button of the day's content rows (1 for the first row): the row's link, which the
	/// screen closes for.
	/// </summary>
	private void BtnGo(int pos)
	{
		for (int i = 0; i < CurrentTitleStatus.Count; i++)
		{
			if (CurrentDay == CurrentTitleStatus[i].day - 1 && CurrentDayType == CurrentTitleStatus[i].daytype)
			{
				NewServerActiveData[] data = SystemManager.database.getNewServerActiveDatasbyType(CurrentTitleStatus[i].actdataid);
				if (data != null && pos - 1 < data.Length && !string.IsNullOrEmpty(data[pos - 1].urlstr))
				{
					UrlTrigger.Linkfun(data[pos - 1].urlstr);
					ShowPad(false);
				}
				return;
			}
		}
	}

	/// <summary>
	/// The login gifts' boxes (1 to 3).
	/// </summary>
	private void OpenCrossMonth()
	{
		Content1Click(1);
	}

	private void OpenActiveAll()
	{
		Content1Click(2);
	}

	private void CarnivalShopping()
	{
		Content1Click(3);
	}

	/// <summary>
	/// The way to level up (the upgrade path panel).
	/// </summary>
	private void UpradeMethod()
	{
		QuickUpgrade(true);
	}

	/// <summary>
	/// The weekly rebate of that card (its tp in the weekly rebate table).
	/// </summary>
	private void ChargeBackContent2_GetBtnMethod(int tp)
	{
		if (Content2Msg == null)
		{
			return;
		}
		for (int i = 0; i < Content2Msg.Count; i++)
		{
			if (Content2Msg[i].tp == tp)
			{
				Content2GetBtnClick(i);
				return;
			}
		}
	}

	/// <summary>
	/// The daily charge's leftover award.
	/// </summary>
	private void ChargeShengYuSure()
	{
		Content3GetClick();
	}

	/// <summary>
	/// A level's return of the level investment.
	/// </summary>
	private void ChargeBackContent4_ItemGetBtnMethod(int lvl)
	{
		int index = LevelList.IndexOf((uint)lvl);
		if (index >= 0)
		{
			Content4GetClick(index);
		}
	}

	/// <summary>
	/// One of the investment's picks in its window (0 for the first).
	/// </summary>
	private void ZeroBuyJump(int index)
	{
		GiveBtnClcikIndex(index);
	}

	/// <summary>
	/// A cumulative charge award (1 for the first).
	/// </summary>
	private void ChargeBackContent5_ItemGetBtnMethod(int pos)
	{
		Content5GetClick(pos - 1);
	}

	/// <summary>
	/// A day's award of the week investment (1 for the first day).
	/// </summary>
	private void ChargeBackContent6_ItemGetBtnMethod(int day)
	{
		Content6GetClick(day - 1);
	}

	/// <summary>
	/// Asks for the week investment's state (the weekly gift), as its tab does when opened.
	/// </summary>
	public void getWeekGiftRequest()
	{
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 3);
	}
}
