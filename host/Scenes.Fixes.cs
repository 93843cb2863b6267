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
    }
}
