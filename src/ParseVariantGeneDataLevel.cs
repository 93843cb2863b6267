/*
 * Parses the level table. ParseAll registers renames and ignored members, runs the base parse,
 * then makes two extra passes over the raw variant. The first counts the monsters on each
 * difficulty's map into total_mon_num. The second copies monster entries from one difficulty's
 * first trigger into each level's cache_mons. Both passes look up parsed objects by tpid and lv
 * with linear searches of root.lvl, so they must run after base.ParseAll has built root.
 * SetFieldValueEx wraps a lone fin_check into a one-item list when the target field is a list.
 */
using System.Collections.Generic;
using System.Reflection;
using Cross;

/// <summary>
/// 关卡配置表解析
/// </summary>
public class ParseVariantGeneDataLevel : ParseVariantGeneData
{
	public override void SetFieldValueEx (object inst, string propName, object value, string instClassName)
	{
		FieldInfo fi = inst.GetType ().GetField (propName);
		// Applies only when the field is a fin_check list and the value is a single fin_check;
		// every other combination goes to the base setter.
		if (null != fi && fi.FieldType == typeof(List<cfg_level_fin_check>) && value.GetType () == typeof(cfg_level_fin_check)) {
			// 兼容完成条件
			List<cfg_level_fin_check> fc = new List<cfg_level_fin_check> ();
			fc.Add (value as cfg_level_fin_check);
			SetFieldValue (inst, propName, fc);
		} else {
			base.SetFieldValueEx (inst, propName, value, instClassName);
		}
	}
	public ParseVariantGeneDataLevel ()
		: base ("level")
	{

	}

	/// <summary>
	/// 解析所有的关卡配置表数据
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{
		AddClassRename ("lvl", "map", "lvlmap");
		// 主线竞技场关卡，和副本关卡一致
		AddClassRename ("arena", "lvl", "arenalvl");

		// 主线课程训练场关卡，和副本关卡一致
		AddClassRename ("arenaex", "lvl", "arenalvl");

		AddClassRename ("diff_lvl", "map", "diff_lvl_map");
		AddClassRename ("diff_lvl_map", "trigger", "diff_lvl_map_trigger");

		// 战斗表现涉及，暂时无需使用
		AddIgnoreClassMember ("diff_lvl_map", "trigger");
		AddIgnoreClassMember ("diff_lvl_map", "attchk");
		AddIgnoreClassMember ("diff_lvl_map", "born");
		AddIgnoreClassMember ("diff_lvl_map", "m");

		AddIgnoreClassMember ("map", "trigger");


		// 玩法涉及，暂时无需使用
		AddIgnoreClassMember ("side", "fin_check");
		AddIgnoreClassMember ("pvp", "round");
		AddCollectionToSingle ("diff_lvl", "cost_ch");

		AddAttchkClassName ("attchk");

		AddClassRename ("score_awd_tm", "itm", "awd_tm_itm");
		AddClassRename ("win_awd", "itm", "awd_tm_itm");
		AddClassRename ("lose_awd", "itm", "awd_tm_itm");

		base.ParseAll (v);

		// Both passes need the root built by base.ParseAll above.
		CalcTotalMonNum (v);
		CalcCacheMons (v);
	}

	/// <summary>
	/// Returns the first level whose tpid matches, or null if none does.
	/// </summary>
	private cfg_level_lvl GetLvl (int tpid)
	{
		cfg_level_root root = this.root as cfg_level_root;
		for (int i = 0; i < root.lvl.ValueList.Count; ++i) {
			cfg_level_lvl lvl = root.lvl.ValueList [i];
			if (lvl.tpid == tpid) {
				return lvl;
			}
		}
		return null;
	}

	/// <summary>
	/// Searches every level with the given tpid and returns the first diff_lvl whose lv matches, or
	/// null.
	/// </summary>
	private cfg_level_diff_lvl GetDiffLvl (int tpid, int lv)
	{
		cfg_level_root root = this.root as cfg_level_root;
		for (int i = 0; i < root.lvl.ValueList.Count; ++i) {
			cfg_level_lvl lvl = root.lvl.ValueList [i];
			if (lvl.tpid != tpid) {
				continue;
			}
			for (int j = 0; j < lvl.diff_lvl.ValueList.Count; ++j) {
				cfg_level_diff_lvl diff_lvl = lvl.diff_lvl.ValueList[j];
				if (diff_lvl.lv == lv) {
					return diff_lvl;
				}
			}
		}
		return null;
	}

	private void CalcTotalMonNum (Variant conf)
	{
		// Entries without diff_lvl or map are skipped, so their total_mon_num keeps whatever value
		// the parse gave it.
		foreach (Variant lvl in conf["lvl"]._dct) {
			if (!lvl.ContainsKey ("diff_lvl")) {
				continue;
			}
			foreach (Variant diff_lvl in lvl["diff_lvl"]._dct) {
				if (!diff_lvl.ContainsKey ("map")) {
					continue;
				}
				cfg_level_diff_lvl diff = GetDiffLvl (lvl ["tpid"]._int, diff_lvl ["lv"]._int);
				if (diff != null) {
					diff.total_mon_num = ( int )getTotalMonNum (diff_lvl);
				}
			}
		}
	}

	/// <summary>
	/// 计算副本显示的怪物的总数
	/// </summary>
	/// <returns>The total mon number.</returns>
	/// <param name="data">Data.</param>
	private uint getTotalMonNum (Variant data)
	{
		uint total_mon_num = 0;

		// 遍历地图的所有触发器
		Variant map = data ["map"] [0];
		if (map.ContainsKey ("trigger") == true) {

			List<Variant> map_trigger = map ["trigger"]._arr;
			for (int i = 0; i < map_trigger.Count; i++) {

				Variant trigger = map_trigger [i];

				// addmon这个触发器是指定时间出怪
				if (trigger.ContainsKey ("addmon") == true) {

					// For each trigger, only the m array of its first addmon entry counts. For
					// example, two addmon triggers with 3 and 4 monsters plus 5 fixed m entries
					// give 12.
					List<Variant> monstersDatas = trigger ["addmon"]._arr [0] ["m"]._arr;

					// 累加触发器出现的怪物
					total_mon_num += ( uint )monstersDatas.Count;
				}
			}
		}

		// 如果这条地图有固定出现的怪物
		if (map.ContainsKey ("m") == true) {

			// 获取所有怪物数据
			List<Variant> monstersDatas = map ["m"]._arr;

			// 累加固定出现的怪物
			total_mon_num += ( uint )monstersDatas.Count;

		}

		return total_mon_num;
	}

	/// <summary>
	/// 计算缓存怪配置信息
	/// </summary>
	/// <param name="conf"></param>
	private void CalcCacheMons (Variant conf)
	{
		foreach (Variant lvl in conf["lvl"]._dct) {
			if (!lvl.ContainsKey ("diff_lvl"))
				continue;
			cfg_level_lvl rawData = GetLvl ((int)lvl ["tpid"]);
			if (rawData == null) {
				continue;
			}
			// Cleared first, so the list holds only the entries copied by this pass.
			rawData.cache_mons.Clear ();

			// 难度1 ，regular记录缓存怪配置
			if (lvl ["diff_lvl"] [1] != null && lvl ["diff_lvl"] [1].ContainsKey ("map")) {
				Variant map = lvl ["diff_lvl"] [1] ["map"] [0];
				if (map.ContainsKey ("trigger")) {

					// 取地图的第一个触发器
					Variant map_trigger  = map["trigger"][0];

					// addmon这个触发器是指定时间出怪的触发器
					if (map_trigger.ContainsKey ("addmon") == true) {

						Variant addMons = map_trigger ["addmon"][0]["m"];
						for (int i = 0; i < addMons.Length; ++i) {
							// Each m entry contributes only mid, x and y.
							cfg_level_addmon_m addmon = new cfg_level_addmon_m ();
							addmon.mid = addMons [i] ["mid"]._int;
							addmon.x = addMons [i] ["x"]._int;
							addmon.y = addMons [i] ["y"]._int;
							rawData.cache_mons.Add (addmon);
						}
					}
				}
			}
		}
	}
}
