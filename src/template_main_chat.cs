/*
 * Renders one chat line into a rich-text label: a channel sprite, an optional VIP badge, and the
 * text after a run of spaces. System messages without spec data, and any message carrying spec
 * data, show the system sprite and hide the badge. Other messages get their channel sprite, a
 * sender part and the message body.
 */
using System;
using UnityEngine;
using NetSocket;
using Cross;
using NetSocket.Request;
using XLua;

public class template_main_chat : MonoBehaviour {

    /// <summary>
    /// The longer prefix is used when the VIP badge is visible, the shorter one otherwise.
    /// </summary>
    private const string vipspace = "              ";
    private const string normalspace = "          ";

    public UISprite _type;
    public UISprite _vip;
    public RichText _text;

    private s2c_chat_msg cacheMsg;

    public template_main_chat() {
    }

    public void ChangeSiblingToFirst() {
        transform.SetAsFirstSibling();
    }

    public void UpdateMsg(s2c_chat_msg msg) {
        if (cacheMsg == msg) return;

        if (msg.tp == (uint)MSG_CHAT_TYPE.CHAT_TYPE_SYSTEM && msg.spec == null) {
            _type.spriteName = "系统";
            _type.MakePixelPerfect();
            _text.SetText(normalspace + msg.msg);
            _vip.gameObject.SetActive(false);
            return;
        }

        if (msg != null && msg.spec != null) {
            _type.spriteName = "系统";
            _type.MakePixelPerfect();
            // Uses the "msg" entry of the spec data. If the data exists but lacks that key, the
            // text is left unchanged. If the data is null, the cached spec text is used instead.
            Variant specData = UIUtility.CacheSpecChatData(msg);
            if (specData != null) {
                if (specData.ContainsKey("msg")) {
                    _text.SetText(normalspace + (string)specData["msg"]);
                }
            } else {
                _text.SetText(normalspace + UIUtility.CacheSpecChatText(msg));
            }
            _vip.gameObject.SetActive(false);
            
        }
        else
        {
            string typename = UIUtility.GetnamebyType((int)msg.tp);
            _type.spriteName = typename;
            _type.MakePixelPerfect();

            string finalmsg = string.Empty;
            // The player's own messages show a localized label instead of a clickable name.
            if (msg.cid == PlayerManager.characterInfo.cid)
            {
                finalmsg = "[u]" + SystemManager.database.GetLanguagePark("chat", "text_me") + "[/u]";
            }
            else
            {
                // The link target carries both name and cid, for example "openui_checkTip_Bob_42".
                finalmsg = "[u][url=openui_checkTip_" + msg.nm + "_" + msg.cid + "]" + msg.nm + "[/url][/u]";
            }
            String str = msg.msg;
            // A body containing "yy=" is replaced by the piece after that marker divided by 1000.
            // If that piece reads as 5300, integer division shows 5 followed by a quote mark.
            if (!ExtensionMethods.IsNullOrEmpty(str) && str.Contains("yy="))
            {
                String[] ss = str.split("yy=");
                str = "@ef99 " + (ss[1].ToInt() / 1000) + "\"";
            }
            string content = string.Empty;
            if (msg.vip > 0)
            {
                    _vip.gameObject.SetActive(true);
                content = vipspace + finalmsg + ":" + str;
                _text.SetText(content);
            }
            else
            {
                    _vip.gameObject.SetActive(false);
                content = normalspace + finalmsg + ":" + str;


                _text.SetText(content);
            }
            
        }
    }

}
