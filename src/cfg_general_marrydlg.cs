/*
 * Serializable record of eight int fields with no nested data.
 */
using System;

[Serializable]
public class cfg_general_marrydlg
{
	public int dalycnt;
	public int addpt;
	public int addmatept;
	public int id;
	public int gold;
	public int bndyb;
	public int yb;
	public int addyb;
}
