/*
 * Holds actice and day; can_fatch starts at -9999999 rather than 0.
 */
using System;
using Random = System.Random;

public class msg_month_card
{
    public uint actice;
    public uint day;
    public int can_fatch = -9999999;
}
