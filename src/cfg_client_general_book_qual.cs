using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_book_qual
{
    public int qual;
    public List<int> bkid;

    public cfg_client_general_book_qual()
    {
        this.bkid = new List<int>();
    }
}
