/*
 * Holds the market configuration root. The constructor creates seven collections, and
 * DeserializeAll runs each dictionary's OnAfterDeserialize hook before calling an empty second
 * step.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_market_root:cfg_root_base
{
	public cfg_market_sell_dict sell;
	public List<cfg_market_lottery> lottery;
	public cfg_market_tmgx_sell_dict tmgx_sell;
	public List<cfg_market_hot> hot;
	public cfg_market_clan_dict clan;
	public cfg_market_hsell_dict hsell;
	public cfg_market_bndsell_dict bndsell;
	
	public cfg_market_root():base()
	{

		this.sell = new cfg_market_sell_dict();
		lottery = new List<cfg_market_lottery>();
		tmgx_sell = new cfg_market_tmgx_sell_dict();
		hot = new List<cfg_market_hot>();
		clan = new cfg_market_clan_dict();
		hsell = new cfg_market_hsell_dict();
		bndsell = new cfg_market_bndsell_dict();
	}
	
	public void DeserializeAll()
	{
		DeserializeAllDict();
		DeserializeAllPublic();
	}
	
	/// <summary>
	/// Covers the five dictionary fields; lottery and hot are lists and get no call. A new
	/// dictionary field must be added here, or DeserializeAll skips its hook.
	/// </summary>
	public void DeserializeAllDict()
	{
		this.sell.OnAfterDeserialize();
		tmgx_sell.OnAfterDeserialize();
		clan.OnAfterDeserialize();
		hsell.OnAfterDeserialize();
		bndsell.OnAfterDeserialize();
		
	}
	
	public void DeserializeAllPublic()
	{
		
	}

}

[System.Serializable]
public class cfg_market_sell_dict : SerializableDictionary<int, cfg_market_sell>
{
}
