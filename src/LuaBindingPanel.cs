/*
 * A MonoBehaviour with no members of its own.
 */
using Mogo.Util;
using UnityEngine;
using XLua;

public class LuaBindingPanel : MonoBehaviour
{
}
