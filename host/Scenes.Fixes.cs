// Prefabs of screens that no area opens but whose red-point checks every screen's close runs (see Scenes.cs).
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterFixes()
        {
            EngineHost.RegisterPrefab("Pad_ChargeBack", ChargeBackScreen);
        }

        /// <summary>
        /// The charge-back screen: the red points of its two tabs (rebates, exchange).
        /// </summary>
        static void ChargeBackScreen(GameObject prefab)
        {
            prefab.GetComponent<Pad_ChargeBack>().LeftReds = Objects(prefab, "LeftReds", 2);
        }
    
        /// <summary>
        /// The new-server events screen: its rebate tabs, each with its red point.
        /// </summary>
        static void NewServerScreen(GameObject prefab)
        {
            Pad_NewServerActive events = prefab.GetComponent<Pad_NewServerActive>();
            events.ChargeBackLeftButtonRed = Objects(prefab, "ChargeBackLeftButtonRed", 6);
            events.ChargeBackLeftButton = System.Array.ConvertAll(Objects(prefab, "ChargeBackLeftButton", 6), tab => tab.AddComponent<UISprite>());
        }
    }
}
