/*
 * Keeps one persistent manager that carries the character-builder UI objects and a set of
 * freedom-start objects across scene loads. Awake makes the newest instance the singleton,
 * destroying any earlier one, and marks the freedom-start objects persistent. BindCBGos then finds
 * two named scene roots and keeps them alive too. EnterMapLevel waits a frame, destroys the bound
 * builder objects, activates the freedom-start objects and destroys the manager itself.
 * LeaveMapLevel only hides the freedom-start objects again, and AgainLoadAssets destroys both
 * lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Mogo.Util;

public class CharbuilderManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the latest instance and cleared in OnDestroy only while it still points at
    /// the instance being destroyed.
    /// </summary>
    private static CharbuilderManager s_instance;

    public List<GameObject> charbuilderGos = new List<GameObject>();
    public List<GameObject> freedomStartGos = new List<GameObject>();

    public static CharbuilderManager Instance
    {
        get { return s_instance; }
    }

    private void Awake()
    {
        // A newer manager wins: the older one's GameObject and component are destroyed before this
        // one takes the static slot.
        if (s_instance != null)
        {
            Destroy(s_instance.gameObject);
            Destroy(s_instance);
            s_instance = null;
        }
        s_instance = this;
        DontDestroyOnLoad(gameObject);
        for (int i = 0; i < freedomStartGos.Count; i++)
        {
            DontDestroyOnLoad(freedomStartGos[i]);
        }
    }

    public void BindCBGos()
    {
        // Clearing first means the list holds only the objects found by this call, never stale
        // entries from an earlier bind.
        charbuilderGos.Clear();
        string goName = "UI Root(charbuilder)";
        // GameObject.Find returns only active objects; a root that is not found is logged and
        // skipped, so the list can end with zero, one or two entries.
        GameObject go = GameObject.Find(goName);
        if (go != null)
        {
            DontDestroyOnLoad(go);
            charbuilderGos.Add(go);
        }
        else
        {
            LoggerHelper.Error("bind " + goName + " error", true);
        }
        goName = "CharBuilderScripts";
        go = GameObject.Find(goName);
        if (go != null)
        {
            DontDestroyOnLoad(go);
            charbuilderGos.Add(go);
        }
        else
        {
            LoggerHelper.Error("bind " + goName + " error", true);
        }
    }

    private void OnDestroy()
    {
        // The old instance that a newer one's Awake destroys leaves the newer one in place.
        if (s_instance == this)
        {
            s_instance = null;
        }
    }

    public void EnterMapLevel()
    {
        StartCoroutine(EnterMaplevelOperation());
    }

    public void DoBack()
    {
        RemoveCharbuilderGos();
    }

    public void LeaveMapLevel()
    {
        ShowFreedomStarGos(false);
    }

    private IEnumerator EnterMaplevelOperation()
    {
        // The one-frame wait defers the teardown until the frame after EnterMapLevel is called.
        yield return null;
        RemoveCharbuilderGos();
        ShowFreedomStarGos(true);
        // Destroying its own GameObject ends the singleton, and OnDestroy then sets Instance to
        // null.
        Destroy(gameObject);
    }

    private void RemoveCharbuilderGos()
    {
        for (int i = 0; i < charbuilderGos.Count; i++)
        {
            Destroy(charbuilderGos[i]);
        }
        // Unity's Destroy takes effect at the end of the frame, so the list is emptied while the
        // objects may still exist this frame.
        charbuilderGos.Clear();
    }

    private void RemovefreedomStartGoss()
    {
        for (int i = 0; i < freedomStartGos.Count; i++)
        {
            Destroy(freedomStartGos[i]);
        }
        freedomStartGos.Clear();
    }

    private void ShowFreedomStarGos(bool show = true)
    {
        for (int i = 0; i < freedomStartGos.Count; i++)
        {
            freedomStartGos[i].SetActive(show);
        }
    }

    public void AgainLoadAssets()
    {
        RemovefreedomStartGoss();
        RemoveCharbuilderGos();
    }

    private IEnumerator LoadEmptyScene()
    {
        yield return SceneManager.LoadSceneAsync("emptyscene");
    }
}
