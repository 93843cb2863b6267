/*
 * Fills a clan log row's entry and time labels, skipping any label left unassigned, and can
 * destroy its own row object.
 */
using UnityEngine;

public class clanLog : MonoBehaviour
{

    public UILabel value;
    public UILabel time;

    public void setvalue(string str)
    {
        if (value != null)
        {
            value.text = str;
        }
    }
    public void settime(string str)
    {
        if (time != null)
        {
            time.text = str;
        }
    }

    public void _Destoryself()
    {
        GameObject.Destroy(this.gameObject);
    }
}
