/*
 * Holds one entry: show, sex, camp and carr start at -9999999, mktp is a signed int defaulting to
 * 0, and the other ten fields are unsigned and default to 0.
 */
using System;
using Random = System.Random;


public class msg_php_itm {
    public int show = -9999999;
    public int sex = -9999999;
    public int camp = -9999999;
    public int carr = -9999999;
    public int mktp;
    public uint bnd;
    public uint id;
    public uint cnt;
    public uint real_prices;
    public uint prices;
    public uint buycnt;
    public uint broadcast;
    public uint idx;
    public uint isbndyb;
    public uint racid;
}
