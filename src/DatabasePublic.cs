/*
 * Holds the public config root, created empty at construction.
 */
using System;
using UnityEngine;

[Serializable]
public class DatabasePublic : MonoBehaviour
{
	public cfg_public_root data;
	public DatabasePublic()
	{
		data = new cfg_public_root ();
	}
}
