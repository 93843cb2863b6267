// The missions' screens (see Scenes.cs): what their prefabs hold beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterMissions()
        {
            EngineHost.RegisterPrefab("Pad_Npc", NpcScreen);
        }

        /// <summary>
        /// The NPC dialog: its OK button (accept, hand in, enter a dungeon) on both of its layouts, and its close
        /// button.
        /// </summary>
        static void NpcScreen(GameObject prefab)
        {
            pad_npc npc = prefab.GetComponent<pad_npc>();
            Button(npc.Type1, "btn_ok", npc.OnClickOk);
            Button(npc.Type2, "btn_ok", npc.OnClickOk);
            Button(prefab, "btn_close", npc.OnClickClose);
        }
    }
}
