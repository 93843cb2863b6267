/*
 * Six int fields for one entry, with no constructor, so all default to 0.
 */
using System;


[Serializable]
public class cfg_client_general_richman_info
{
    public int step;
    public int potx;
    public int poty;
    public int nori;
    public int tori;
    public int turn_to;
}
