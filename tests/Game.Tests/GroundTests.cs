using System.Collections.Generic;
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

    /// <summary>
    /// A map wider than 256 tiles: its collision is read per tile, not shared with the tile 256 columns away.
    /// </summary>
    [Fact]
    public void AMapWiderThan256TilesKeepsEachTilesCollision()
    {
        EngineHost.Reset();
        try
        {
            MapManager map = new GameObject("MapManager").AddComponent<MapManager>();
            map._mapInfo = new mapInfo { param = new mapInfo.paramC { width = 300, height = 2 }, gridData = new List<ushort>(new ushort[600]) };
            // Row 0, column 260 collides (bit 12 of the tile's entry).
            map._mapInfo.gridData[260] = 0x1000;
            map._initCollide();
            Assert.False(map.IsWalkAble(260, 0));
            Assert.True(map.IsWalkAble(4, 0));
        }
        finally
        {
            EngineHost.Reset();
        }
    }
}
