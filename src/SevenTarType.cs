/// <summary>
/// The kinds of the seven-day targets' goals.
/// </summary>
public enum SevenTarType
{
    GMlogin = 0,
    UseGoods = 1,
    ClearPoint = 2,
    Market = 3,
}
