/*
 * Config root whose own DeserializeAll rebuilds the item dictionary; cfg_root_base.DeserializeAll
 * finds this method by reflection and calls it instead of walking fields.
 */
using System;

[Serializable]
public class cfg_client_item_root : cfg_root_base
{
	public cfg_client_item_item_dict item = new cfg_client_item_item_dict();
	public void DeserializeAll()
	{
		DeserializeAllDict();
		DeserializeAllPublic();
	}

	public void DeserializeAllDict()
	{
		item.OnAfterDeserialize();
	}

	public void DeserializeAllPublic()
	{
	}

}
