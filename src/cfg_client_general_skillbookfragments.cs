/*
 * Holds a fragment list created by a field initializer, so it starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_skillbookfragments
{
    public List<cfg_client_general_fragment> fragment = new List<cfg_client_general_fragment>();
}
