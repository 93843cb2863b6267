/*
 * Mutable holder of three public integers, h, min and s, with an empty constructor.
 */
using UnityEngine;

public class DtbORDte
{
    public int h;
    public int min;
    public int s;
    public DtbORDte()
    {

    }
}
