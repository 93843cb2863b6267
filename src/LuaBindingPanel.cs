using com.tencent.pandora;
using com.tencent.pandora.tools;
using GSPUI;
using Mogo.Util;
using UnityEngine;
using XLua;

public class LuaBindingPanel : MonoBehaviour
{
}
