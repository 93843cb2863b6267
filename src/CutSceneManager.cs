/*
 * Decides on map entry whether a cutscene should play, loads it from an asset bundle over several
 * frames, and afterwards tears it down and restores the UI. CheckCutsceneCondition and
 * LoadCutsceneByIndex call EnterCutscene. Its coroutine swaps in the loaded object, captures its
 * Cutscene and CutsceneTrigger, disables the trigger and then runs a start action supplied by the
 * caller. Every method shares the fields cutscenego, cutscene and trigger, and ClearRef releases
 * all three together. IsCheckDone lets outside code wait for the check or load to finish, while
 * CheckCutSceneEndOp and StopCutscene undo the UI changes and empty hidesterlist.
 */
using UnityEngine;
using CinemaDirector;
using System.Collections.Generic;
using System.Collections;

public class CutSceneManager : MonoBehaviour {

    /// <summary>
    /// Root instance of the currently loaded cutscene prefab; CutscenePlaying treats any non-null
    /// value here as a cutscene being active.
    /// </summary>
    GameObject cutscenego;
    Cutscene cutscene;

    /// <summary>
    /// Guards CheckCutSceneEndOp so its cleanup runs once per loaded cutscene; _loadCutscene resets
    /// it to false each time a new cutscene is instantiated.
    /// </summary>
    bool cutsceneEnded = false;
    /// <summary>
    /// False while a check or load is in progress; set true when no cutscene applies, when a
    /// one-time cutscene was already seen, or after _loadCutscene has run the start action.
    /// </summary>
    bool _isCheckCutSceneDone = false;
    public bool IsCheckDone
    {
        get
        {
            return _isCheckCutSceneDone;
        }
    }

    /// <summary>
    /// Model ids that CheckMonsterHide reports as hidden while the current map is a cutscene map;
    /// emptied by both end paths.
    /// </summary>
    public List<int> hidesterlist = new List<int>();



    CutsceneTrigger trigger;
    /// <summary>
    /// Returns true only when a cutscene load was started for this map, so the caller must then
    /// wait on IsCheckDone; false means no cutscene plays and IsCheckDone is already true.
    /// </summary>
    public bool CheckCutsceneCondition(uint mapid)
    {
        // Reset first so callers polling IsCheckDone wait for whichever branch below completes.
        _isCheckCutSceneDone = false;
        // Any leftover cutscene object is destroyed before a new one may be requested; cutscene
        // and trigger are not cleared here and are overwritten by the next load.
        if (cutscenego != null)
        {
            Destroy(cutscenego);
            cutscenego = null;
        }

        // This map value only triggers at character level 1, so re-entering at a higher level
        // falls through to the final return false.
        if (PlayerManager.characterInfo.level == 1 && mapid == 788)
        {
            if(MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            // Each start action runs after the prefab is instantiated and starts the pad clock at
            // 60f * 10 = 600.
            EnterCutscene("cutsce001", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            GUIManager.CutscenePad.CloseAllSkillBtn(true);
            if (WorldManager.Instance != null)
                WorldManager.Instance.ShowJoyStick(false, true);
            return true;
        }
        else if (mapid == 62)
        {
            if(MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            EnterCutscene("cutsce002", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            GUIManager.CutscenePad.CloseAllSkillBtn(false);
            // The joystick is hidden only when loading ends, through the loading screen's hide
            // action; if SystemManager.Loading is null the joystick stays as it is here.
            if (SystemManager.Loading != null)
            {
                SystemManager.Loading.SetLoadingHideAction(() =>
                {
                    if (WorldManager.Instance != null)
                        WorldManager.Instance.ShowJoyStick(false, true);
                });
            }

            return true;
        }
        else if (mapid == 63)
        {
            // The key concatenates the two ids around a per-map tag and stores the character's cid
            // as its value, so this cutscene plays once per character per device; the same pattern
            // repeats for the next four maps with different tags.
            string key = SystemManager.sid + "cloakCutScene" + PlayerManager.characterInfo.cid;
            // Both presence and an exact value match are required; a key holding some other number
            // is treated as unseen and the cutscene plays again.
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == PlayerManager.characterInfo.cid)
            {
                _isCheckCutSceneDone = true;
                GUIManager.CutscenePad.ShowExitForForce();
                return false;
            }
            if (MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            EnterCutscene("cutsce003", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            // Recorded right after the load is requested, not when playback ends, so leaving the
            // map mid-cutscene still counts as seen.
            PlayerPrefs.SetInt(key, (int)PlayerManager.characterInfo.cid);
            return true;
        }
        else if (mapid == 66)
        {
            string key = SystemManager.sid + "forceCutScene" + PlayerManager.characterInfo.cid;
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == PlayerManager.characterInfo.cid)
            {
                _isCheckCutSceneDone = true;
                GUIManager.CutscenePad.ShowExitForForce();
                return false;
            }
            if (MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            GUIManager.MainGUIPanel.ChangeAlpha(false);
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            GUIManager.headsDisplay.panel.gameObject.SetActive(false);
            EnterCutscene("cutsce004", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            PlayerPrefs.SetInt(key, (int)PlayerManager.characterInfo.cid);
            return true;
        }
        else if (mapid == 67)
        {
            string key = SystemManager.sid + "clanCutScene" + PlayerManager.characterInfo.cid;
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == PlayerManager.characterInfo.cid)
            {
                _isCheckCutSceneDone = true;
                GUIManager.CutscenePad.ShowExitForForce();
                return false;
            }
            if (MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            GUIManager.MainGUIPanel.ChangeAlpha(false);
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            GUIManager.headsDisplay.panel.gameObject.SetActive(false);
            EnterCutscene("cutsce005", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            PlayerPrefs.SetInt(key, (int)PlayerManager.characterInfo.cid);
            return true;
        }
        else if (mapid == 795)
        {
            string key = SystemManager.sid + "bwlCutScene" + PlayerManager.characterInfo.cid;
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == PlayerManager.characterInfo.cid)
            {
                _isCheckCutSceneDone = true;
                GUIManager.CutscenePad.ShowExitForForce();
                return false;
            }
            if (MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            GUIManager.MainGUIPanel.ChangeAlpha(false);
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            GUIManager.headsDisplay.panel.gameObject.SetActive(false);
            EnterCutscene("cutsce006", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            PlayerPrefs.SetInt(key, (int)PlayerManager.characterInfo.cid);
            return true;
        }
        else if (mapid == 69)
        {
            string key = SystemManager.sid + "wuxunben" + PlayerManager.characterInfo.cid;
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == PlayerManager.characterInfo.cid)
            {
                _isCheckCutSceneDone = true;
                GUIManager.CutscenePad.ShowExitForForce();
                return false;
            }
            if (MapManager.Instance != null)
            {
                MapManager.Instance.SkillMonsterTrigger = false;
            }
            GUIManager.CutscenePad.ResetCutScenePad();
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
            EnterCutscene("cutsce007", () => { GUIManager.CutscenePad.StartClock(60f * 10); });
            PlayerPrefs.SetInt(key, (int)PlayerManager.characterInfo.cid);
            return true;
        }

        // No branch matched, so the check completes immediately without loading anything.
        _isCheckCutSceneDone = true;
        return false;
    }

    /// <summary>
    /// Only ids 8, 9 and 10 do anything, and only when isEnter is true; in these cases the UI
    /// set-up runs inside the start action, after the prefab exists, and ends with startcutscene to
    /// enable the trigger that _loadCutscene disabled.
    /// </summary>
    public void LoadCutsceneByIndex(int id,bool isEnter)
    {
        if(id==8)
        {
            if (isEnter)
            {
                EnterCutscene("cutsce008", () =>
                {
                    PlayController.Instance.components.aiMgr.stop();
                    GUIManager.MainGUIPanel.ChangeAlpha(false);
                    if(MapManager.Instance != null)
                        MapManager.Instance.SkillMonsterTrigger = false;
                    GUIManager.CutscenePad.ResetCutScenePad();
                    GUIManager.MainGUIPanel.HideMainUIPart(1, true);
                    GUIManager.headsDisplay.panel.gameObject.SetActive(false);
                    GUIManager.CutscenePad.CloseAllSkillBtn(true);
                    startcutscene();
                });
            }
        }
        if (id == 9)
        {
            if (isEnter)
            {
                EnterCutscene("cutsce009", () =>
                {
                    PlayController.Instance.components.aiMgr.stop();
                    GUIManager.MainGUIPanel.ChangeAlpha(false);
                    if(MapManager.Instance != null)
                        MapManager.Instance.SkillMonsterTrigger = false;
                    GUIManager.CutscenePad.ResetCutScenePad();
                    GUIManager.MainGUIPanel.HideMainUIPart(1, true);
                    GUIManager.headsDisplay.panel.gameObject.SetActive(false);
                    GUIManager.CutscenePad.CloseAllSkillBtn(true);
                    startcutscene();
                });
            }
        }
        if (id == 10)
        {
            if (isEnter)
            {
                EnterCutscene("cutsce010", () =>
                {
                    PlayController.Instance.components.aiMgr.stop();
                    GUIManager.MainGUIPanel.ChangeAlpha(false);
                    if(MapManager.Instance != null)
                        MapManager.Instance.SkillMonsterTrigger = false;
                    GUIManager.CutscenePad.ResetCutScenePad();
                    GUIManager.MainGUIPanel.HideMainUIPart(1, true);
                    GUIManager.headsDisplay.panel.gameObject.SetActive(false);
                    GUIManager.CutscenePad.CloseAllSkillBtn(true);
                    startcutscene();
                });
            }
        }

    }



    /// <summary>
    /// Reads MapManager.Instance without a null check, so it must only be called while a map
    /// manager exists.
    /// </summary>
    public bool CheckMonsterHide(int modelid)
    {
        // The list is consulted only on cutscene maps, so a leftover entry cannot hide a monster
        // elsewhere.
        if (MapManager.Instance.IsCurmapCutSceneMap(false))
        {
            if (hidesterlist.Contains(modelid))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Called when a cutscene finishes; the decisions inside depend on
    /// SystemManager.instance.PreMapID, the map the cutscene belonged to.
    /// </summary>
    public void CheckCutSceneEndOp()
    {
        // This block sits before the cutsceneEnded guard, so for that map the pad and main UI are
        // reset on every call, including repeats.
        if (SystemManager.instance.PreMapID == 795)
        {
            GUIManager.MainGUIPanel.HideMainUIPart(1, false);
            GUIManager.CutscenePad.ShowPad(false);
            GUIManager.CutscenePad.ResetCutScenePad();
        }

        // Later calls after the first return here until _loadCutscene loads a new cutscene and
        // clears the flag.
        if (cutsceneEnded == true)
            return;
        _isCheckCutSceneDone = false;
        cutsceneEnded = true;
        // Destroys the cutscene objects before the UI is restored, so CutscenePlaying is false
        // from this point.
        ClearRef();

        // The remaining UI and player restoration only happens when the previous map is a cutscene
        // map; otherwise only the references above are cleared.
        if (SystemManager.instance.isPremapCutSceneMap())
        {
            SystemManager.instance.isFirstInCity = true;
            if (GUIManager.CutscenePad != null)
            {
                GUIManager.CutscenePad.ShowPad(false);
                // The two maps that started with reduced skill buttons get them reset here, and
                // only the first also removes the player's states.
                if (SystemManager.instance.PreMapID == 788)
                {
                    GUIManager.CutscenePad.ResetSkillBtn();
                    if (PlayController.Instance != null)
                        PlayController.Instance.RemoveAllState(false);
                }
                else if (SystemManager.instance.PreMapID == 62)
                {
                    GUIManager.CutscenePad.ResetSkillBtn();
                }
                GUIManager.MainGUIPanel.HideMainUIPart(1, false);
            }
            if (GUIManager.NpcPanel != null)
            {
                GUIManager.NpcPanel.OnEnd();
            }
            CameraController.Instance.CloseFlashEffect();
            // The player object may have been deactivated during playback; it is reactivated
            // before the UI alpha is restored.
            if (!PlayController.Instance.MainObject.activeSelf)
            {
                PlayController.Instance.MainObject.SetActive(true);
            }
            GUIManager.MainGUIPanel.ChangeAlpha(true);
            SlowPlay.instance.clear();
            GUIManager.CutscenePad.ResetCutScenePad();

            hidesterlist.Clear();
        }
    }



    /// <summary>
    /// Forced exit path that restores the UI unconditionally, even when no cutscene object is
    /// loaded, and unlike CheckCutSceneEndOp does not touch cutsceneEnded.
    /// </summary>
    public void StopCutscene()
    {
        // ClearRef runs only when a cutscene object exists, although ClearRef itself already skips
        // null references one by one.
        if (cutscenego != null)
        {
            ClearRef();
        }

        if (GUIManager.NpcPanel != null)
        {
            GUIManager.NpcPanel.OnEnd();

        }
        GUIManager.MainGUIPanel.HideMainUIPart(1, false);
        GUIManager.CutscenePad.ShowAllSkillBtn();
        if (!PlayController.Instance.MainObject.activeSelf)
        {
            PlayController.Instance.MainObject.SetActive(true);
        }
        GUIManager.MainGUIPanel.ChangeAlpha(true);
        GUIManager.CutscenePad.ResetCutScenePad();
        GUIManager.headsDisplay.panel.gameObject.SetActive(true);

        hidesterlist.Clear();

    }

    /// <summary>
    /// Returns at once; the load and the start action happen over later frames inside the
    /// coroutine.
    /// </summary>
    public void EnterCutscene(string cutscene, System.Action startactionj)
    {
        StartCoroutine(_loadCutscene(cutscene, startactionj));
    }
    IEnumerator _loadCutscene(string cutsceneName, System.Action startaction)
    {

        // An empty or null name ends the coroutine without setting IsCheckDone.
        if (string.IsNullOrEmpty(cutsceneName))
        {
            Debug.Log(cutsceneName + " obj is empty");
            yield break;
        }
        // The returned info object is polled below until the asset bundle request reports
        // completion.
        AssetBundles.ABLoadInfo abinfo = GameManager.assetBundleNew.CreatCutscene(
            cutsceneName, false, false, true);

        // Yields one frame per iteration, so the load spreads over as many frames as the bundle
        // needs.
        while (abinfo.IsDone == false)
        {

            yield return null;
        }
        // If no instance was produced, the coroutine stops here: the start action never runs and
        // IsCheckDone stays as it was.
        if (abinfo.objInst == null)
        {
            yield break;
        }

        // A second load started before the first finishes replaces the earlier object, so only one
        // cutscene instance is kept.
        if (cutscenego != null)
            Destroy(cutscenego);
        cutscenego = null;
        cutscenego = abinfo.objInst as GameObject;
        cutscene = cutscenego.GetComponentInChildren<Cutscene>();
        // Re-arms CheckCutSceneEndOp for this new cutscene.
        cutsceneEnded = false;

        // The trigger is disabled straight away, so playback cannot begin until startcutscene
        // enables it again.
        trigger = cutscenego.GetComponentInChildren<CutsceneTrigger>();
        if (trigger != null)
            trigger.enabled = false;

        // The start action runs after all three fields point at the new instance, so actions that
        // call startcutscene find the trigger already stored.
        startaction();
        startaction = null;
        // Set last, so pollers of IsCheckDone see the start action's UI changes already applied.
        _isCheckCutSceneDone = true;
    }

    /// <summary>
    /// Has no effect until _loadCutscene has stored a trigger; a load that has not finished yet
    /// leaves this as a no-op.
    /// </summary>
    public void startcutscene()
    {
        if (trigger != null)
        {
            trigger.enabled = true;
        }
    }

    /// <summary>
    /// Only stops the Cutscene; the object stays loaded and CutscenePlaying keeps returning true
    /// until ClearRef runs.
    /// </summary>
    public void JumpCutscene()
    {
        if (cutscene != null)
        {
            cutscene.Stop();
        }
    }

    /// <summary>
    /// Reports only whether the root object reference is set, not whether the Cutscene is actually
    /// running.
    /// </summary>
    public bool CutscenePlaying()
    {
        return cutscenego != null;
    }

    /// <summary>
    /// Destroys the Cutscene and trigger components as well as the root object and nulls all three
    /// fields, so every method sees a consistent empty state afterwards.
    /// </summary>
    public void ClearRef()
    {
        if (cutscene != null)
        {
            Destroy(cutscene);
        }
        cutscene = null;
        if (cutscenego != null)
        {
            Destroy(cutscenego);
        }
        cutscenego = null;
        if (trigger != null)
        {
            Destroy(trigger);
        }
        trigger = null;
    }
}
