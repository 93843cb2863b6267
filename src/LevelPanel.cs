/*
 * Exposes a static level-entry method that takes a level id plus optional npc, difficulty and
 * entry flags.
 */
using UnityEngine;


public class LevelPanel
{
    #region EntetScprit
    /// <summary>
    /// 进入关卡
    /// </summary>
    public static void EntetScprit(uint ltpid, int npcid = 0, int diff = 1, bool buy_enter_lvl = false, bool isOffline = false)
    {
    }
    #endregion
}
