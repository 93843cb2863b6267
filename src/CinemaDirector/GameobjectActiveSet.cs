/*
 * A cutscene event that turns something on or off according to Type: the joystick through
 * WorldManager, a referenced object, an object found by name, or monsters matched by model id. For
 * a model id, each matching monster that has a core model is hidden or shown through its own
 * method. When no monster matches, the id is added to or removed from the cutscene manager's
 * hidden list instead.
 */
using UnityEngine;
using CinemaDirector;
using System.Collections.Generic;

namespace CinemaDirector
{
    /// <summary>
    /// Set GameObject active state
    /// </summary>
    [CutsceneItem("Go ActiveSet", "GoActiveSet", CutsceneItemGenre.GlobalItem)]
    public class GameobjectActiveSet : CinemaGlobalEvent
    {
        public goType Type;
        public ActiveType active;
        public GameObject go;
        public string goname;
        public bool PlayBossOwnCameraShow;//boss出场时先执行自己的镜头特效效果
        public override void Trigger()
        {
            // toggle ignores go and goname; only active decides whether the joystick is shown.
            if (Type == goType.toggle)
            {
                if (active == ActiveType.enable)
                {
                    if (WorldManager.Instance != null)
                    {
                        WorldManager.Instance.ShowJoyStick(true, true);
                    }
                }
                else
                {
                    if (WorldManager.Instance != null)
                    {
                        WorldManager.Instance.ShowJoyStick(false, true);
                    }
                }
            }
            else if (Type == goType.normal)
            {
                // In normal mode with no go assigned, the event does nothing.
                if (go != null)
                {
                    if (active == ActiveType.enable)
                    {
                        go.SetActive(true);
                    }
                    else
                    {
                        go.SetActive(false);
                    }
                }
            }
            else if (Type == goType.findbyName)
            {
                // GameObject.Find only returns active objects, so inactive scene objects are
                // looked up by name separately.
                var Go = GameObject.Find(goname);
                if (Go == null)
                {
                    Go = FindInactiveByName(goname);
                }
                if (Go != null)
                {
                    if (active == ActiveType.enable)
                    {
                        Go.SetActive(true);
                    }
                    else
                    {
                        Go.SetActive(false);
                    }
                }
            }
            else if (Type == goType.findByMid)
            {
                // In this mode goname must hold an integer model id. int.Parse throws on any other
                // text, and the id is parsed again for each monster compared.
                var menum = MonsterManager.Instance.MonsterControllers.GetEnumerator();
                bool hasthisMon = false;

                while (menum.MoveNext())
                {
                    // Every monster with this model id is affected, not only the first one.
                    if (menum.Current.Value.modelId == int.Parse(goname))
                    {
                        GameObject mgo = menum.Current.Value.CoreModel;
                        // Monsters without a core model are skipped and do not count as found.
                        if (mgo != null)
                        {
                            hasthisMon = true;

                            if (active == ActiveType.enable)
                            {
                                menum.Current.Value.OnCutSceneHide(false);

                                // The born effect plays only when showing and when
                                // PlayBossOwnCameraShow is set.
                                if (PlayBossOwnCameraShow)
                                {
                                    menum.Current.Value.BossShowBornEffect();
                                }


                            }
                            else
                            {
                                menum.Current.Value.OnCutSceneHide(true);
                            }
                        }
                    }
                }
                menum.Dispose();

                // With no loaded match, disable keeps the id in hidesterlist and enable drops it.
                // The Contains checks keep at most one copy of each id.
                if (!hasthisMon)
                {
                    if (active == ActiveType.disable)
                    {
                        if (!GameManager.Cutscenemgr.hidesterlist.Contains(int.Parse(goname)))
                            GameManager.Cutscenemgr.hidesterlist.Add(int.Parse(goname));
                    }
                    else
                    {
                        if (GameManager.Cutscenemgr.hidesterlist.Contains(int.Parse(goname)))
                            GameManager.Cutscenemgr.hidesterlist.Remove(int.Parse(goname));
                    }
                }

            }
        }

        /// <summary>
        /// Resources.FindObjectsOfTypeAll also returns assets and inactive objects. The valid-scene
        /// check keeps only objects that belong to a loaded scene, and the first one with the exact
        /// name is returned.
        /// </summary>
        private static GameObject FindInactiveByName(string name)
        {
            foreach (var obj in Resources.FindObjectsOfTypeAll<GameObject>())
            {
                if (obj.name == name && obj.scene.IsValid())
                {
                    return obj;
                }
            }
            return null;
        }

    }
}
