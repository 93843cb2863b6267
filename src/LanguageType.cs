/// <summary>
/// The languages that the client ships; the order follows LocalizationManager.LanguageStrs
/// ("_CN", "_EN", "_TAI").
/// </summary>
public enum LanguageType
{
    simplechinese,
    English,
    TaiYu,
}
