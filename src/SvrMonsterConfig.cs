/*
 * Decompresses a zlib buffer of monster records and stores each record under its mid, so
 * get_monster_data can find it once LoadMonsterConfig has run.
 */
using Cross;
using NetSocket;
using Ionic.Zlib;
using UnityEngine;

public class SvrMonsterConfig {
	public Variant _svrConfig;
	public SvrMonsterConfig() {
		_svrConfig = new Variant();
	}
	public void LoadMonsterConfig(byte[] data) {
		var buff = ZlibStream.UncompressBuffer(data);
		var stream = new MsgStream();
		ushort len = 0;
		// The leading count says how many records follow. Each record's fields are read in this
		// fixed order, so reordering them would misread every field after.
		stream.Read(buff, ref len);
		for (uint i = 0; i != len; i++) {
			var item = new Variant();
			ushort mid = 0; stream.Read(buff, ref mid);
			item["mid"] = mid;
			byte boss = 0; stream.Read(buff, ref boss);
			item["boss"] = boss;
			byte tars = 0; stream.Read(buff, ref tars);
			item["collect_tar"] = tars;
			ushort ftalk = 0; stream.Read(buff, ref ftalk);
			item["free_talk"] = ftalk;
			byte size = 0; stream.Read(buff, ref size);
			item["size"] = size;
			string obj = string.Empty; stream.ReadStr(buff, ref obj);
			item["obj"] = obj;
			string name = string.Empty; stream.ReadStr(buff, ref name);
			item["name"] = name;

			// The key is mid as decimal text, so a repeated mid replaces the earlier record.
			_svrConfig[mid.ToString()] = item;
		}
	}

	public Variant get_monster_data(uint mid) {
		// The lookup builds the same text key, e.g. mid 42 becomes "42".
		return _svrConfig[mid.ToString()];
	}
}
