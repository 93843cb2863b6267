/*
 * Plain data holder for start and end times, an icon name, an index and a click action.
 */
using System;

public class ProcessIcon {
	public ProcessIcon() {

		
	}

	public int StarTime;
	public int EndTime;
	public string IconName;
	public int index;
	public Action clickFun;

}
