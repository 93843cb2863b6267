/*
 * Preloads a fixed set of UI atlases and hands them out by name afterwards. StartPreloadUI fills
 * the list and starts one load coroutine per entry. Each load's callback stores the atlas and a
 * lowercased name, and GetPreloadedAtlas matches against that name.
 */
using UnityEngine;
using System.Collections;
public class PreLoadUIManager : MonoBehaviour
{

    public static PreLoadUIManager Instance;
    public PreDownloadAtlas[] predownloadatlas;
    void Awake()
    {
        Instance = this;
    }

    public void StartPreloadUI()
    {
        predownloadatlas = new PreDownloadAtlas[2];
        predownloadatlas[0] = new PreDownloadAtlas();
        predownloadatlas[0].Name = "AllIcon_Atlas";
        predownloadatlas[1] = new PreDownloadAtlas();
        predownloadatlas[1].Name = "ItemFrameEffect_Atlas";
        DownloadAtlas();
    }
    public void DownloadAtlas()
    {
        if (predownloadatlas != null)
        {
            for (int i = 0; i < predownloadatlas.Length; i++)
            {
                // Each entry loads in its own coroutine, so entries can finish in any order.
                StartCoroutine(loadatlas(predownloadatlas[i]));
            }
        }
    }
    public UIAtlas GetPreloadedAtlas(string name)
    {
        for (int i = 0; i < predownloadatlas.Length; i++)
        {
            // Names stay mixed case until their load finishes, so only finished entries can match
            // the lowercased argument.
            if (predownloadatlas[i].Name.Equals(name.ToLower()))
            {
                if (predownloadatlas[i].atlas != null)
                {
                    return predownloadatlas[i].atlas;
                }
            }
        }
        Debug.LogWarning("not this preloaded atlas" + name);
        return null;
    }
    IEnumerator loadatlas(PreDownloadAtlas at)
    {
        string name = at.Name.ToLower();
        
        yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(name, (obj) =>
        {
            if (obj == null)
            {
                Debug.LogError("PreDownloadAtlas  xiazai shibai==="+name);
            }
            // This is assigned even when the load returned null, and lookups skip null atlases.
            at.atlas = obj;
            at.Name = name;
        })
            
               );//检索atlas数据

    }
}
