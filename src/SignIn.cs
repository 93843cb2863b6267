/*
 * Keeps a sign-in button label in step with the day labels. On start it shows the sign-in text if
 * any day label still shows it, and the signed-in text otherwise. Sign calls ClickSignIn on the
 * GiftChildCtr of each day label that shows the sign-in text.
 */
using UnityEngine;
public class SignIn : MonoBehaviour
{
    public UILabel[] _numLabel;
    public UILabel _butLabel;
    void Start()
    {
        // Invoke finds the method by its name string, so renaming ChuShiHua breaks this call; it
        // runs 0.1 seconds after Start.
        Invoke("ChuShiHua", 0.1f);
    }
    public void Sign()
    {
        for (int i = 0; i < _numLabel.Length; i++)
        {
            if (_numLabel[i].text == SystemManager.database.GetLanguagePark("giftqd", "qiandao"))
            {
                // The GiftChildCtr sits two levels above the label.
                GiftChildCtr giftChildCtr = _numLabel[i].transform.parent.parent.GetComponent<GiftChildCtr>();
                //当月签到是否成功
                bool signSuccess = giftChildCtr.ClickSignIn();
                // The button text changes only when currentStatus is 1 and ClickSignIn succeeded.
                if (giftChildCtr.currentStatus == 1)
                {
                    if (signSuccess)
                    {
                        _butLabel.text = SystemManager.database.GetLanguagePark("giftqd", "yiqiandao");
                    }
                }
            }
        }
    }

    public void ChuShiHua()
    {
        for (int i = 0; i < _numLabel.Length; i++)
        {
            if (_butLabel != null)
            {
                // The first day label still showing the sign-in text wins and ends the loop; with
                // no labels, the button text stays unchanged.
                if (_numLabel[i].text == SystemManager.database.GetLanguagePark("giftqd", "qiandao"))
                {
                    _butLabel.text = SystemManager.database.GetLanguagePark("giftqd", "qiandao");
                    return;
                }
                else
                    _butLabel.text = SystemManager.database.GetLanguagePark("giftqd", "yiqiandao");
            }
        }
    }
}
