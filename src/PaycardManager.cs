/// <summary>
/// The kinds of pay card (monthly card) whose state the web server keeps.
/// </summary>
public class PaycardManager
{
    public enum PaycardType
    {
        Gold = 1,       //金币
        Yuanbao = 2,    //元宝
        Etcticket = 3   //点券
    }
}
