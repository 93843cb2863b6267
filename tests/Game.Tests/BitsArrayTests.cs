/*
 * Writes bools, fixed-width signed and unsigned integers and strings into one BitsArray, then
 * reads them back from a second BitsArray given its bytes, in the same order and widths. A second
 * test reads a string from three bytes with no terminator.
 */
using Xunit;

public class BitsArrayTests
{
    [Fact]
    public void RoundTripsBoolsIntegersAndStrings()
    {
        var w = new BitsArray();
        w.write_bool(true);
        w.write_uint(5, 3);
        w.write_int(-77, 8);
        w.write_str("héllo");
        w.write_bool(false);
        // 123456 needs 17 bits, so it fits in 20.
        w.write_uint(123456, 20);
        w.write_int(1000, 12);
        w.write_str("");

        var r = new BitsArray();
        r.set_byte_ary(w.byte_ary);
        Assert.True(r.read_bool());
        Assert.Equal(5u, r.read_uint(3));
        Assert.Equal(-77, r.read_int(8));
        Assert.Equal("héllo", r.read_str());
        Assert.False(r.read_bool());
        Assert.Equal(123456u, r.read_uint(20));
        Assert.Equal(1000, r.read_int(12));
        Assert.Equal("", r.read_str());
    }

    [Fact]
    public void StringWithoutTerminatorReadsEmptyAndKeepsPosition()
    {
        var r = new BitsArray();
        r.set_byte_ary(new byte[] { 0x41, 0x42, 0x43 });
        Assert.Equal("", r.read_str());
        // The failed read leaves the position at 0.
        Assert.Equal(0, r.position);
    }
}
