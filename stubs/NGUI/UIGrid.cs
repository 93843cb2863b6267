// Stand-in for NGUI's UIGrid: lays its children out in cells of a fixed size, line by line
// (maxPerLine to a line, 0 for one line), sorted by name when asked.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UILayout
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    public override void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in ChildList(sorting == Sorting.Alphabetic))
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}
