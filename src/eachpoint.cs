/*
 * Sets up one board tile from a Cross.Variant record and handles clicks on its icon. SetConfData
 * stores the record and hides the start, end and both extra markers. It then picks one display: an
 * item reward through _bagitem when "awd" has "tpid", otherwise an icon chosen by mapping "img"
 * through fkz, otherwise the default sprite. Awake registers SetCurTip on the icon, so a click
 * shows the stored "tips" text. ClearTile returns the icon to the default sprite and atlas.
 */
using UnityEngine;
using System.Collections.Generic;

public class eachpoint : MonoBehaviour
{
   
    public int idx;
    public float posx;
    public float posy;
    public UISprite icon;
    /// <summary>
    /// Two extra markers chosen by setIcon2. SetConfData hides both elements first, so the array
    /// needs at least two entries.
    /// </summary>
    public GameObject[] icon2;
    /// <summary>
    /// Used only by the "state" case. SetConfData never switches back to defaultAtlas; only
    /// ClearTile does.
    /// </summary>
    public UIAtlas headiconAtlas;
    public UIAtlas defaultAtlas;
	public GuiBagItem _bagitem;
    /// <summary>
    /// Last record passed to SetConfData. It stays null until then, which SetCurTip checks before
    /// reading "tips".
    /// </summary>
    Cross.Variant _confData;

    public GameObject StartObj;
    public GameObject EndObj;

    //格子图标与按钮
    private static Dictionary<string, int> fkz = new Dictionary<string, int>
    {
        {"randomimg",0},
        {"stepturn",1},
        {"state",2},
        {"addCntImg",3},
        {"startImg",4},
        {"endImg",5},
        {"up_green",6},
        {"up_red",7},
        {"down_green",8},
        {"down_red",9},
        {"left_green",10},
        {"left_red",11},
        {"right_green",12},
        {"right_red",13},
    };

    /// <summary>
    /// 清除格子信息
    /// </summary>
    public void ClearTile()
    {
        this._bagitem.gameObject.SetActive(false);
        this.setIcon("点");
        icon.atlas = defaultAtlas;
    }

    /// <summary>
    /// 初始化一些东西
    /// </summary>
    public void Awake()
    {
        //为每一个图标添加消息
        UIEventListener.Get(this.icon.gameObject).onClick = SetCurTip;
    }
    //设置点击提示
    public void SetCurTip(GameObject go)
    {
        // A tip appears only when a record is set, it has a "tips" key and that value reads as a
        // non-empty string.
        if(_confData != null && _confData.ContainsKey("tips") && !string.IsNullOrEmpty((string)this._confData["tips"]))
        {
            UIToolTipManager.Instance.ShowRichTip(true, _confData["tips"]._str);
        }
    }

    public void SetConfData(Cross.Variant data)
    {
        _confData = data;
        //隐藏副本图片
        icon2[0].SetActive(false);
        icon2[1].SetActive(false);
        StartObj.SetActive(false);
        EndObj.SetActive(false);

        // "awd" takes precedence over "img": a record with both shows only the reward. If "awd"
        // lacks "tpid", nothing more is set, not even the default sprite.
        if (_confData.ContainsKey("awd"))
        {
            if (_confData["awd"].ContainsKey("tpid"))
            {
                this._bagitem.gameObject.SetActive(true);
                this._bagitem.SetValue(_confData["awd"]["tpid"]._int);
                this._bagitem.SetItemNum(_confData["awd"]["cnt"]._int, 0);
				this._bagitem.SetLock(false, true);
                this._bagitem.ShowIcon(false);
            }
        }
        else if (_confData.ContainsKey("img"))
        {
            string imgname = _confData["img"]._str;
            // A null or unmapped img name leaves the icon exactly as it was.
            if (imgname != null && fkz.ContainsKey(imgname))
            {
                switch (fkz[imgname])
                {
                    case 0: //randon
                        this.setIcon("randomimg");
                        break;
                    case 1: //转
                        this.setIcon("箭头");
                        break; 
                    case 2: //状态
                        // Without a "state" key, both the atlas and the sprite stay unchanged.
                        if (_confData.ContainsKey("state"))
                        {
                            icon.atlas = headiconAtlas;
                            this.setIcon(_confData["state"]._str);
                        }
                        break;
                    case 3: //+1
                        this.setIcon("+1");
                        break;
                    case 4: //start
                        // Start and end tiles show their own objects and leave the icon sprite
                        // untouched.
                        StartObj.SetActive(true);
                        break;
                    case 5: //end
                        EndObj.SetActive(true);
                        break; 
                    // The green and red case of each direction run the same steps. Each sets the
                    // same arrow sprite and a rotation: none for up, a fixed quaternion for down,
                    // 90 degrees about z for left, 270 for right. Each then shows an optional step
                    // marker from "cnt".
                    case 6://up green
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.identity;
                        // "cnt" only decides which icon2 marker appears; a record without it shows
                        // the arrow alone.
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 7://up red
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.identity;
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 8://down green
                        this.setIcon("箭头2");
                        icon.transform.localRotation = new Quaternion(0f, 0f, 180f, 0);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 9://down red
                        this.setIcon("箭头2");
                        icon.transform.localRotation = new Quaternion(0f, 0f, 180f, 0);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 10://left green
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 11://left red
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 12://right green
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                    case 13://right red
                        this.setIcon("箭头2");
                        icon.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
                        if (_confData.ContainsKey("cnt"))
                        {
                            this.setIcon2(_confData["cnt"]._str);
                        }
                        break;
                }
            }
        }
        else
        {
            // A record with neither "awd" nor "img" falls back to the default sprite, the same one
            // ClearTile uses.
            this.setIcon("点");
        }
    }

    /// <summary>
    /// Sets the sprite name, then lets MakePixelPerfect resize the widget to fit that sprite. Does
    /// nothing while icon is unassigned.
    /// </summary>
    private void setIcon(string str)
    {
        if (this.icon != null)
        {
            this.icon.spriteName = str;
            this.icon.MakePixelPerfect();
        }
    }

    private void setIcon2(string str)
    {
        if (icon2 != null)
        { 
            // Only the exact text "1步" selects icon2[0]. Any other cnt value, including an empty
            // string, selects icon2[1].
            int index = str == "1步" ? 0 : 1;
            icon2[index].gameObject.SetActive(true);
        }
    }
}
