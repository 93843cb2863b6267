/// <summary>
/// Wraps an itm with an id and fintm; itm.flvl_exp starts at -9999999, the same value as
/// constants_define.INT_MIN.
/// </summary>
public class itmary
{
    public uint id;
    public itm itm;
    public uint fintm;
}

public class itm {
        public uint id;
        public uint cnt;
        public uint flvl;
        public int flvl_exp=  -9999999;
}
