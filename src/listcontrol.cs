using UnityEngine;

/// <summary>
/// Holds only a scroll bar reference.
/// </summary>
public class listcontrol : MonoBehaviour 
{

    public UIScrollBar prefab;//真 滚动条 
	// Use this for initialization
	void Start () 
	{

	}

    void Update()
    {

    }

}
