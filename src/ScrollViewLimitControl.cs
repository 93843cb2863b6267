/*
 * Counts the children under Parent and works out how far the scroll view may travel. The row count
 * is multiplied by the row height, and the panel's clip height is subtracted. This runs once in
 * Start.
 */
using UnityEngine;
using XLua;


//此脚本是为了限制只有当ScrollView的子节点数量足够多时才可以滑动,还需要调裁剪区域.

public class ScrollViewLimitControl : MonoBehaviour {

    public int limitCount;              //限制的子节点数量                  --> get from Childrens
    public GameObject arr;
    public Transform Parent;            //被限制ScrollView最大偏移的子节点的父节点
    public int ColumnLimit;             //每行最多几个
    public int EachColumnDis;           //每行Item的Y轴上长度
    public UIPanel MyPanel;             //This Scroll View

    private float MaxDisY;              //当前Scroll View 最大的偏移量


    public ScrollViewLimitControl()
        : base()
    {
    }
    /// <summary>
    /// 当前ScrollView的最大偏移值.
    /// </summary>
    private void GetMaxOffsetDis()
    {
        GetChildCount();
        // Rows are rounded up: 7 children at 3 per row give 3 rows.
        int t_maxHeight = Mathf.CeilToInt((float)limitCount / ColumnLimit);
        float originY = gameObject.GetComponent<UIPanel>().finalClipRegion.w;
        // 3 rows of 100 with a clip height of 250 give 50; this is negative when the content is
        // shorter than the clip.
        MaxDisY = t_maxHeight * EachColumnDis - originY;
    }

    /// <summary>
    /// limitCount = childs.Count
    /// </summary>
    private void GetChildCount()
    {
        // Without Parent, limitCount keeps its inspector value.
        if (Parent != null)
        {
            limitCount = Parent.childCount;
        }
    }

    void Start()
    {
        GetMaxOffsetDis();
    }

    void Update()
    {
    }

}
