// Stand-in for NGUI's UITable: lays its children out in a table (columns to a row, 0 for one
// row), each cell as wide as its column's widest child and as tall as its row's tallest, with
// padding around each, sorted by name when asked.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UILayout
{
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool sorting;

    public override void Reposition()
    {
        List<Transform> list = ChildList(sorting);
        int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
        int rows = (list.Count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < list.Count; ++i)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i], list[i]);
            Vector3 scale = list[i].localScale;
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x * scale.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y * scale.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
            {
                int i = r * cols + c;
                Transform t = list[i];
                Vector3 scale = t.localScale;
                // The child's top left corner goes to the cell's, past the padding.
                t.localPosition = new Vector3(x + padding.x - bounds[i].min.x * scale.x, y - padding.y - bounds[i].max.y * scale.y, t.localPosition.z);
                x += colWidth[c] + padding.x * 2f;
            }
            y -= rowHeight[r] + padding.y * 2f;
        }
    }
}
