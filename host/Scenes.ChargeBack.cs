// Prefabs of screens that no area opens but whose red-point checks every screen's close runs (see Scenes.cs).
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterChargeBack()
        {
            EngineHost.RegisterPrefab("Pad_ChargeBack", ChargeBackScreen);
        }

        /// <summary>
        /// The charge-back screen: its side tab's labels, its two tabs (rebates, exchange: each a sprite with its label
        /// first) and their red points, its rebate rows and its close button.
        /// </summary>
        static void ChargeBackScreen(GameObject prefab)
        {
            Pad_ChargeBack back = prefab.GetComponent<Pad_ChargeBack>();
            back.LeftReds = Objects(prefab, "LeftReds", 2);
            back.leftTogs = Labels(prefab, "leftTogs", 1);
            back.leftTogsBg = Labels(prefab, "leftTogsBg", 1);
            back.LeftSecondTog = Objects(prefab, "LeftSecondTog", "Rebates", "Exchange");
            foreach (GameObject tab in back.LeftSecondTog)
                tab.AddComponent<UISprite>();
            RebateRows(back.charBackModel1);
            Button(prefab, "btn_close", back.Close);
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
