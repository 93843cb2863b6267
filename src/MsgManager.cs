/*
 * Declares a partial MonoBehaviour, marked for XLua hotfix patching, which holds a static instance
 * reference and flags for first entry.
 */
using System;
using UnityEngine;
using XLua;
using LitJson;

[Hotfix]
public partial class MsgManager : MonoBehaviour 
{
	private static MsgManager _instance;
	private PopMsg LastMsg;
	System.Action Refresh;
    public bool firstEnter = true;
    public bool isFirstEnterGame = false;
    public static float loginST = 0;

	public static MsgManager instance
	{
		get { 
			// Yields null until _instance is assigned.
			return _instance;
		}
	}
}
