/*
 * Serializable date-time record whose emptiness is judged only by the seconds field: s starts at
 * cfg_root_base.NullValue, so a fresh instance stays empty until set_datetime or set_time assigns
 * s, while the other fields default to 0.
 */
using System;

[Serializable]
public class cfg_datetime
{
	public int y;
	public int mon;
	public int d;
	public int h;
	public int min;
	public int s = cfg_root_base.NullValue;

	public bool empty()
	{
		return cfg_root_base.IsNullValue(s);
	}

	public bool non_empty()
	{
		return !this.empty();
	}

	public void set_datetime(int _y, int _mon, int _d, int _h, int _min, int _s)
	{
		this.y = _y;
		this.mon = _mon;
		this.d = _d;
		this.h = _h;
		this.min = _min;
		this.s = _s;
	}

	public void set_time(int _h, int _min, int _s)
	{
		this.h = _h;
		this.min = _min;
		this.s = _s;
	}

	public cfg_datetime clone()
	{
		cfg_datetime dt = new cfg_datetime();

		dt.y = this.y;
		dt.mon = this.mon;
		dt.d = this.d;
		dt.h = this.h;
		dt.min = this.min;
		dt.s = this.s;

		return dt;
	}
}
