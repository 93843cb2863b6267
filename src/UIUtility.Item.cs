using System.Collections.Generic;
using System.Text;
using Cross;
using NetSocket.Request;

/// <summary>
/// Items: their links in texts, descriptions, the market, and the chat's special lines.
/// </summary>
public partial class UIUtility
{
	/// <summary>
	/// The link of an item shown in a text: "showitem" and the item's template, id, count, forge
	/// level, excellent grade, flags and bind, joined by '_' (Decode_show_item reads it back).
	/// </summary>
	private static string ItemLink(ItemInfo info)
	{
		return "showitem_" + info.tpid + "_" + info.id + "_" + info.cnt + "_" + info.flvl + "_" + info.exatt + "_" + info.flag + "_" + (info.bnd ? 1 : 0);
	}

	/// <summary>
	/// An item as a link in a text: the text given, or else the item's name in its quality's
	/// colour (and "*count" when a count is given).
	/// </summary>
	public static string Show_item(BagItem bi, string text, int cnt = 0)
	{
		if (string.IsNullOrEmpty(text))
		{
			text = GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString());
			if (cnt > 0)
			{
				text += "*" + cnt;
			}
			text += "[-]";
		}
		return "[url=" + ItemLink(bi.info) + "]" + text + "[/url]";
	}

	/// <summary>
	/// The item of a link made by Show_item or CreatShowItemTIP (built as equipment when its
	/// template's tp is 3).
	/// </summary>
	public static BagItem Decode_show_item(string url)
	{
		string[] parts = url.Split('_');
		ItemInfo info = new ItemInfo();
		info.tpid = uint.Parse(parts[1]);
		if (parts.Length >= 8)
		{
			info.id = uint.Parse(parts[2]);
			info.cnt = uint.Parse(parts[3]);
			info.flvl = uint.Parse(parts[4]);
			info.exatt = int.Parse(parts[5]);
			info.flag = uint.Parse(parts[6]);
			info.bnd = parts[7] == "1";
		}
		cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
		BagItem bi = BagItem.Create((conf != null && conf.GetInt("tp") == 3) ? BagItemType.Equement : BagItemType.Generic);
		bi.Init(info);
		return bi;
	}

	/// <summary>
	/// An item template as a link in a text: the text given, or else the item's name in its
	/// quality's colour.
	/// </summary>
	public static string CreatShowItemTIP(uint tpid, string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
			int qual = (conf != null) ? conf.GetInt("qual") : 0;
			text = GetItemColorbyQual(qual) + SystemManager.database.GetLanguagePark("itemname", tpid.ToString()) + "[-]";
		}
		return "[url=showitem_" + tpid + "]" + text + "[/url]";
	}

	/// <summary>
	/// An item's description, from the item description table; with a bag item, its forge level
	/// and excellent grade are named after it.
	/// </summary>
	public static string createItemDescData(cfg_var_base itemConf, BagItem bi)
	{
		string desc = SystemManager.database.GetLanguagePark("itemdesc", itemConf.GetInt("id").ToString());
		if (bi != null && bi.info.flvl > 0)
		{
			desc += "\\n+" + bi.info.flvl;
		}
		if (bi != null && IsExatt(bi.info))
		{
			desc += "\\n" + SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_exatt");
		}
		return desc;
	}

	private static readonly string[] awardMoneyKeys = { "exp", "gold", "gld", "yb", "bndyb", "openSpace", "skexp", "meript", "nobpt", "w_hexpt", "hexp" };

	/// <summary>
	/// The entries of an award (or a list of awards) to show one per cell: each money it gives as
	/// {key: amount} (GuiBagItem.ShowAwdInfo shows it as its money item), each of its items (itm)
	/// as {tpid, cnt}.
	/// </summary>
	public static Variant GetAwardItems(Variant awd)
	{
		Variant items = new Variant();
		items.setToArr();
		AddAwardItems(items, awd);
		return items;
	}

	private static void AddAwardItems(Variant items, Variant awd)
	{
		if (awd == null)
		{
			return;
		}
		if (awd.isArr)
		{
			for (int i = 0; i < awd.Count; i++)
			{
				AddAwardItems(items, awd[i]);
			}
			return;
		}
		for (int i = 0; i < awardMoneyKeys.Length; i++)
		{
			if (awd.ContainsKey(awardMoneyKeys[i]) && awd[awardMoneyKeys[i]]._int > 0)
			{
				items.pushBack(APP.createGroup(awardMoneyKeys[i], awd[awardMoneyKeys[i]]));
			}
		}
		if (awd.ContainsKey("itm") && awd["itm"].isArr)
		{
			Variant itm = awd["itm"];
			for (int i = 0; i < itm.Count; i++)
			{
				items.pushBack(APP.createGroup("tpid", itm[i].ContainsKey("tpid") ? itm[i]["tpid"] : itm[i]["id"], "cnt", itm[i]["cnt"]));
			}
		}
	}

	/// <summary>
	/// What the market sells.
	/// </summary>
	public static List<cfg_market_sell> get_market_data_sell()
	{
		return CfgDatabase.svrMarketConfig.get_sell_items().ValueList;
	}

	/// <summary>
	/// The first item that the market sells whose template carries the property prop (the
	/// clan-leader seal "cclanl", the clan founding token "crtclan").
	/// </summary>
	public static cfg_var_base GetMarketSellItemByProp(string prop)
	{
		List<cfg_market_sell> sells = get_market_data_sell();
		for (int i = 0; i < sells.Count; i++)
		{
			cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf((uint)sells[i].item_id);
			if (conf != null && conf.ContainsKey(prop))
			{
				return conf;
			}
		}
		return null;
	}

	/// <summary>
	/// The kind of a timed item (the permanent items' type whose list holds it): "pet", "cloak".
	/// </summary>
	public static string get_type_by_tpid(uint tpid)
	{
		List<cfg_client_general_tp> tps = CfgDatabase.clientGeneralConfig.data.permanentItems.tp;
		for (int i = 0; i < tps.Count; i++)
		{
			for (int j = 0; j < tps[i].itm.Count; j++)
			{
				if (tps[i].itm[j].tpid.Contains((int)tpid))
				{
					return tps[i].type;
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Asks the server to put on (add) or take off a worn item.
	/// </summary>
	public static void TakeOffEqup(uint id, bool add)
	{
		c2s_change_eqp msg = new c2s_change_eqp();
		msg.add = add;
		msg.id = id;
		NetworkManager.ClientHandle.Send(msg);
	}

	/// <summary>
	/// The clan contribution that a donation is worth: gold, yb and items each at their rate in
	/// the client's common table (clana_gold gold make one point; one yb and one item make
	/// clana_yb and clana_itm points).
	/// </summary>
	public static int TransferClana(int gold, int yb, int tpid, int cnt)
	{
		int value = 0;
		int goldRate = CfgDatabase.clientGeneralConfig.GetCommonConfInt("clana_gold");
		if (goldRate > 0)
		{
			value += gold / goldRate;
		}
		value += yb * CfgDatabase.clientGeneralConfig.GetCommonConfInt("clana_yb");
		if (tpid > 0)
		{
			value += cnt * CfgDatabase.clientGeneralConfig.GetCommonConfInt("clana_itm");
		}
		return value;
	}

	private static readonly Dictionary<s2c_chat_msg, Variant> specChatCache = new Dictionary<s2c_chat_msg, Variant>();

	/// <summary>
	/// A chat line of the special format (its spec): {msg} from the template of its type, filled
	/// with the player, the clan, the four numbers and the item; null when the line has no spec or its type no
	/// template. Kept per message.
	/// </summary>
	public static Variant CacheSpecChatData(s2c_chat_msg msg)
	{
		Variant data;
		if (specChatCache.TryGetValue(msg, out data))
		{
			return data;
		}
		string template = (msg.spec != null) ? SystemManager.database.GetLanguagePark("chat_spec", msg.spec.tp.ToString()) : null;
		if (!string.IsNullOrEmpty(template))
		{
			s2c_chat_msg.specC spec = msg.spec;
			string item = (spec.itm != null) ? SystemManager.database.GetLanguagePark("itemname", spec.itm.tpid.ToString()) : string.Empty;
			data = APP.createGroup("msg", DebugTrace.Printf(template, spec.name, spec.clname, spec.par.ToString(), spec.par1.ToString(), spec.par2.ToString(), spec.par3.ToString(), item));
		}
		specChatCache[msg] = data;
		return data;
	}

	/// <summary>
	/// The text of a special chat line that has no template: the message's own text.
	/// </summary>
	public static string CacheSpecChatText(s2c_chat_msg msg)
	{
		Variant data = CacheSpecChatData(msg);
		return (data != null) ? data["msg"]._str : msg.msg;
	}

	/// <summary>
	/// The sprite of a chat channel's mark; null for a channel without one.
	/// </summary>
	public static string GetnamebyType(int tp)
	{
		string name = SystemManager.database.GetLanguagePark("chattype", tp.ToString());
		return string.IsNullOrEmpty(name) ? null : name;
	}
}
