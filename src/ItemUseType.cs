/// <summary>
/// Wraps one inventory item: it looks up the item's configuration row in CfgDatabase.svrItemConfig
/// by template id, turns the incoming item data into an EquipInfo, and offers lookups into that row
/// that tolerate a missing row. Subclasses differ only in the type property. Create picks the
/// subclass from a BagItemType, and Init(uint) reads type to decide whether to load the row and
/// quality. Call Create first, then one of the Init overloads, before using any getter. When no row
/// was found, the getters return 0, null or an empty string.
/// </summary>
public abstract class BagItem {
    public float cdTime = 0f;
    public BaseItemInfo wareinfo = null;
    /// <summary>
    /// Configuration row for info.tpid. It is null when the table has no entry, and every getter
    /// below checks for that.
    /// </summary>
    public cfg_var_base baseItemTemp;
    /// <summary>
    /// After Init(BaseItemInfo) this always holds an EquipInfo, whatever kind of item data was
    /// passed in.
    /// </summary>
    public EquipInfo info;
    public BagItemType bagType;

    #region 物品位置
    PositionType _posType;
    public virtual PositionType posType
    {
        set
        {
            _posType = value;
        }
        get
        {
            return _posType;
        }
    }
    #endregion

    #region 初始化
    public virtual void Init(BaseItemInfo item)
    {
        baseItemTemp =CfgDatabase.svrItemConfig.get_item_conf(item.tpid);
        uint qual = 0;

        // A missing row is only logged and Init carries on. qual then stays 0 and all config
        // getters fall back to their defaults.
        if (baseItemTemp == null)
        {
            UnityEngine.Debug.LogError("baseItemTemp is null   tpid is " + item.tpid);
        }
        if (baseItemTemp != null && baseItemTemp.ContainsKey("qual"))
        {
            qual = (uint)baseItemTemp.GetInt("qual");
        }

        // EquipInfo is tested first, and an EquipInfo passed in is used as is, with only its qual
        // overwritten from config. The ItemInfo test comes before the BaseItemInfo one so that the
        // richer copy path is taken.
        if (item is EquipInfo)
        {
            info = (EquipInfo)item;
            info.qual = qual;
        }
        else if (item is ItemInfo)
        {
            // Copies the ItemInfo fields into a fresh EquipInfo, and config quality replaces any
            // quality the source had.
            info = new EquipInfo();
            info.id = ((ItemInfo)item).id;
            info.tpid = ((ItemInfo)item).tpid;
            info.bnd = ((ItemInfo)item).bnd;
            info.cnt = ((ItemInfo)item).cnt;
            info.expire = ((ItemInfo)item).expire;
            info.flvl = ((ItemInfo)item).flvl;
            info.fpt = ((ItemInfo)item).fpt;
            info.fp = ((ItemInfo)item).fp;
            info.exatt = ((ItemInfo)item).exatt;
            info.ex_att_grp = ((ItemInfo)item).ex_att_grp;
            info.flag = ((ItemInfo)item).flag;
            info.qual = qual;
            // The stone list is rebuilt as a new list holding the same elements. A null source
            // list leaves info.stn unset.
            if (((ItemInfo)item).stn != null)
            {
                info.stn = new System.Collections.Generic.List<StoneInfo>();
                for (int i = 0; i < ((ItemInfo)item).stn.Count; i++)
                {
                    info.stn.Add(((ItemInfo)item).stn[i]);
                }
            }
            info.veriex_cnt = ((ItemInfo)item).veriex_cnt;

            // addition_att gets a new AdditionAttInfo with att_id and att_lvl copied, so the copy
            // does not share the source object.
            if (((ItemInfo)item).addition_att != null)
            {
                info.addition_att = new AdditionAttInfo();
                info.addition_att.att_id = ((ItemInfo)item).addition_att.att_id;
                info.addition_att.att_lvl = ((ItemInfo)item).addition_att.att_lvl;
            }
            info.fh = ((ItemInfo)item).fh;
            info.dura = ((ItemInfo)item).dura;
            info.wh = ((ItemInfo)item).wh;
            info.bcnt = ((ItemInfo)item).bcnt;
            info.kcnt = ((ItemInfo)item).kcnt;
            info.brk = ((ItemInfo)item).brk;
            info.t_lvl = ((ItemInfo)item).t_lvl;
        }
        else if (item is BaseItemInfo)
        {
            // Any other BaseItemInfo carries only the basic fields, so the extended EquipInfo
            // fields keep their defaults.
            info = new EquipInfo();
            info.id = item.id;
            info.tpid = item.tpid;
            info.bnd = item.bnd;
            info.cnt = item.cnt;
            info.expire = item.expire;
            info.qual = qual;
        }
    }

    //强制复写，这是给不是从服务器发过来的数据专用的
    public virtual void Init(uint itemId)
    {
        // An existing info is kept and only its tpid is replaced, so the fields from an earlier
        // Init survive.
        if (info == null)
        {
            info = new EquipInfo();
        }
        info.tpid = itemId;

        // Generic, Equement and the zero enum value load the row and quality. If the row is
        // missing it returns early, leaving qual at its previous value.
        if (type == BagItemType.Generic || type == BagItemType.Equement|| type == 0)
        {
            baseItemTemp = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
            if (baseItemTemp == null)
            {
                return;
            }
            if (baseItemTemp.ContainsKey("qual"))
                info.qual = (uint)baseItemTemp.GetInt("qual");
        }
        else if (type == BagItemType.Skill)
        {
            // Skill loads the row but not quality. Book and NONE_BAG_TYPE leave baseItemTemp as it
            // was, so on a fresh object the getters return their defaults.
            baseItemTemp = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
        }
    }

    #endregion

    #region 物品类型
    /// <summary>
    /// 获取物品类型
    /// </summary>
    public virtual BagItemType type
    {
        get
        {
            // The base class reports NONE_BAG_TYPE, and each subclass overrides this. Init(uint)
            // depends on it.
            return BagItemType.NONE_BAG_TYPE;
        }
    }


    /// <summary>
    /// 物品生产
    /// </summary>
    /// <param name="itType"></param>
    /// <returns></returns>
    public static BagItem Create(BagItemType itType)
    {
        // Any value not listed falls through to GenericItem, so an unknown type still yields a
        // usable item.
        switch (itType)
        {
            case BagItemType.Generic:
                return new GenericItem();
            case BagItemType.Equement:
                return new EquipmentItem();
            case BagItemType.Skill:
                return new SkillItem();
            case BagItemType.Book:
                return new BoolSkillItem();
            case BagItemType.NONE_BAG_TYPE:
                return new NoneBagItem();
            default:
                return new GenericItem();
        }
    }
    #endregion

    #region 物品配置项获取

    public string itemName
    {
        get
        {
            // Without a row the name is empty, even though info.tpid may be set.
            if (baseItemTemp != null)
            {
                // For tp other than 3, the localized name from the "itemname" table is returned
                // directly. For tp 3, the row's own "itemname" field is used when the localized
                // lookup comes back null or empty.
                if(baseItemTemp.GetInt("tp") != 3)
                    return SystemManager.database.GetLanguagePark("itemname",info.tpid.ToString());
                else
                {
                    string name = SystemManager.database.GetLanguagePark("itemname", info.tpid.ToString());
                    if (name.IsNullOrEmpty() && baseItemTemp.ContainsKey("itemname"))
                        return baseItemTemp.GetStr("itemname");
                    else
                        return name;
                }
            }
            else
                return string.Empty;
        }
    }

    /// <summary>
    /// 根据配置表格式化
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public int GetBaseItemTempValueInt(string value)
    {
        // A missing row or key gives 0, which cannot be told apart from a stored 0.
        if(baseItemTemp != null && baseItemTemp.ContainsKey(value))
        {
            return baseItemTemp.GetInt(value);
        }
        return 0;
    }

    public System.Collections.Generic.List<int> GetBaseItemTempValueIntList(string value)
    {
        // Returns null, not an empty list, when the row or key is missing, so callers must check
        // for null.
        if (baseItemTemp != null && baseItemTemp.ContainsKey(value))
        {
            return baseItemTemp.GetIntList(value);
        }
        return null;
    }

    public string GetBaseItemTempValueStr(string value)
    {
        if (baseItemTemp != null && baseItemTemp.ContainsKey(value))
        {
            return baseItemTemp.GetStr(value);
        }
        return null;
    }

    /// <summary>
    /// 获取物品立Obj
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public object GetBaseItemTempValueObj(string value)
    {
        if (baseItemTemp != null && baseItemTemp.ContainsKey(value))
        {
            return baseItemTemp.GetObj(value);
        }
        return null;
    }

    /// <summary>
    /// 物品配置表有无该字段
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool ContainsBaseItemTempValue(string value)
    {
        return baseItemTemp != null && baseItemTemp.ContainsKey(value);
    }

    /// <summary>
    /// 获取物品的TP位
    /// </summary>
    /// <returns></returns>
    public int GetBaseItemTempTpid()
    {
        // Reads "tp" without a ContainsKey check, unlike the GetBaseItemTempValue methods.
        if (baseItemTemp == null) return 0;
        return baseItemTemp.GetInt("tp");
    }

    /// <summary>
    /// 获取物品的Carrlvl
    /// </summary>
    /// <returns></returns>
    public int GetBaseItemCarrlvl()
    {
        if (baseItemTemp == null) return 0;

        if (baseItemTemp != null && baseItemTemp.ContainsKey("attchk"))
        {
           // Scans the "attchk" entries and returns the equal value of the first one named
           // "carrlvl". It returns 0 when there is no such entry.
           var attchks =  baseItemTemp.GetItemAttchks("attchk");
            for(int i =0;i< attchks.Count;i++)
            {
                if (attchks[i].name == "carrlvl")
                    return attchks[i].equal;
            }
        }
        return 0;
    }

    /// <summary>
    /// 获取物品的Level
    /// </summary>
    /// <returns></returns>
    public int GetBaseItemLevel()
    {
        if (baseItemTemp == null) return 0;

        if (baseItemTemp != null && baseItemTemp.ContainsKey("attchk"))
        {
            // Same scan as GetBaseItemCarrlvl, but it returns the min value of the first entry
            // named "level".
            var attchks = baseItemTemp.GetItemAttchks("attchk");
            for (int i = 0; i < attchks.Count; i++)
            {
                if (attchks[i].name == "level")
                    return attchks[i].min;
            }
        }
        return 0;
    }
    #endregion
}
//技能物品
public class SkillItem : BagItem
{
    public override BagItemType type
    {
        get
        {
            // Makes Init(uint) load the row without reading quality.
            return BagItemType.Skill;
        }
    }
}

/// <summary>
/// Create maps BagItemType.Book to this class.
/// </summary>
public class BoolSkillItem : BagItem
{
    public override BagItemType type
    {
        get
        {
            // Init(uint) loads no config for this type.
            return BagItemType.Book;
        }
    }
}

//装备物品
public class EquipmentItem : BagItem
{
    public override BagItemType type
    {
        get
        {
            // Init(uint) loads the row and quality for this type.
            return BagItemType.Equement;
        }
    }
}

//泛用物品
public class GenericItem : BagItem
{
    public override BagItemType type
    {
        get
        {
            // This is also the fallback type that Create returns for unlisted values.
            return BagItemType.Generic;
        }
    }
}

//无物品类型
public class NoneBagItem : BagItem
{
    public override BagItemType type
    {
        get
        {
            // Same value as the base property. It is created for NONE_BAG_TYPE, and Init(uint)
            // loads no config for it.
            return BagItemType.NONE_BAG_TYPE;
        }
    }
}
