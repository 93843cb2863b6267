/*
 * Builds a small skill-preview scene. On Start it shows a waiting panel, then a coroutine waits
 * for the asset bundle system, spawns the player with Carr and Sex at InitialPos, loads the map
 * scene for mapId and hides the panel. Once the map has loaded, its scene bundle is unloaded and
 * the player is moved to the terrain point that TerrainWorldManager.RaycastPos gives for
 * InitialPos. Each UseSkill method pairs an animation action number with a configurable skill id:
 * it sets the player's action and then plays that skill's effect and camera effect.
 */
using System.Collections;
using UnityEngine;
using AssetBundles;

public class SkillEffectSceneManager : MonoBehaviour
{
    public int Carr;
    public int Sex;
    public int mapId;
    public Vector3 InitialPos = Vector3.zero;
    public GameObject WaitInitialPanel;
    public int action1SkId = 101;
    public int action2SkId = 102;
    public int action3SkId = 103;
    public int action11SkId = 111;
    public int action12SkId = 112;
    public int action13SkId = 113;
    public int action14SkId = 114;
    public int action15SkId = 115;
    public int action16SkId = 116;

    private void Awake()
    {
        // The object is kept across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        WaitInitialPanel.SetActive(true);
        StartCoroutine(Initial());
    }

    private IEnumerator Initial()
    {
        // Polls once per frame; spawning and map loading wait until the flag turns true.
        while (!GameManager.AssetbundleNewInitialized)
        {
            yield return null;
        }
        // Spawning runs before the map load so that CreatLand can move the spawned player onto the
        // terrain.
        yield return CreateMajor();
        yield return CreatLand();
        WaitInitialPanel.SetActive(false);
    }

    private IEnumerator CreateMajor()
    {
        // Without a player controller nothing is spawned, and CreatLand later skips the
        // repositioning.
        if (PlayerControllerSimple.Instance == null)
        {
            yield break;
        }
        yield return StartCoroutine(PlayerControllerSimple.Instance._Spawn(Carr, Sex, InitialPos));
    }

    private IEnumerator CreatLand()
    {
        MapInfoConfig mapInfo = SystemManager.database.GetMapInfo(mapId);
        if (mapInfo == null)
        {
            // An unknown mapId ends this coroutine without loading anything, and Initial still
            // hides the panel.
            yield break;
        }
        ABLoadInfo loadInfo = GameManager.assetBundleNew.CreatScene(mapInfo.fileName, false, true, false, true);
        while (!loadInfo.IsDone)
        {
            yield return null;
        }
        // The scene's bundle is unloaded only after IsDone reports the scene load finished.
        UnloadScene(mapInfo.fileName);
        if (PlayerControllerSimple.Instance != null && PlayerControllerSimple.Instance.CacheTrans != null)
        {
            PlayerControllerSimple.Instance.CacheTrans.position = TerrainWorldManager.RaycastPos(InitialPos);
        }
    }

    public void UnloadScene(string sceneName)
    {
        // The bundle path joins DirScene, the scene name and ABSuffix.
        AssetBundleManagerNew.UnloadAssetBundle(AssetBundleManagerNew.DirScene + sceneName + AssetBundleManagerNew.ABSuffix, false);
    }

    public void UseSkill1()
    {
        SetSkillAction(1);
        PlaySKillEffect(action1SkId);
    }

    public void UseSkill2()
    {
        SetSkillAction(2);
        PlaySKillEffect(action2SkId);
    }

    public void UseSkill3()
    {
        SetSkillAction(3);
        PlaySKillEffect(action3SkId);
    }

    public void UseSkill11()
    {
        SetSkillAction(11);
        PlaySKillEffect(action11SkId);
    }

    public void UseSkill12()
    {
        SetSkillAction(12);
        PlaySKillEffect(action12SkId);
    }

    public void UseSkill13()
    {
        SetSkillAction(13);
        PlaySKillEffect(action13SkId);
    }

    public void UseSkill14()
    {
        SetSkillAction(14);
        PlaySKillEffect(action14SkId);
    }

    public void UseSkill15()
    {
        SetSkillAction(15);
        PlaySKillEffect(action15SkId);
    }

    public void UseSkill16()
    {
        SetSkillAction(16);
        PlaySKillEffect(action16SkId);
    }

    public void SetSkillAction(int actionid)
    {
        // Without an animation state the player is left untouched: its speed, state and action are
        // not set.
        if (PlayerControllerSimple.Instance.AnimState == null)
        {
            return;
        }
        // Speed is zeroed and the state set to Attack before the action is triggered.
        PlayerControllerSimple.Instance.AnimState.SetMoveSpeed(0f);
        PlayerControllerSimple.Instance.ObState = ObjectState.Attack;
        if (PlayerControllerSimple.Instance.AnimState != null)
        {
            PlayerControllerSimple.Instance.AnimState.SetAction(actionid);
        }
    }

    public void PlaySKillEffect(int skillid)
    {
        // Looks up the skill template by id, plays its resourceId effect on the player, then
        // applies its camera effect.
        SkillTemplate skill = SystemManager.database.GetSkill(skillid);
        SkillManager.PlaySkillEffect(PlayerControllerSimple.Instance, skill.resourceId, null);
        SkillManager.CameraEffect(skill, true);
    }
}
