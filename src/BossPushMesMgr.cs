/*
 * Keeps a table of boss revival notices keyed by their message text and schedules them as local
 * notifications when the app is paused. InsertBossRelivePushMsgInfo stores each notice's absolute
 * due time and rebuilds boss_reliveMsgInfo from the whole table. BossRelivePushMessages later
 * turns each due time that is still in the future into a delay in seconds for the platform
 * notifier. Awake creates that notifier and publishes this component as Instance.
 */
using UnityEngine;
using Mogo.Util;
using System.Collections.Generic;
using System;

public class BossPushMesMgr : MonoBehaviour
{


    public static BossPushMesMgr Instance;

    /// <summary>
    /// Maps notice text to its due time as DateTime.ToFileTime ticks; because the text is the key,
    /// a repeat report for the same boss and map replaces the earlier time.
    /// </summary>
    public Dictionary<string, long> boss_reliveInfo = new Dictionary<string, long>();

    public List<PushBossMsgInfo> boss_reliveMsgInfo = new List<PushBossMsgInfo>();

    IPushMessage pushMessage;

    void Awake()
    {
        Instance = this;
        pushMessage = PushMessageFactory.CreatePushMessage("Android");   
    }


    public void InsertBossRelivePushMsgInfo(string bossName, string mapName, int reliveTime)
    {
        string content = "BOSS" + bossName + "出现在" + mapName + "速速来抢！";

        if (!boss_reliveInfo.ContainsKey(content))
        {
            DateTime timeNow = DateTime.Now;
            DateTime newDateTime = new DateTime();
            // The due time is now plus reliveTime seconds, stored as file-time ticks (100 ns
            // units) so it can later be compared with a fresh ToFileTime.
            newDateTime = timeNow.AddSeconds(reliveTime);

            long LongDateTime = newDateTime.ToFileTime();

            boss_reliveInfo.Add(content, LongDateTime);
        }else{

            DateTime timeNow = DateTime.Now;
            DateTime newDateTime = new DateTime();
            newDateTime = timeNow.AddSeconds(reliveTime);

            long LongDateTime = newDateTime.ToFileTime();

            // Remove then Add overwrites the old due time for the same notice.
            boss_reliveInfo.Remove(content);
            boss_reliveInfo.Add(content, LongDateTime);

        }

        // Ids start one past GameData.pushMsgLength and are reassigned on every insert in
        // dictionary enumeration order, e.g. a length of 5 gives ids 6, 7 and 8 for three notices.
        int pushMsgId = GameData.pushMsgLength + 1;

        if (boss_reliveInfo != null)
        {
            DateTime timeNow = System.DateTime.Now;
            // The list is rebuilt from scratch so it mirrors the table after every insert.
            boss_reliveMsgInfo.Clear();
            foreach (string key in boss_reliveInfo.Keys)
            {
                PushBossMsgInfo pbmi = new PushBossMsgInfo();

                pbmi.id = pushMsgId;
                pbmi.title = "热血江湖";

                // Type 3 marks boss notices; BossRelivePushMessages schedules only entries of this
                // type.
                pbmi.type = 3;
                pbmi.content = key;

                // Holds the absolute due time in ticks, not a delay.
                pbmi.deletaseconds = boss_reliveInfo[key];

                boss_reliveMsgInfo.Add(pbmi);
                pushMsgId++;

            }
        }
    }

    public void BossRelivePushMessages()
    {
        LoggerHelper.Info("==>MyProject==>BossRelivePushMessages()");
        
        if (boss_reliveMsgInfo != null && boss_reliveMsgInfo.Count > 0)
        {
            LoggerHelper.Info("==>BossRelivePushMessages==>boss_reliveMsgInfo.Length:" + boss_reliveMsgInfo.Count);
            
            
            DateTime timeNow = DateTime.Now;
            
            for (int i = 0; i < boss_reliveMsgInfo.Count; i++)
            {
                PushBossMsgInfo pbmi = new PushBossMsgInfo();
                pbmi = boss_reliveMsgInfo[i];

                if (pbmi.type == 3)
                {
                    // Remaining time in ticks; entries already due (zero or negative) are not
                    // scheduled but stay in the list.
                    long temp = pbmi.deletaseconds - timeNow.ToFileTime();
                    if (temp > 0)
                    {
                        // Ticks to whole seconds, truncating: 35,000,000 ticks give 3 seconds.
                        int deletaSecondsTime = (int)(temp / 10000000);
                        LoggerHelper.Info(" id => " + pbmi.id + "  title => " + pbmi.title + "  pbmi.content => " + pbmi.content + "  deletaSecondsTime => " + deletaSecondsTime);

                        if (pushMessage != null)
                        {
                            LoggerHelper.Info("==> BossRelivePushMessages Set Push Boss Msg ");
                            LoggerHelper.Info(" id => " + pbmi.id + "  title => " + pbmi.title + "  pbmi.content => " + pbmi.content + "  deletaSecondsTime => " + deletaSecondsTime);

                            pushMessage.NotificationMessageBySeconds(pbmi.id, pbmi.title, pbmi.content, deletaSecondsTime);
                        }
                        else
                        {
                            LoggerHelper.Error("==>BossRelivePushMessages == null");
                        }
                        

                    }
                }
                
            }
        }
        else
        {
            LoggerHelper.Info("==>PushMessagesSystemManager.instance == null || SystemManager.instance.boss_reliveMsgInfo.Count == 0:");
        }
    }

    /// <summary>
    /// Notices are scheduled only on pause; resuming does not cancel them here.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        LoggerHelper.Info("==>MyProject==>paused:" + paused);
        
        if (paused == true)
        {
            BossRelivePushMessages();
        }
    }

}
