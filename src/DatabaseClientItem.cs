/*
 * Unity component that holds client item configuration and looks up one item entry by its numeric
 * id.
 */
using UnityEngine;
using System;

[Serializable]
public class DatabaseClientItem : MonoBehaviour
{
    public cfg_client_item_root data = new cfg_client_item_root();

    public cfg_client_item_item get_item_conf(uint tpid)
    {
        cfg_client_item_item conf = null;
        // An id with no entry leaves conf null, so the caller gets null back.
        data.item.TryGetValue((int)tpid, out conf);
        return conf;
    }
}
