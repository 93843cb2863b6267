/*
 * Six int settings, grouped as min_cnt and max_cnt, min_yb and max_yb, expire_tm and fetch_npcid,
 * all zero by default.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_red_paper{
	public int max_cnt;//最大发送数量
	public int max_yb;//最大钻石数
	public int expire_tm;//红包失效时间(单位==天数）
	public int min_yb;//退回钻石
	public int min_cnt;//最小发送数量
	public int fetch_npcid;//抢红包NPCID

	public cfg_general_red_paper(){
	
	}
}
