/*
 * Fills one chat-row prefab from an s2c_chat_msg and plays the voice clips it carries. SetDate
 * passes the message to isselfORSys, which activates one of the self, other or sys sub-objects and
 * calls that side's _set helpers. Text containing "yy=" is treated as a voice message: its path is
 * kept in yyselfpath or yyotherpath, and other-side clips are also queued in autoList and played
 * one after another. Every playback shares the isPlaying flag and the YunVaSDK_YuYin singleton,
 * and stops game music while a clip plays, then restores it from the music setting in the
 * completion callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NetSocket;
using NetSocket.Request;
using Cross;

public class channel_styles
{
    public string name;
    public string color;
    public uint tp;
}

public class ShowChatPrebab : MonoBehaviour
{


    public UILabel selfname;
    public GameObject selfvip;
    public UISprite selfcampsprite;
    public RichText selftalktable;
    public UISprite selfheadsprite;
    public UISprite selftalktype;
    public UILabel selftaikto;
    public UILabel s2oname;
    public UISprite selTalkbg;
    public UILabel selTalklable;
    public GameObject selTxt;
    public GameObject selYy;
    public UILabel selfYYTime;
    public UISprite selfTTbg;
    public UISpriteAnimation selfuiani;
    /// <summary>
    /// Voice path of the own-side bubble. _settalk resets it to empty for each message, so
    /// OnClickSelfYY does nothing on text rows.
    /// </summary>
    string yyselfpath;

    public UILabel othername;
    public GameObject othervip;
    public UISprite othercampsprite;
    public RichText othertalktable;
    public UISprite othertalktype;
    public UISprite otherheadsprite;
    public UISprite otherTalkbg;
    public UILabel otherTalklable;
    public GameObject otherTxt;
    public GameObject otherYy;
    public UILabel otherYYTime;
    public UISprite otherTTbg;
    public UISpriteAnimation otheruiani;
    /// <summary>
    /// Voice path of the other-side bubble, reset by _setothertalktable on each message.
    /// </summary>
    string yyotherpath;

    public RichText Systalktable;

    public GameObject self;
    public GameObject other;
    public GameObject sys;

    string playername;
    uint cid;
    private uint playcamp;
    /// <summary>
    /// Shared by own clips, clicked other clips and the auto queue; AutoPlayOther will not start a
    /// clip while it is true.
    /// </summary>
    private bool isPlaying = false;
    /// <summary>
    /// FIFO of other-side voice paths, created lazily in AddAutoPlayOther; its head is the clip
    /// that is playing or next to play.
    /// </summary>
    List<string> autoList;

    /// <summary>
    /// Prefix for the "to" label. _settalktype resets it to empty before _setTO runs in the whisper
    /// branch.
    /// </summary>
    string Tocolor;

    //this function For Other Player Set Top
    public void ChangeSiblingToFirst()
    {
        transform.SetAsFirstSibling();
    }

    /// <summary>
    /// Calls the SDK stop only when this row marked a clip as playing, but always rewinds and
    /// pauses both animations, so it can be called on any row.
    /// </summary>
    public void StopSound()
    {
        if (isPlaying)
        {
            YunVaSDK_YuYin.Instance.RecordStopPlayRequest();
        }
        isPlaying = false;
        otheruiani.ResetToBeginning();
        otheruiani.Pause();

        selfuiani.ResetToBeginning();
        selfuiani.Pause();

    }


    /// <summary>
    /// Does nothing when the row holds text, because yyotherpath is then empty.
    /// </summary>
    public void onClickOtherYY()
    {
        if (!ExtensionMethods.IsNullOrEmpty(yyotherpath))
        {
            bool needPlay;
            // needPlay is the value BlMusicStop returns to after playback: music setting on gives
            // false so music resumes, off gives true so it stays stopped. Music is forced stopped
            // while the clip plays.
            if (GameDataManager.systemData._systemData["music"]._bool == true)
            {
                needPlay = false;
            }
            else
            {
                needPlay = true;
            }
            GameManager.audioManager.BlMusicStop = true;
            GUIManager.chattingroomPanel.StopPlaySound();
            isPlaying = true;
            otheruiani.Play();
            // Other-side clips pass their path as the second argument, while OnClickSelfYY passes
            // its path as the first; the callback undoes the music and animation changes.
            YunVaSDK_YuYin.Instance.RecordStartPlayRequest(null, yyotherpath, () =>
            {
                GameManager.audioManager.BlMusicStop = needPlay;
                isPlaying = false;
                otheruiani.ResetToBeginning();
                otheruiani.Pause();

            });
        }
    }

    /// <summary>
    /// Empty paths are not queued, but AutoPlayOther still runs and starts the queue head if
    /// nothing is playing.
    /// </summary>
    public void AddAutoPlayOther(string words)
    {
        if (autoList == null)
        {
            autoList = new List<string>();
        }
        if (!ExtensionMethods.IsNullOrEmpty(words))
        {
            autoList.Add(words);
        }
        AutoPlayOther();
    }

    void AutoPlayOther()
    {
        // Starts only the head entry. While isPlaying is true, including during a clip started by
        // a click, new entries wait in the list.
        if (autoList.Count > 0 && !isPlaying)
        {
            bool needPlay;
            if (GameDataManager.systemData._systemData["music"]._bool == true)
            {
                needPlay = false;
            }
            else
            {
                needPlay = true;
            }
            GameManager.audioManager.BlMusicStop = true;
            GUIManager.chattingroomPanel.StopPlaySound();
            isPlaying = true;
            otheruiani.Play();
            YunVaSDK_YuYin.Instance.RecordStartPlayRequest(null, autoList[0], () =>
            {
                GameManager.audioManager.BlMusicStop = needPlay;
                isPlaying = false;
                otheruiani.ResetToBeginning();
                otheruiani.Pause();
                // The finished clip is removed only here, so autoList[0] stays the playing path
                // until it ends; the recursive call then plays the next one, so three queued paths
                // play in order.
                autoList.RemoveAt(0);
                if (autoList.Count > 0)
                {
                    AutoPlayOther();
                }
            });
        }
    }

    public void OnClickSelfYY()
    {
        if (!ExtensionMethods.IsNullOrEmpty(yyselfpath))
        {
            bool needPlay;
            if (GameDataManager.systemData._systemData["music"]._bool == true)
            {
                needPlay = false;
            }
            else
            {
                needPlay = true;
            }
            GameManager.audioManager.BlMusicStop = true;
            GUIManager.chattingroomPanel.StopPlaySound();
            isPlaying = true;
            selfuiani.Play();
            // Own clips go in the first argument of RecordStartPlayRequest.
            YunVaSDK_YuYin.Instance.RecordStartPlayRequest(yyselfpath, null, () =>
            {
                GameManager.audioManager.BlMusicStop = needPlay;
                isPlaying = false;
                selfuiani.ResetToBeginning();
                selfuiani.Pause();
            }); 
        }
    }

    /// <summary>
    /// Fills the views for one message, then pauses both voice animations.
    /// </summary>
    public void SetDate(s2c_chat_msg data)
    {
        isselfORSys(data);
        otheruiani.Pause();
        selfuiani.Pause();
    }

    void isselfORSys( s2c_chat_msg msg )
    {

        cid = msg.cid;
        playername = msg.nm;
        // selfflag 1 marks the local player's own message.
        if ( msg.selfflag == 1 ) 
		{
            // Own non-system messages use the self view, show the localized "me" name and hide the
            // recipient label.
            if (msg.tp != (uint)E_SPEAK_CHANNEL_TYPE.C_SYSTEM)
            {
                self.SetActive(true);
                other.SetActive(false);
                sys.SetActive(false);
                if (msg.tp == (uint)E_SPEAK_CHANNEL_TYPE.C_WORLD)
                {
                    this._settalk(msg.msg);
                }
                else 
                {
                    this._settalk(msg.msg);
                }
                this._setvip(msg.vip);
                this._settalktype(msg.tp);
                this._setcamp(msg.camp);
                this._setname(SystemManager.database.GetLanguagePark("chat","text_me"));
                this._setHead(msg);
                s2oname.gameObject.SetActive(false);
            }
            else if (msg.cid != 0)
            {
                self.SetActive(true);
                other.SetActive(false);
                sys.SetActive(false);
                this._settalk(msg.msg);
                this._setvip(msg.vip);
                this._settalktype(msg.tp);
                this._setcamp(msg.camp);
                this._setHead(msg);
                if (!string.IsNullOrEmpty(msg.wispername))
                {
                    string result = string.Empty;
                    this._setname(result + msg.wispername);
                }
            
                this._setTO(Tocolor + SystemManager.database.GetLanguagePark("chat", "text_to"));//发给谁
                this._setname(SystemManager.database.GetLanguagePark("chat", "text_me")); //自己
                this._setTOother(msg.wispername);//发给谁的名字
                s2oname.gameObject.SetActive(true);
                selftaikto.gameObject.SetActive(true);

		    }
		}
        else 
        {
            string result = string.Empty;
            cid = msg.cid;
            // errStr 1 shows the text as a plain system line and returns before any name, head or
            // camp is set.
            if ( msg.errStr == 1 ) 
            {
                self.SetActive(false);
                other.SetActive(false);
                sys.SetActive(true);
                this._setSystalktype(msg.tp);
                this._setSystalktable(msg.msg) ;
                return;
            }
            else if (msg.tp == (uint)E_SPEAK_CHANNEL_TYPE.C_PERSONAL_MSG)
            {
                self.SetActive(false);
                other.SetActive(false);
                sys.SetActive(true);
                this._setSystalktype(msg.tp);
                var dict = UIUtility.CacheSpecChatData(msg);
                if (dict != null && (dict.ContainsKey("msg")))
                {
                    this._setSystalktable((string)dict["msg"]);
                }
                else
                {
                    var txt = UIUtility.CacheSpecChatText(msg);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        this._setSystalktable(txt);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (msg.tp == (uint)E_SPEAK_CHANNEL_TYPE.C_SYSTEM)
            {
                self.SetActive(false);
                other.SetActive(true);
                sys.SetActive(false);
                this._setothername(result + msg.nm);
                this._setotherHead(msg);
                this._setothercampname(msg.camp);
                this._setothervip(msg.vip);
                this._setothertalktype(msg.tp);
                this._setothertalktable(msg.msg);
            }
            else
            {
                self.SetActive(false);
                other.SetActive(true);
                sys.SetActive(false);
                this._setothername(result + msg.nm);
                this._setotherHead(msg);
                this._setothercampname(msg.camp);
                this._setothervip(msg.vip);
                this._setothertalktype(msg.tp);
                // World-channel text from others is wrapped in NGUI colour markup, [75400d]…[-],
                // so it renders in that colour.
                if (msg.tp == (uint)E_SPEAK_CHANNEL_TYPE.C_WORLD)
                {
                    this._setothertalktable("[75400d]"+msg.msg+"[-]");
                }
                else
                {
                    this._setothertalktable(msg.msg);
                }

            }
        }  
    }



    void _setHead(s2c_chat_msg msg)
    {
        // Builds the sprite name from sex and carr; sex 1 and carr 3 give "head_1_3".
        selfheadsprite.spriteName = "head_" + msg.sex.ToString() + "_" + msg.carr.ToString(); //这个是图片名称不是Icon 的名字
    }


    //姓名
    void _setname(string txt)
    {
        if (name != null)
        {
            this.selfname.text = txt;
        }
    }
    //国家阵营 
    void _setcamp(uint camp) 
	{
        if (selfcampsprite != null)
        {
            // Only camp 1 and 2 map to sprites; any other value leaves the previous sprite in
            // place.
            if (camp == 1)
            {
                selfcampsprite.spriteName="正";
            }
            else if (camp == 2) 
            {
                selfcampsprite.spriteName = "邪"; //国家阵营背景图片和ICON 姓名放在一起是可以的 不需要分出来动态加载
            }
        }
    }


    //VIP图标
    void _setvip(uint flag)
    {
        if (selfvip != null)
        {
            // The name moves to x 55 when the VIP icon shows and to x 85 when it is hidden, so the
            // name and icon do not overlap.
            if (flag > 0)
            {
                selfname.transform.localPosition = new Vector3(55,38,0);
                selfvip.SetActive(true);
            }
            else
            {
                selfname.transform.localPosition = new Vector3(85, 38, 0);
                selfvip.SetActive(false);
            }
        }
    }

    void _settalktype(uint tp)
    {
        if (selftalktype != null)
        {
            // A null sprite name from GetnamebyType keeps the previous sprite.
            string temp = UIUtility.GetnamebyType((int)tp);
            Tocolor = string.Empty;
            if (temp != null)
            {
                selftalktype.spriteName = temp;
            }
        }
    }


    void _settalk(string txt)
    {
        yyselfpath = string.Empty;
        // Voice payloads are split on "yy=": part 1 is the length value and part 2 the clip path.
        // Splits with fewer than three parts leave both text and voice objects as they were.
        if (txt.Contains("yy="))//如果发的是语音信息 就不走富文本了
        {
            string[] texts = txt.split("yy=");
            if (texts.Length>2)
            {
                selTxt.gameObject.SetActive(false);
                selYy.gameObject.SetActive(true);
                // Indexes 2, so voice text must split into at least three parts; the Length>2
                // check ensures that.
                yyselfpath = texts[2];
                // Integer division truncates: 5300 gives 5, the label shows 5" and the bubble
                // width becomes 100 + 5*2 = 110.
                int size=ExtensionMethods.ToInt(texts[1])/1000;
                selfYYTime.text = size+"\"";
                selfTTbg.width = 100+size*2;
            }
        }
        else
        {
            selTxt.gameObject.SetActive(true);
            selYy.gameObject.SetActive(false);
            // ResizeCollider runs after SetText so the collider is sized for the new text.
            if (selftalktable != null)//普通的文本过滤
            {
                selftalktable.SetText(txt);
                this.ReSizeselftalktable();
            }
        }
    }

    void ReSizeselftalktable()
    {
        selftalktable.ResizeCollider();
    }

    void _setTO(string txt)
    {
        if (selftaikto != null)
        {
            selftaikto.text = txt;
        }
    }
    void _setTOother(string txt)
    {
        if (s2oname != null)
        {
            s2oname.text = txt;
        }
    }

    void _setotherHead(s2c_chat_msg msg)
    {
        otherheadsprite.spriteName = "head_"+ msg.sex.ToString() + "_" + msg.carr.ToString(); //这个是图片名称不是Icon 的名字
    }
    
    
    //姓名
    void _setothername(string txt)
    {
        if (othername != null)
        {
            this.othername.text = txt;
        }
    }
    //国家阵营 
    void _setothercampname(uint camp)
    {
        if (othercampsprite != null)
        {
            if (camp == 1)
            {
                othercampsprite.spriteName = "正";
            }
            else if (camp == 2)
            {
                othercampsprite.spriteName = "邪"; //国家阵营背景图片和ICON 姓名放在一起是可以的 不需要分出来动态加载
            }
        }
    }
    
    
    //VIP图标
    void _setothervip(uint flag)
    {
        if (othervip != null)
        {
            if (flag > 0)
            {
                // Same idea as _setvip on the mirrored side: x -31 with the icon, -65 without.
                othername.transform.localPosition = new Vector3(-31f, 37.7f, 0);
                othervip.SetActive(true);
            }
            else
            {
                othername.transform.localPosition = new Vector3(-65f, 37.7f, 0);
                othervip.SetActive(false);
            }
        }
    }
    
    void _setothertalktype(uint tp)
    {
        if (othertalktype != null)
        {
            string temp = UIUtility.GetnamebyType((int)tp);
            if (temp != null)
            {
                othertalktype.spriteName = temp;
            }
        }
    }

    void _setothertalktable(string txt)
    {
        yyotherpath = string.Empty;
        if (txt.Contains("yy="))
        {
            string[] texts = txt.split("yy=");
            if (texts.Length > 2)
            {
                otherTxt.gameObject.SetActive(false);
                otherYy.gameObject.SetActive(true);
                yyotherpath = texts[2];
                 int  size=ExtensionMethods.ToInt(texts[1])/1000;
                otherYYTime.text=size+"\"";
                otherTTbg.width = 100+size*2;
                // Each other-side voice message is queued for automatic playback as soon as it is
                // displayed.
                AddAutoPlayOther(yyotherpath);
            }
        }
        else
        {
            otherTxt.gameObject.SetActive(true);
            otherYy.gameObject.SetActive(false);
            if (othertalktable != null)
            {
                othertalktable.SetText(txt);
                this.ReSizeothertalktable();
            }
        }
    }

    void ReSizeothertalktable()
    {
        othertalktable.ResizeCollider();
    }
    public void OnClickHead()
    {

        // Uses playername and cid stored by isselfORSys, so SetDate must run first; name "A" with
        // cid 42 gives "openui_checkTip_A_42".
        string url = "openui_checkTip_" + playername + "_" + cid;
        UrlTrigger.Linkfun(url);
    }

    void _setSystalktype(uint tp)
    {

    }

    void _setSystalktable(string txt)
    {

        // Null or empty text is ignored, leaving the previous system text on screen.
        if (Systalktable != null && !string.IsNullOrEmpty(txt))
        {
            Systalktable.SetText(txt);
            this.ReSizeSystalktable();
        }
    }

    void ReSizeSystalktable()
    {
        Systalktable.ResizeCollider();
    }

    //删除自己的内容
    public void DestorySelfObj()
    {
        // Destroys the whole row GameObject, not only this component.
        GameObject.Destroy(this.gameObject) ;
    }
}
