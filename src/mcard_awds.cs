/*
 * A plain pair of day and can_fetch values with no constructor delegate.
 */
using System;
using Random = System.Random;

public class mcard_awds
{
    public uint day;
    public uint can_fetch;
}
