// The missions' screens (see Scenes.cs): what their prefabs hold beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterMissions()
        {
            EngineHost.RegisterPrefab("Pad_Npc", NpcScreen);
            EngineHost.RegisterPrefab("TaskPanel", TaskScreen);
        }

        /// <summary>
        /// The missions screen: its tab of the main line (type 2, as the track gives it) with its line template (a
        /// toggle whose change shows the mission's goal and awards); the goal's link (UrlTrigger) goes about the
        /// mission.
        /// </summary>
        static void TaskScreen(GameObject prefab)
        {
            TaskPanel task = prefab.GetComponent<TaskPanel>();
            template_mis tab = Child(prefab, "tab_main").AddComponent<template_mis>();
            tab.lineParent = Child(tab.gameObject, "lineParent");
            tab.template_line = Child(tab.gameObject, "template_line");
            tab.template_line.SetActive(false);
            template_mis_line line = tab.template_line.AddComponent<template_mis_line>();
            line.title = Label(tab.template_line, "title");
            tab.template_line.AddComponent<UIToggle>().onChange.Add(new EventDelegate(line.OnClickLine));
            task.misTabs = new[] { tab };
            task.tabTypes = new[] { 2 };
            task.goalLabel.gameObject.AddComponent<UrlTrigger>();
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
