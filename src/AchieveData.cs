using NetSocket.Request;

/// <summary>
/// The achievement goals (s2c_achieve_res): whether the first answer came.
/// </summary>
public class AchieveData
{
    public bool _isInit;

    private s2c_achieve_res _achieve;

    public void AchieveRes(s2c_achieve_res msg)
    {
        _achieve = msg;
    }
}
