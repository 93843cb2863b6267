using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The ground that every area stands on: which features a role's level opens, read from the shipped open-system
/// table by the game's own database.
/// </summary>
[Collection("Engine")]
public class GroundTests
{
    [Fact]
    public void AFeatureOpensAtItsLevelNotBefore()
    {
        EngineHost.Reset();
        EngineHost.StreamingAssetsPath = Path.Combine(ConfigTests.RepoRoot(), "StreamingAssets");
        RoleInfo role = PlayerManager.characterInfo;
        uint level = role.level;
        try
        {
            SystemManager system = new GameObject("GameManager").AddComponent<SystemManager>();
            system.SetDatabase(new GameObject("DataBase").AddComponent<DataBase>());
            system.BindDB();
            // The cross-server hall opens at level 3 (OpenSystem.csv).
            role.level = 2;
            Assert.False(UIUtility.GetOpenFlagByName("跨服"));
            role.level = 3;
            Assert.True(UIUtility.GetOpenFlagByName("跨服"));
        }
        finally
        {
            role.level = level;
            EngineHost.Reset();
        }
    }
}
