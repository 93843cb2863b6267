/*
 * A cutscene event that shows a boss's name and description, looked up in the monster database by
 * mid. When IsShow is off, it clears the boss info panel with empty strings.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("ShowBossInfo", "ShowBossInfo", CutsceneItemGenre.GlobalItem)]
    public class ShowBossInfo : CinemaGlobalEvent
    {
        public bool IsShow;
        public int mid;
        public override void Trigger()
        {
            if (IsShow)
            {
                Monster montoinfo = SystemManager.database.GetMonster(mid);
                if (montoinfo != null)
                {
                    // Both branches require a UIToolTipManager instance before the boss panel is
                    // touched. An unknown mid shows nothing.
                    if (montoinfo != null && UIToolTipManager.Instance != null)
                    {
                        GUIManager.Bossinfo.ShowBossInfo(montoinfo.name, montoinfo.monsterdes, true);
                    }
                }
            }
            else
            {
                if (UIToolTipManager.Instance != null)
                {
                    GUIManager.Bossinfo.ShowBossInfo(string.Empty, string.Empty, false);
                }
            }
        }
    }

}
