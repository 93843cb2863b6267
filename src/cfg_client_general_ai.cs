/*
 * Holds two separate wrappers, hprecitms and mprecitms. Each wraps an int tpids list, and both are
 * created empty on construction.
 */
using System;


[Serializable]
public class cfg_client_general_ai
{
    public cfg_client_general_hprecitms hprecitms;
    public cfg_client_general_mprecitms mprecitms;
    public cfg_client_general_ai()
    {
        hprecitms = new cfg_client_general_hprecitms();
        mprecitms = new cfg_client_general_mprecitms();
    }
}
