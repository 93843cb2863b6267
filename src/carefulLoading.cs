/*
 * Computes a loading-progress value that ramps from min to max, one equal step per material.
 */
using UnityEngine;

public class carefulLoading
{
    int count;
    //进度条的起始和终止值
    float min, max;

    int index;
    //每一帧进度的增量值
    float step;
    //当前进度值
    float cur;

    Material[] m_mats;
    public carefulLoading(Material[] mats, int min1, int max1)
    {
        m_mats = mats;
        if (m_mats != null)
        {
            count = mats.Length;
            cur = min1;
            min = min1;
            max = max1;
            index = 1;
            step = 0;
            if (count > 0)
            {
                // With 4 materials from 0 to 100, step is 25; index starts at 1, so the first
                // update gives 50.
                step = (max - min) / count;
            }
        }
    }
    public void update()
    {
        index++;
        cur = min + index * step;
        if (cur > max)
        {
            cur = max;
        }
    }

    Vector2 touchPosition;
}
