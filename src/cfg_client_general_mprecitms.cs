/*
 * Wraps a list of int tpids that starts empty. The ai class holds it beside hprecitms.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_mprecitms
{
    public List<int> tpids;
    public cfg_client_general_mprecitms()
    {
        tpids = new List<int>();
    }
}
