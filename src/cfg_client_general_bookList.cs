using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_bookList
{
    public List<cfg_client_general_book> book;

    public cfg_client_general_bookList()
    {
        this.book = new List<cfg_client_general_book>();
    }
}
