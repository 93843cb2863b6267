/*
 * Shows one teammate slot: head sprite, name, level, HP bar, and leader, selection and follow
 * markers. SetPlayerData fills the slot and stores the teammate's cid. _setRemotePlayerData
 * matches that cid, so HP and level updates reach only this slot. Clicks on bg go to the owner
 * through ActionOnClick.
 */
using Cross;
using NetSocket;
using NetSocket.Request;
using UnityEngine;
using System;
using XLua;

public class template_main_team : MonoBehaviour
{
    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UISprite headSpriteName;
    public GameObject Leader;

    public UIProgressBar hpProgres;
    public GameObject selectbg;
    public GameObject bg;
    public GameObject gensui;

    public team_teammate data;
    public bool isShowArrBtn;

    public GameObject msgGo;
    [System.NonSerialized]
    public System.Action<template_main_team> ActionOnClick;
    private uint cid;

    void Start() {
        UIEventListener.Get(bg.gameObject).onClick = OnClickTemp;
    }

    public void SetState(team_teammate data) {
        // The local character always shows white; other teammates turn black when offline.
        if (PlayerManager.characterInfo.cid == data.cid) {
            headSpriteName.color = Color.white;
        }
        else if (data.online) {
            headSpriteName.color = Color.white;
        }
        else {
            headSpriteName.color = Color.black;
        }
    }

    public void SetPlayerData(team_teammate data)
    {
        this.data = data;
        // A null teammate only hides msgGo; cid keeps the previous teammate's value.
        if (data == null)
        {
            msgGo.SetActive(false);
            return;
        }
        this.data = data;
        cid = data.cid;
        // The leader mark is cleared on every fill, so SetTeamLeader must be called afterwards to
        // show it.
        Leader.SetActive(false);

        _setheadSpriteName((int)data.sex, (int)data.carr);
        _setPlayerName(data.name);
        _setPlayerLevel((int)data.level, (int)data.carrlvl);
        msgGo.SetActive(true);
    }

    public void SetSelectbg(bool b)
    {
        isShowArrBtn = b;
        selectbg.SetActive(b);
    }

    public void SetGenSui(bool b)
    {
        gensui.SetActive(b);
    }
    /// <summary>
    /// 设置队长
    /// </summary>
    public void SetTeamLeader()
    {
        Leader.SetActive(true);
    }


    public void _setRemotePlayerData(s2c_member_att_change data) {
        if (data.cid == cid) {
            if (hpProgres != null)
                hpProgres.value = (float)data.hp / data.maxhp;
            if (PlayerLevel != null) {
                PlayerLevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), data.level.ToString());
            }
        }
    }

    private void _setPlayerName(string txt) {
        if (PlayerName != null) {
            PlayerName.text = txt;
        }
    }
    private void _setPlayerLevel(int lvl, int carr) {
        if (PlayerLevel != null) {
            PlayerLevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), lvl.ToString());
        }
    }

    private void _setheadSpriteName(int sex, int carr = 0) {
        if (headSpriteName != null) {
            // For example, sex 1 and carr 2 give "head_1_2".
            headSpriteName.spriteName = "head_" + sex + "_" + carr;
        }
    }

    void OnClickTemp(GameObject go)
    {
        // Without a handler, the click plays no sound and does nothing.
        if (ActionOnClick != null)
         {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
            ActionOnClick(this);
        }
    }

}
