/*
 * A base component whose virtual tab-click and red-point hooks do nothing unless they are
 * overridden.
 */
using NetSocket.Request;
public class ChargeBackPage : UnityEngine.MonoBehaviour
{
    public  virtual void ClickSecondTogFun()
    {

    }
    public  virtual void ClickCloseSecondTogFun()
    {

    }

    public  virtual void CheckRedPoint()
    {

    }
}
