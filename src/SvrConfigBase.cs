using System.Text;
using Cross;
using LitJson;

/// <summary>
/// A server config table (do.php get_conf) as the game server sends it: a JSON document, read
/// into the Variant tree that the ParseVariantGeneData readers walk. An object becomes an
/// ordered string-keyed dictionary, or an int-keyed one when every key is an integer; arrays,
/// integers, floats, strings and booleans keep their kind. Nulls and empty containers are left
/// out, so the field keeps its default.
/// </summary>
public class SvrConfigBase
{
	public Variant _svrConfig;

	public SvrConfigBase()
	{
		_svrConfig = new Variant();
	}

	protected void LoadTree(byte[] data)
	{
		_svrConfig = ReadTree(data);
	}

	public static Variant ReadTree(byte[] data)
	{
		return ToVariant(JsonMapper.ToObject(Encoding.UTF8.GetString(data)));
	}

	public static Variant ToVariant(JsonData json)
	{
		if (json == null)
			return null;

		switch (json.GetJsonType())
		{
			case JsonType.Object:
			{
				Variant ret = new Variant();
				bool intKeys = json.Count > 0;
				int intKey;
				foreach (string key in json.Keys)
					intKeys = intKeys && int.TryParse(key, out intKey);
				if (intKeys)
					ret.setToIntkeyDct(json.Count);
				else
					ret.useDct();
				foreach (string key in json.Keys)
				{
					Variant val = ToVariant(json[key]);
					if (val == null)
						continue;
					if (intKeys)
						ret[int.Parse(key)] = val;
					else
						ret[key] = val;
				}
				return ret.Count > 0 ? ret : null;
			}
			case JsonType.Array:
			{
				Variant ret = new Variant();
				for (int i = 0; i < json.Count; ++i)
				{
					Variant val = ToVariant(json[i]);
					if (val != null)
						ret.pushBack(val);
				}
				return ret.Count > 0 ? ret : null;
			}
			case JsonType.Int:
				return (int)json;
			case JsonType.Long:
				return (long)json;
			case JsonType.Double:
				return (float)(double)json;
			case JsonType.Boolean:
				return (bool)json;
			case JsonType.String:
				return (string)json;
		}
		return null;
	}
}
