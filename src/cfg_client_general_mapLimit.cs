/*
 * Three int fields, mapid, need and type, all defaulting to 0.
 */
using System;


[Serializable]
public class cfg_client_general_mapLimit
{
    public int mapid;
    public int need;
    public int type;
}
