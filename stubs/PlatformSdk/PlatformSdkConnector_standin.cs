// Stand-in for the platform's sign-in and payment SDK (the service that PlatformSdkConnector_android
// reaches on the device). Nothing is rebuilt: sign-in takes the account the player typed (handed in
// by PlatformSdkManager) and answers with it as the SDK's result; an empty account is a failed
// sign-in. Every payment is answered unpaid; only a test's own call to SetPaymentAnswer changes that.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public class PlatformSdkConnector_standin : PlatformSdkConnector
{
    private static bool s_PaymentAnswer;

    private readonly Func<string> m_Account;
    private readonly Func<string> m_Token;

    /// <summary>The last order handed to ExchangeGoods, and whether it was answered paid.</summary>
    public string LastOrder;
    public bool LastOrderPaid;

    public PlatformSdkConnector_standin(Func<string> account, Func<string> token)
    {
        m_Account = account;
        m_Token = token;
    }

    /// <summary>For tests only: how the following payments are answered.</summary>
    public static void SetPaymentAnswer(bool paid)
    {
        s_PaymentAnswer = paid;
    }

    public override void Login(LoginCallback cbSucc, LoginCallback cbFail)
    {
        base.Login(cbSucc, cbFail);
        string account = m_Account != null ? m_Account() : null;
        if (string.IsNullOrEmpty(account))
        {
            OnLogin(false, null);
            return;
        }
        Dictionary<string, string> result = new Dictionary<string, string>();
        result["uid"] = account;
        result["token"] = m_Token != null ? m_Token() ?? string.Empty : string.Empty;
        result["channelid"] = "0";
        OnLogin(true, JsonSerializer.Serialize(result));
    }

    public override void Logout()
    {
        ParamLogin = string.Empty;
    }

    public override void ExchangeGoods(string payJson)
    {
        LastOrder = payJson;
        LastOrderPaid = s_PaymentAnswer;
        Debug.Log("payment " + (LastOrderPaid ? "paid" : "unpaid") + ": " + payJson);
    }
}
