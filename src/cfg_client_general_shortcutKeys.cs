/*
 * Gives each career id a shortcut setup: one item-id list and one skill record with skill ids,
 * career, recommended skill and rage skill.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_shortcutKeys
{
    /// <summary>
    /// 职业区分ID
    /// </summary>
    public int id;
    /// <summary>
    /// Both nested objects are created with the parent, so items and skill are non-null on a new
    /// instance.
    /// </summary>
    public cfg_client_general_shortcutKeys_items items = new cfg_client_general_shortcutKeys_items();
    public cfg_client_general_skill skill = new cfg_client_general_skill();
}

[Serializable]
public class cfg_client_general_shortcutKeys_items
{
    /// <summary>
    /// 道具ID
    /// </summary>
    public List<int> id = new List<int>();
}

[Serializable]
public class cfg_client_general_skill
{
    public List<int> id = new List<int>();
    /// <summary>
    /// 职业ID
    /// </summary>
    public int carr;
    /// <summary>
    /// 气功推荐技能
    /// </summary>
    public int sid;
    /// <summary>
    /// 怒气技能
    /// </summary>
    public int angery_id;
}
