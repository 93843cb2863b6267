using UnityEngine;
using XLua;
using Cross;

public class Wuxunupdate : MonoBehaviour {
    public GameObject list;
    public Transform rowlist;
    float height;
	public UIScrollView _list;

    // Use this for initialization
    void Start () {
        int num = 0;
        // Only active rows count toward the height.
        for (int i = 0; i < rowlist.childCount; i++)
        {
            if (rowlist.GetChild(i).gameObject.activeSelf)
            {
                num++;
            }
        }
        // Each visible row is taken as 36 units tall.
        height = num * 36;
    }

	void control(){
		if (_list.isDragging) {
		}
	}

	void controldown(){
		if (_list.isDragging) {
		}
	}

    void Update()
    {

    }
}
