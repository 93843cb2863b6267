//Lua里非得要有一个TimerManager
using Ds;
using Mogo.Util;
using UnityEngine;

public class LuaTimerManager : MonoBehaviour
{
}
