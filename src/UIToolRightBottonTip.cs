/*
 * Shows queued item notices one at a time in a corner popup. SetShowData starts the ShowList
 * coroutine on UIToolTipManager while Sisterdata holds entries, and hides the popup when the queue
 * is empty. ShowList takes the head entry and fills the name, icon and button label, and for
 * "msg_betterequip" also the power value and a possible star transfer. It then starts a
 * once-per-tick countdown whose end calls OnClickBtn(true). OnClickBtn applies the entry by _type,
 * and CLoseThis hides the popup, stops the timer, reopens the lastReturnTrue gate and asks
 * SetShowData for the next entry.
 */
using UnityEngine;
using System.Collections;
using System;

public class UIToolRightBottonTip : MonoBehaviour
{
	public UILabel Name;
	public GameObject Evaluate;//评估explain
	public UILabel PowerValue;//战力
	public GuiBagItem GUI_Bagitem;
	public UILabel Timer;
	public UILabel BtnName;
	public GameObject chouseNum;
	public UIInput Num;//数量

    public SisterNoticeData _SisterNoticeData;

	private int curMaxNum;
	private int curNum;
	private string _type;
	private int _endtime;
	private int _starttime;
	/// <summary>
	/// Handle returned by doLoop in SetTimeer; it is passed to clearTimer when the notice closes or
	/// its countdown ends.
	/// </summary>
	private object _timerHandle;
	/// <summary>
	/// Seconds left on the current notice; ShowList resets it to 7 for each entry.
	/// </summary>
	private int atime = 7;
	

	public System.Collections.Generic.List<SisterNoticeData> Sisterdata = new System.Collections.Generic.List<SisterNoticeData>();

	/// <summary>
	/// Gate for ShowList: taking an entry clears it, so the loop shows one notice per run, and
	/// closing or clicking sets it again.
	/// </summary>
	private bool lastReturnTrue = true;
	public void SetShowData()
	{
		if(Sisterdata.Count > 0)
		{
            UIToolTipManager.Instance.StartCoroutine(this.ShowList());
		}
		else
		{
			this.gameObject.SetActive(false);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
		// Runs on every call, so the label text is set even when the popup is about to be hidden.
		Evaluate.transform.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
	}
	
	public void UpdateShowData(EquipInfo info)
	{
		// Only an update for the item on show changes the counter, and it resets both the limit
		// and the current count to the new cnt.
		if(_SisterNoticeData.data.data.id == info.id)
		{
			curMaxNum = (int)info.cnt;
			curNum = (int)info.cnt;
			Num.value = curNum.ToString();
		}
	}

	private System.Collections.IEnumerator ShowList()
	{
		// Waits one frame before reading the queue.
		yield return null;
		while(lastReturnTrue)
		{
			lastReturnTrue = false;

			// The entry is removed from the queue before the null check, so a null entry is
			// dropped without being shown, and the gate opens again for the next one.
			var _data = Sisterdata[0];
			_SisterNoticeData = _data;
			Sisterdata.RemoveAt(0);
			if(_data != null)
			{
				Evaluate.SetActive(false);

				string _name = SystemManager.database.GetLanguagePark("itemname", _data.data.data.tpid.ToString());
				cfg_var_base _itembase = CfgDatabase.svrItemConfig.get_item_conf (_data.data.data.tpid);
				_setItemName(UIUtility.GetItemColorbyQual(_itembase.GetInt("qual")) + _name);
				_type = _data.type;

				if(_data.desc == "msg_betterequip")
				{
					Evaluate.SetActive(true);
					PowerValue.text = UIUtility.GetCombpt(_data.data.data).ToString ();
                    // May set isStarTrans, which the branch below reads and clears so it does not
                    // carry over to the next notice.
                    TryStarTrans(_data.data.data, _itembase.GetInt("pos"));
                }
		
				if(_data.type == "batchuse")
				{
					curMaxNum = (int)_data.data.data.cnt;
					curNum = (int)_data.data.data.cnt;
					Num.value = curNum.ToString();
				}

				this._setguibagitem((int)_data.data.data.tpid);

                if (isStarTrans)
                {
                    this._setBntlabel("btn_trans");
                    // The transfer is stored, not run; OnClickBtn calls it only on a real click.
                    doTrans = () =>
                    {
                        doStarTrans();
                    };
                    isStarTrans = false;
                }
                else
                {
                    this._setBntlabel(_data.label);
                    doTrans = null;
                }
                _setdesc(_data.desc);

                // Countdown: the label starts at "7s" and each leftTime tick takes one off, so
                // "0s" shows after 7 ticks and the eighth tick stops the timer and auto-clicks.
                atime = 7;
				Timer.text = atime.ToString()+"s";
				SetTimeer(this.leftTime);
				this.gameObject.SetActive(true);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
			else
			{
				lastReturnTrue = true;
				SetShowData();
				yield break;
			}
        }
	}

    private void _setBntlabel(string txt)
    {
        if (BtnName != null)
        {
            BtnName.text = SystemManager.database.GetLanguagePark("beginner_guide_sister", txt);
        }
    }
    private void _setdesc(string txt)
    {
       
    }
	private void _setguibagitem(int id)
	{
		if(GUI_Bagitem != null)
		{
			GUI_Bagitem.SetValue(id);
		}
	}
	private void _setItemName(string txt)
	{
		if (Name != null)
		{
			Name.text = txt;
		}
	}

    private bool isStarTrans = false;
    private Action doTrans;
    /// <summary>
    /// Scans equipped and bag items with the same pos for the highest flvl strictly above
    /// info.flvl, and ties keep the first found. Example: info.flvl 2, an equipped item at 3 and a
    /// bag item at 5 gives the bag item, and transId1 becomes its id.
    /// </summary>
    void TryStarTrans(EquipInfo info, int pos)
    {
        uint item = 0;
        uint flvl = 0;
        foreach (var data in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            if(data.Value.GetBaseItemTempValueInt("pos") == pos && data.Value.info.flvl > flvl && data.Value.info.flvl > info.flvl)
            {

                flvl = data.Value.info.flvl;
                item = data.Value.info.id;
            }
        }

        foreach (var data in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            if (data.Value.GetBaseItemTempValueInt("pos") == pos && data.Value.info.flvl > flvl && data.Value.info.flvl > info.flvl)
            {

                flvl = data.Value.info.flvl;
                item = data.Value.info.id;
            }
        }

        if(item != 0)
        {
            transId1 = item;
            transId2 = info.id;
            isStarTrans = true;
        }
    }

    uint transId1;
    uint transId2;
    void doStarTrans()
    {
        GUIManager.ForgePanel.eqp_shift(transId1, transId2, 0);
    }
    /// <summary>
    /// Plus stops at curMaxNum and minus at 0, and both rewrite the input so typed text is
    /// replaced.
    /// </summary>
    public void OnClickPlus()
    {
        if (curNum < curMaxNum)
        {
            curNum++;
        }
        Num.value = curNum.ToString();
    }

    public void OnClickMinus()
    {
        if(curNum > 0)
        {
            curNum--;
        }
        Num.value = curNum.ToString();
    }

	public void OnClickBtn(bool autoClick = false)
	{
        // The timer's auto-click passes true, so a pending transfer only runs when the player
        // presses the button.
        if(!autoClick)
        {
            if (doTrans != null)
            {
                doTrans();
                PlayerManager.bagPacks.forceAdd = false;
            }
        }
		
		if(_type == "batchuse")
		{
			// Typed amounts above curMaxNum are clamped; text that is not a number, or none,
			// keeps the count the notice and its buttons set.
			int typed;
			if(!int.TryParse(Num.value, out typed))
			{
				typed = curNum;
			}
			if(typed <= curMaxNum)
			{
				curNum = typed;
			}
			else
			{
				curNum = curMaxNum;
			}
			PlayerManager.bagPacks.SetBatchData(_SisterNoticeData.data,curNum);
		}
		else if(_type == "item")
		{
			PlayerManager.bagPacks.user_Item(_SisterNoticeData.data);
		}

		CLoseThis();
		lastReturnTrue = true;
		
        SetShowData();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

	public void CLoseThis()
	{
		this.gameObject.SetActive(false);
        APP.Instance.timer.clearTimer(_timerHandle);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		lastReturnTrue = true;

        SetShowData();
    }

	private void leftTime()
	{
		if(atime > 0)
		{
			atime--;
			Timer.text = string.Concat(atime.ToString(), "s");
		}
		else
		{
            APP.Instance.timer.clearTimer(_timerHandle);
			OnClickBtn(true);
		}
	}
	
	private void SetTimeer(Action fun)
	{
        // Schedules fun on a repeating loop with 1000 as its interval.
        _timerHandle = APP.Instance.timer.doLoop(1000, fun, true);
    }

    public void Update()
    {
    }
}
