/*
 * Exposes the auto-battle mprecitms and hprecitms id lists from the client AI config in data,
 * reading through the nested config each time they are asked for.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DatabaseClientAI : MonoBehaviour
{
    public cfg_client_ai_root data;

    public DatabaseClientAI()
    {
        data = new cfg_client_ai_root();
    }

    public List<int> mpRecItms
    {
        get
        {
            return data.ai.autobattle.mprecitms.tpids;
        }
    }

    public List<int> hpRecItms
    {
        get
        {
            return data.ai.autobattle.hprecitms.tpids;
        }
    }
}
