/*
 * Defines a PadBase subclass whose Start and Update methods are empty.
 */
using UnityEngine;
using XLua;

public class Pad_Taming : PadBase
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
