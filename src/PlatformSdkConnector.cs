/// <summary>
/// The game's side of the platform SDK (sign-in, role report, payment). Login keeps the callbacks;
/// the SDK answers through OnLogin, which keeps the sign-in result (JSON with uid, token and
/// channelid) in ParamLogin and calls back. Each platform overrides the calls it makes.
/// </summary>
public class PlatformSdkConnector
{
    /// <summary>The last sign-in result; empty while nobody is signed in.</summary>
    public string ParamLogin = string.Empty;

    private LoginCallback loginSucc;
    private LoginCallback loginFail;

    public virtual void Init()
    {
    }

    public virtual void Login(LoginCallback cbSucc, LoginCallback cbFail)
    {
        loginSucc = cbSucc;
        loginFail = cbFail;
    }

    /// <summary>
    /// Each callback pair is answered once.
    /// </summary>
    public virtual void OnLogin(bool succ, string paramNoti)
    {
        LoginCallback callback = succ ? loginSucc : loginFail;
        if (succ)
        {
            ParamLogin = paramNoti;
        }
        loginSucc = null;
        loginFail = null;
        if (callback != null)
        {
            callback();
        }
    }

    public virtual void Logout()
    {
    }

    public virtual void UpdateRoleInfo(string roleJson)
    {
    }

    public virtual void ExchangeGoods(string payJson)
    {
    }
}
