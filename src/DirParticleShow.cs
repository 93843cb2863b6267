using UnityEngine;

/// <summary>
/// The arrow effect at the player's feet pointing the way to a place (a cutscene's goal).
/// </summary>
public class DirParticleShow : MonoBehaviour
{
    private static DirParticleShow _instance;

    public static DirParticleShow Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The arrow's effect; made when first shown.
    /// </summary>
    public GameObject dirObj;

    private Vector3 _target;
    private bool _showing;

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    /// <summary>
    /// Points to a place of the map (x, y).
    /// </summary>
    public void Show(Vector2 target)
    {
        _target = new Vector3(target.x, 0f, target.y);
        _showing = true;
        if (dirObj == null)
        {
            dirObj = new GameObject("dir");
            dirObj.transform.parent = transform;
        }
        dirObj.SetActive(true);
    }

    public void Hide()
    {
        _showing = false;
        if (dirObj != null)
        {
            dirObj.SetActive(false);
        }
    }

    public void DestroyDir()
    {
        _showing = false;
        if (dirObj != null)
        {
            Destroy(dirObj);
            dirObj = null;
        }
    }

    private void Update()
    {
        if (!_showing || dirObj == null || PlayController.Instance == null || PlayController.Instance.CacheTrans == null)
        {
            return;
        }
        Vector3 from = PlayController.Instance.CacheTrans.position;
        dirObj.transform.position = from;
        dirObj.transform.LookAt(new Vector3(_target.x, from.y, _target.z));
    }
}
