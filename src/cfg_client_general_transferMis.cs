/*
 * Holds the integer list miss, which starts empty on construction.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_transferMis
{
    public List<int> miss = new List<int>();
}
