/*
 * Counts active rows under rowlist at start and derives a content height of 36 per shown row.
 */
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
        int shownRows = 0;
        for (int i = 0; i < rowlist.childCount; i++)
        {
            if (rowlist.GetChild(i).gameObject.activeSelf)
            {
                shownRows++;
            }
        }
        // E.g. four active rows give a height of 144.
        height = shownRows * 36;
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
