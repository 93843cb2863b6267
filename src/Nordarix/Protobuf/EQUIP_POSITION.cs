namespace Nordarix.Protobuf
{
    /// <summary>
    /// The equipment slots, as the item config's "pos" numbers them: the right-hand weapon is 6
    /// (the slot the forge screens list first), the coat 3; some weapons come as left-hand ones (7).
    /// </summary>
    public enum EQUIP_POSITION
    {
        EQU_POS_COAT = 3,
        EQU_POS_WPNR = 6,
        EQU_POS_WPNL = 7,
    }
}
