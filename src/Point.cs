/*
 * Integer 2D point built from float coordinates, with its distance from the origin and its angle
 * in radians.
 */
using System;
using XLua;

  [Hotfix]
public class Point 
{
    private int m_x;
    private int m_y;

    public Point(float x = 0, float y = 0)
    {
        // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes 2 and
        // 3.5 becomes 4.
        SetXY(System.Convert.ToInt32(x), System.Convert.ToInt32(y));
    }

    public int x { get => m_x; set => m_x = value; }
    public int y { get => m_y; set => m_y = value; }

    public void SetXY(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
	
	public double GetMagnitude()
	{
		// For (3, 4) this gives 5.
		return Math.Sqrt(x*x + y*y);
	}
	
	public double GetArgument()
	{
		// Returns radians in the range -π to π, measured from the positive x axis.
		return Math.Atan2(y, x);
	}
}
