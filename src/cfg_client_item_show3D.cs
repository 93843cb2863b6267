/*
 * Serializable display-settings record of numeric fields plus a rotationAxis string that starts
 * empty rather than null, so IsNullValue treats it as unset.
 */
using System;

[Serializable]
public class cfg_client_item_show3D
{
	public int chaid;
	public float scale;
	public int x;
	public int y;
	public int height;
	public float rotationY;
	public int rotationX;
	public float rotationZ;
	public int shakeSpeed;
	public int rangY;
	public float rotationSpeed;
	public string rotationAxis = string.Empty;
	public int cid;
	public int ori;
}
