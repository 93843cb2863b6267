/*
 * Builds the notifier that matches an exact, case-sensitive platform name and calls its InitState
 * before returning it.
 */
using UnityEngine;
using System;

public class PushMessageFactory
{
    static public IPushMessage CreatePushMessage(string type)
    {
        IPushMessage pushMessage = null;

        if (type.Equals("Android"))
        {
            pushMessage = new PushMessage_Android();
        }
        else if (type.Equals("IOS"))
        {
            pushMessage = new PushMessage_IOS();
        }
        pushMessage.InitState();
        return pushMessage;
    }
}
