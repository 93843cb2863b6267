/*
 * Declares an empty subclass of BaseMultiActAI that adds only the XLua binding attributes.
 */
using UnityEngine;
using XLua;

[CSharpCallLua][LuaCallCSharp]
public class MissionAI : BaseMultiActAI
{
}
