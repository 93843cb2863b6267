/*
 * Converts both scheduling requests into an absolute date plus a daily-repeat flag and passes them
 * to one shared private method, which is false for delays and true for clock times.
 */
using UnityEngine;
using System;

public class PushMessage_IOS : IPushMessage
{
    public void InitState()
    {

    }

    public void NotificationMessageBySeconds(int int_id, string title, string content, int seconds)
    {
        NotificationMessage(int_id, title, content, System.DateTime.Now.AddSeconds(seconds), false);

    }

    void NotificationMessage(int int_id,string title, string content, DateTime newDate, bool isRepeatDay)
    {
       
    }

    public void NotificationMessageByHour(int int_id, string title, string content, int hour, int minutes)
    {    
        int year, month, day;
        year = DateTime.Now.Year;
        month = DateTime.Now.Month;
        day = System.DateTime.Now.Day;

        // Targets today at hour:minutes and moves to tomorrow if that time has passed: at 21:30,
        // hour 20 and minutes 0 give 20:00 the next day.
        System.DateTime newDate = new DateTime(year, month, day, hour, minutes, 0);

        if (newDate < DateTime.Now)
        {
            newDate = newDate.AddDays(1);
        }

        NotificationMessage(int_id, title, content, newDate, true);
    }

    public void CleanPushMesById(int int_id)
    {
      
    }

    public void CleanAll()
    {

    }


 

}
