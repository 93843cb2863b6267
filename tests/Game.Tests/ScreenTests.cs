using System;
using System.IO;
using AssetBundles;
using CinemaDirector;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens job: GUIManager hands out a screen loaded from its UI bundle and kept hidden under
/// "UI Root/Camera"; ShowPad(true) shows it as PadBase does; the game's data shows in its labels
/// and a click on its button runs the handler its code wired up.
/// </summary>
[Collection("Engine")]
public class ScreenTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));

    public ScreenTests()
    {
        EngineHost.Reset();
        // The UI bundles' manifest, as the update step leaves it in the persistent folder (no
        // bundle listed: each screen's bundle is the engine's placeholder of its script).
        Directory.CreateDirectory(dir + AssetBundleManagerNew.AssetBundleDir);
        File.WriteAllText(dir + AssetBundleManagerNew.AssetBundleDir + AssetBundleManagerNew.GetManifestName(AssetType.UI), string.Empty);
        EngineHost.PersistentDataPath = dir;
    }

    public void Dispose()
    {
        // The bundle manager's cache is the game's own (static) and outlives the engine's reset.
        AssetBundleManagerNew.ReleaseAllAssetbundles();
        EngineHost.Reset();
        Directory.Delete(dir, true);
    }

    private static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            EngineHost.RunFrame();
        }
        Assert.True(done());
    }

    /// <summary>
    /// The managers a screen needs, made as the start makes them, and the UI manifest loaded.
    /// </summary>
    private static void StartGame()
    {
        GameObject uiRoot = new GameObject("UI Root");
        new GameObject("Camera").transform.parent = uiRoot.transform;
        GameObject game = new GameObject("GameManager");
        game.AddComponent<Audio.AudioManager>();
        game.AddComponent<CutSceneManager>();
        game.AddComponent<GameManager>();
        new GameObject("SystemManager").AddComponent<SystemManager>();
        new GameObject("PlatformSdkManager").AddComponent<PlatformSdkManager>();
        new GameObject("LuaPanelManager").AddComponent<LuaPanelManager>();
        AssetBundleManagerNew.LoadAssetbundleFromStreamAssets = false;
        AssetBundleManagerNew.LoadAssetbundleFromPersistPath = true;
        AssetBundleManagerNew.SetSourceAssetBundleDirectory();
        AssetBundleLoadManifestOperation load = AssetBundleManagerNew.Initialize(AssetType.UI);
        RunUntil(() => load.IsDone());
    }

    [Fact]
    public void TheCutsceneScreenShowsTheGuidesWordsAndItsSkipButtonEndsTheTalk()
    {
        StartGame();
        new GameObject("GUIManager").AddComponent<GUIManager>();
        RunUntil(() => GUIManager.CutscenePad != null);

        Pad_cutscene pad = GUIManager.CutscenePad;
        Assert.Equal("Pad_CutScene", pad.gameObject.name);
        Assert.Equal("Camera", pad.transform.parent.name);
        Assert.False(pad.gameObject.activeSelf);
        Assert.Same(pad, GUIManager.CutscenePad);

        // The scene's talk event pauses the scene and shows the guide's words on the screen.
        ShowGuildNpcTalk talk = new GameObject("talk").AddComponent<ShowGuildNpcTalk>();
        talk.showWords = "Follow the road to the gate.";
        talk.canSkip = true;
        talk.showTime = 30f;
        talk.ifShowMainUiEnd = false;
        talk.Trigger();

        Assert.True(pad.gameObject.activeSelf);
        Assert.True(pad.talkPanel.activeSelf);
        Assert.Equal("Follow the road to the gate.", pad.talkWords.text);
        Assert.Equal(23, pad.talkWords.gameObject.layer);

        // A click on the skip button (the handler Awake wired through UIEventListener) ends it.
        pad.skipBtn.SendMessage("OnClick");
        Assert.False(pad.talkPanel.activeSelf);
    }
}
