/*
 * Pairs an id with description entries, each a text and initial value.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_table
{
    public int id;
    public List<cfg_client_general_desc> desc = new List<cfg_client_general_desc>();
}
