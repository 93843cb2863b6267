using System;
using System.IO;
using System.Text;
using Cross;
using Xunit;

/// <summary>
/// The steps of the config load that are in the build so far, on the shipped StreamingAssets
/// files: the client XML tables, the server tables and the language CSV.
/// </summary>
public class ConfigTests
{
    static byte[] Shipped(string path)
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            string file = Path.Combine(dir.FullName, "StreamingAssets", path);
            if (File.Exists(file))
                return File.ReadAllBytes(file);
        }
        throw new FileNotFoundException(path);
    }

    [Fact]
    public void ClientXmlBecomesOrderedDictionariesWithRepeatedChildrenAsArrays()
    {
        var conf = new ClientGeneralConfig();
        conf._loadConifg(Shipped("DataBase/general.xml"));

        Variant cfgs = conf.conf["common"][0]["cfg"];
        Assert.True(cfgs.isArr);
        Assert.Equal(4, cfgs.Count);
        Assert.Null(cfgs[0]._udct);
        Assert.Equal(new[] { "id", "val" }, cfgs[0].StrKeys.ToArray());
        Assert.Equal("no_comlete_mis", cfgs[3]["id"]._str);
        Assert.Equal("3,4", cfgs[3]["val"]._str);
    }

    [Fact]
    public void ServerTableKeepsIntKeysAndValueKinds()
    {
        var items = new SvrItemsConfig();
        items.LoadItemConfig(Shipped("assetbundles_android/config/items.cxml"));

        Variant item = items._svrConfig["item"];
        Assert.True(item.isIntkeyDct);
        Assert.Equal(new[] { 1001, 1002 }, item.IntKeys.ToArray());
        Assert.True(item[1001]["mul"].isInteger);
        Assert.Equal("Healing Potion", item[1001]["itemname"]._str);
        Assert.Equal(new[] { "item", "equip" }, items._svrConfig.StrKeys.ToArray());

        // Empty containers and nulls are left out, so the record keeps its defaults.
        var table = new SvrLevelConfig();
        table.LoadLevelConfig(Encoding.UTF8.GetBytes("{\"lvl\":{\"1\":{\"tpid\":1,\"map\":[],\"pvp\":{},\"x\":null}}}"));
        Assert.Equal(new[] { "tpid" }, table._svrConfig["lvl"][1].StrKeys.ToArray());
    }

    [Fact]
    public void CsvRowsFillMappedColumnsAndQuotedCells()
    {
        LanguagePackConfig[] rows = CsvImporter.Parser<LanguagePackConfig>(Shipped("DataBase/LanguagePack.csv"));
        Assert.Contains(rows, r => r.id == "UI_Character_create" && r.key == "entergame" && r.val == "Enter Game");

        byte[] csv = Encoding.UTF8.GetBytes("\uFEFFval,id,other\r\n\"a, \"\"b\"\"\nc\",s1,x\r\n,s2,\n");
        rows = CsvImporter.Parser<LanguagePackConfig>(csv);
        Assert.Equal(2, rows.Length);
        Assert.Equal("a, \"b\"\nc", rows[0].val);
        Assert.Equal("s1", rows[0].id);
        Assert.Null(rows[1].val);
        Assert.Null(rows[1].key);
    }
}
