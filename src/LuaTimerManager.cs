//Lua里非得要有一个TimerManager
using Mogo.Util;
using UnityEngine;

/// <summary>
/// Declares no members, so it adds nothing beyond MonoBehaviour.
/// </summary>
public class LuaTimerManager : MonoBehaviour
{
}
