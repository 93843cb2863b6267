// The activity screens' prefabs (see Scenes.cs): what the activity hall, the seven-day goals, the festival and
// new-server events and the Taiji board look up or bind beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterActivities()
        {
            EngineHost.RegisterPrefab("Pad_ActivityHall", ActivityHallScreen);
            EngineHost.RegisterPrefab("Pad_TaijiPan", TaijiScreen);
        }

        /// <summary>
        /// The activity hall: its card template (the card under the page that the hall names by index; the card's
        /// click selects it, a click on the selected card joins its activity) with its drop cells.
        /// </summary>
        static void ActivityHallScreen(GameObject prefab)
        {
            ActivityHall hall = prefab.GetComponent<ActivityHall>();
            GameObject card = Child(hall.ActPrefab, "card");
            ActivityPrefab act = Wire(card.AddComponent<ActivityPrefab>());
            // Its two drop cells.
            act.gbis = new GuiBagItem[2];
            for (int i = 0; i < act.gbis.Length; i++)
                act.gbis[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), card.transform);
            card.AddComponent<UIPanel>();
            card.AddComponent<UICenterOnClick>();
            card.AddComponent<UIButton>().onClick.Add(new EventDelegate(act.OnJoinAct));
        }

        /// <summary>
        /// The Taiji board: its two tabs (the board, the pet outing), the tabs' five captions, the board's award squares
        /// (each with its index label) and the roll button's click.
        /// </summary>
        static void TaijiScreen(GameObject prefab)
        {
            Pad_TaijiPan board = prefab.GetComponent<Pad_TaijiPan>();
            board.leftToggle = new[] { Toggle(prefab, "tianshu", 52, true, board.ToggleValueChanged), Toggle(prefab, "mengChong", 52, false, board.ToggleValueChanged) };
            board.leftLab = Labels(prefab, "leftLab", 5);
            board.ItemTaiji = new Transform[3];
            for (int i = 0; i < board.ItemTaiji.Length; i++)
            {
                board.ItemTaiji[i] = Child(prefab, "ItemTaiji_" + i).transform;
                Label(board.ItemTaiji[i].gameObject, "index");
            }
            board.RotateBtn.onClick.Add(new EventDelegate(board.StartRotate));
        }
    }
}
