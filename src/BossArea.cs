/*
 * Serializable bundle of scene references and two plain values for one boss entry: labels,
 * buttons, a model panel, a texture and a kill marker, with no logic of its own.
 */
using UnityEngine;
using System;
[Serializable]
public class BossArea
{
	public GameObject obj;
	
	public UILabel area;

	public UILabel BossName;
	
	public UILabel ReliveTime;
	
	public UILabel DropItem;

	public GameObject AttionBtn;
	
	public GameObject HasAttion;
	
	public GuiModelBag modepanel;
	
	public TextureManager BossNameSprite;
	
	public GameObject Kill;
	
	public long NextTime;

	public bool isBackTime;
}
