/*
 * Exercises Variant as a hashed dictionary, an ordered dictionary, an int-keyed dictionary and an
 * array, then checks lookups on missing keys and conversions between text, numbers and bools. Each
 * test builds fresh Variants and asserts on backing fields such as _udct, _dct and _arr as well as
 * on public accessors, so it fixes the storage layout as well as the behaviour.
 */
using System.Collections.Generic;
using Cross;
using Xunit;

public class VariantTests
{
    [Fact]
    public void HashedAndOrderedDictionariesKeepTheirEntriesAndKeyOrder()
    {
        var hashed = new Variant();
        hashed["b"] = 2;
        hashed["a"] = 1;
        // The first string-key assignment on an empty Variant makes it a hashed dictionary, yet
        // StrKeys still lists b before a, in insertion order.
        Assert.NotNull(hashed._udct);
        Assert.True(hashed.isudct && hashed.isDct);
        Assert.Equal(new List<string> { "b", "a" }, hashed.StrKeys);

        // Switching to the ordered mode keeps the entries; StrKeys and _dct pair up by index.
        hashed.useDct();
        hashed["c"] = 3;
        // Key c is new and is appended, while b already exists and is overwritten in place, so the
        // order stays b, a, c with values 20, 1, 3.
        hashed["b"] = 20;
        Assert.Null(hashed._udct);
        Assert.Equal(new List<string> { "b", "a", "c" }, hashed.StrKeys);
        Assert.Equal(new[] { 20, 1, 3 }, hashed._dct.ConvertAll(v => v._int));

        var ints = new Variant();
        ints.setToIntkeyDct();
        ints[7] = "x";
        // In int-key mode the string "9" is stored as int key 9, as IntKeys and ints[9] confirm.
        ints["9"] = "y";
        Assert.True(ints.isIntkeyDct);
        Assert.Equal(new List<int> { 7, 9 }, ints.IntKeys);
        Assert.Equal("y", ints[9]._str);
        Assert.Null(ints._udct);

        var arr = new Variant();
        arr.pushBack(5);
        arr.pushBack("six");
        Assert.True(arr.isArr && !arr.isDct);
        // An array Variant exposes one list under both _arr and _dct.
        Assert.Same(arr._arr, arr._dct);
        Assert.Equal("six", arr[1]._str);
    }

    [Fact]
    public void MissingKeysReadAsNull()
    {
        var dct = new Variant();
        dct.useDct();
        dct["a"] = 1;
        Assert.Null(dct["b"]);
        Assert.False(dct.ContainsKey("b"));
        // An int index on a string-keyed dictionary reads null instead of throwing.
        Assert.Null(dct[3]);

        var arr = new Variant();
        arr.pushBack(1);
        Assert.Null(arr[1]);
        Assert.Null(new Variant(5)["a"]);

        // A null Variant converts to the type's default.
        Variant missing = dct["b"];
        int i = missing;
        string s = missing;
        bool b = missing;
        Assert.Equal(0, i);
        Assert.Null(s);
        Assert.False(b);
    }

    [Fact]
    public void ConversionsReadNumbersFromTextAndTextFromNumbers()
    {
        var v = new Variant("12");
        Assert.Equal(12, v._int);
        Assert.Equal(12u, (uint)v);
        Assert.Equal(12f, (float)v);
        // isInteger reflects the stored type, so a numeric string is not an integer even though it
        // converts to 12.
        Assert.False(v.isInteger);
        Assert.Equal(1.5f, new Variant("1.5")._float);
        // Reading "1.5" as an int gives 1, dropping the fraction.
        Assert.Equal(1, new Variant("1.5")._int);

        Variant n = 300;
        Assert.True(n.isInteger && n.isSignedInteger);
        Assert.Equal("300", (string)n);
        // String concatenation uses the same text conversion as the explicit string cast.
        Assert.Equal("pre300", "pre" + n);
        Assert.Equal(301, n + 1);

        Variant u = 5u;
        Assert.True(u.isInteger && !u.isSignedInteger);
        Assert.True(new Variant("true")._bool);
        Assert.True(new Variant("1")._bool);
        Assert.False(new Variant("0")._bool);
        Assert.Equal("2.5", new Variant(2.5f)._str);
    }
}
