using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's mails: its own (_mail_list) and the ones to all players (_Gmail_list), their
/// contents once read; asking for the lists and mails, taking the items, deleting.
/// </summary>
public class MailData
{
    public List<mails> _mail_list = new List<mails>();
    public List<mails> _Gmail_list = new List<mails>();

    private Dictionary<uint, s2c_get_mail> _read = new Dictionary<uint, s2c_get_mail>();

    public void get_mail_list(int begin, uint cnt, int glbmail)
    {
        c2s_get_mail_list msg = new c2s_get_mail_list();
        msg.begin = begin;
        msg.cnt = cnt;
        msg.glbmail = glbmail;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_mail(uint id, uint glbmail)
    {
        c2s_get_mail msg = new c2s_get_mail();
        msg.mailid = id;
        msg.glbmail = (int)glbmail;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_mail_item(uint id, int glbmail)
    {
        c2s_get_mail_item msg = new c2s_get_mail_item();
        msg.mailid = id;
        msg.glbmail = glbmail;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void del_mail(uint id)
    {
        c2s_del_mail msg = new c2s_del_mail();
        msg.mailid = id;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The mails to all players listed; each new one is kept as listed (its flag says whether it was read, which the
    /// list's answer looks at for the main screen's mail tip) and asked for.
    /// </summary>
    public void set_glbMailList(s2c_get_mail_list msg)
    {
        Ask(msg, _Gmail_list, 1);
    }

    public void set_ptMailList(s2c_get_mail_list msg)
    {
        Ask(msg, _mail_list, 0);
    }

    private void Ask(s2c_get_mail_list msg, List<mails> list, uint glbmail)
    {
        if (msg.mails == null)
        {
            return;
        }
        for (int i = 0; i < msg.mails.Count; i++)
        {
            uint id = msg.mails[i].id;
            if (!list.Exists(m => m.id == id))
            {
                list.Add(msg.mails[i]);
                get_mail(id, glbmail);
            }
        }
    }

    public void get_glbMail(s2c_get_mail msg)
    {
        Read(msg, _Gmail_list, 1);
    }

    public void get_ptMail(s2c_get_mail msg)
    {
        Read(msg, _mail_list, 0);
    }

    private void Read(s2c_get_mail msg, List<mails> list, int glbmail)
    {
        _read[msg.id] = msg;
        mails m = list.Find(x => x.id == msg.id);
        if (m == null)
        {
            m = new mails();
            m.id = msg.id;
            list.Add(m);
        }
        m.tm = msg.tm;
        m.title = msg.title;
        m.frmcid = msg.frmcid;
        m.flag = msg.flag;
        m.glbmail = glbmail;
        m.msg = msg.msg;
        m.itms_cnt = msg.itm == null ? 0u : (uint)((msg.itm.itm != null ? msg.itm.itm.Count : 0) + (msg.itm.eqp != null ? msg.itm.eqp.Count : 0));
        // The mail screen shown lists it and, when it is the one chosen, shows it.
        mailPanel panel = GUIManager.MailPanel;
        if (panel != null && panel.gameObject.activeSelf)
        {
            if (!panel.mailList.ContainsKey(msg.id))
            {
                panel.mailRank();
            }
            panel.UpdateMail(msg);
        }
    }

    public void got_newGlbMail(s2c_got_new_mail msg)
    {
        Add(_Gmail_list, msg.glbmail);
    }

    public void got_newPtMail(s2c_got_new_mail msg)
    {
        Add(_mail_list, msg.mail);
    }

    private static void Add(List<mails> list, mails m)
    {
        if (m == null)
        {
            return;
        }
        list.RemoveAll(x => x.id == m.id);
        list.Insert(0, m);
    }

    public void lockMail(s2c_lock_mail_res msg)
    {
    }

    /// <summary>
    /// The mail's items were taken.
    /// </summary>
    public void getMailItem(uint id)
    {
        mails m = _mail_list.Find(x => x.id == id);
        if (m == null)
        {
            m = _Gmail_list.Find(x => x.id == id);
        }
        if (m != null)
        {
            m.itms_cnt = 0;
        }
        if (GUIManager.MailPanel != null)
        {
            GUIManager.MailPanel.getMailItem(id);
        }
    }

    public void delMailSuccess(uint id)
    {
        _mail_list.RemoveAll(x => x.id == id);
        _Gmail_list.RemoveAll(x => x.id == id);
        _read.Remove(id);
        if (GUIManager.MailPanel != null)
        {
            GUIManager.MailPanel.DelMail(id);
        }
    }
}
