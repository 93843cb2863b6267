/*
 * Holds the mission config tables and finishes them after loading. The constructor creates all
 * eleven collections empty. DeserializeAll runs DeserializeAllDict, which calls OnAfterDeserialize
 * on nested dictionaries before the dictionaries containing them, then DeserializeAllPublic, which
 * passes this root to the OnAfterDeserialize of mission rows, camp entries, qualification groups
 * and mlineawd rows. A set hook replaces the whole body of its method.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_mission_root : cfg_root_base
{

	public cfg_mission_mission_dict mission;
	public List<cfg_mission_awards> public_awards;
	public List<cfg_mission_camp_dict> public_camp;
	public cfg_mission_rmis_share_dict rmis_share;
	public cfg_mission_appgoal_dict appgoal;
	public List<cfg_mission_mlineawd> mlineawd;
	public cfg_mission_dmis_awd_dict dmis_awd;
	public cfg_mission_appawd_dict appawd;
	public cfg_mission_rmisarry_dict rmisarry;
	public cfg_mission_rmis_dict rmis;
	public cfg_mission_dmis_dict dmis;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAll;
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAllDict;
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAllPublic;

	public cfg_mission_root()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		mission = new cfg_mission_mission_dict();
		public_awards = new List<cfg_mission_awards>();
		public_camp = new List<cfg_mission_camp_dict>();
		rmis_share = new cfg_mission_rmis_share_dict();
		appgoal = new cfg_mission_appgoal_dict();
		mlineawd = new List<cfg_mission_mlineawd>();
		dmis_awd = new cfg_mission_dmis_awd_dict();
		appawd = new cfg_mission_appawd_dict();
		rmisarry = new cfg_mission_rmisarry_dict();
		rmis = new cfg_mission_rmis_dict();
		dmis = new cfg_mission_dmis_dict();
	}

	public void DeserializeAll()
	{
		// A set hook replaces both passes, so neither runs.
		if (__Hotfix0_DeserializeAll != null)
		{
			__Hotfix0_DeserializeAll(this);
			return;
		}
		// The dictionary pass comes first, so every row hook in DeserializeAllPublic runs after
		// the dictionaries it walks have had OnAfterDeserialize.
		DeserializeAllDict();
		DeserializeAllPublic();
	}

	public void DeserializeAllDict()
	{
		if (__Hotfix0_DeserializeAllDict != null)
		{
			__Hotfix0_DeserializeAllDict(this);
			return;
		}
		// Inner to outer: each row's camp entries finish their carr_goal, then the row's camp
		// dictionary, then the row's own carr_goal; mission itself follows after the loop.
		foreach (cfg_mission_mission p in mission.ValueList)
		{
			foreach (cfg_mission_camp blocks_camp in p.camp.ValueList)
			{
				blocks_camp.carr_goal.OnAfterDeserialize();
			}
			p.camp.OnAfterDeserialize();
			p.carr_goal.OnAfterDeserialize();
		}
		mission.OnAfterDeserialize();
		// Each public_camp element is a camp dictionary, finished the same way as a row's camp
		// field.
		foreach (cfg_mission_camp_dict p in public_camp)
		{
			foreach (cfg_mission_camp blocks_camp in p.ValueList)
			{
				blocks_camp.carr_goal.OnAfterDeserialize();
			}
			p.OnAfterDeserialize();
		}

		rmis_share.OnAfterDeserialize();
		foreach (cfg_mission_appgoal p in appgoal.ValueList)
		{
			p.qual_grp.OnAfterDeserialize();
		}
		appgoal.OnAfterDeserialize();
		dmis_awd.OnAfterDeserialize();
		foreach (cfg_mission_appawd p in appawd.ValueList)
		{
			p.qual_grp.OnAfterDeserialize();
		}
		appawd.OnAfterDeserialize();
		rmisarry.OnAfterDeserialize();
		// Three levels: each rqual entry's qual_grp, then the row's rqual, then rmis after the
		// loop.
		foreach (cfg_mission_rmis p in rmis.ValueList)
		{
			foreach (cfg_mission_rqual blocks_rqual in p.rqual.ValueList)
			{
				blocks_rqual.qual_grp.OnAfterDeserialize();
			}
			p.rqual.OnAfterDeserialize();
		}
		rmis.OnAfterDeserialize();
		dmis.OnAfterDeserialize();
	}

	public void DeserializeAllPublic()
	{
		if (__Hotfix0_DeserializeAllPublic != null)
		{
			__Hotfix0_DeserializeAllPublic(this);
			return;
		}
		// Passes this root to each mission row, then to each of that row's camp entries.
		foreach (cfg_mission_mission row in mission.ValueList)
		{
			row.OnAfterDeserialize(this);
			foreach (cfg_mission_camp p in row.camp.ValueList)
			{
				p.OnAfterDeserialize(this);
			}
		}
		// Only the qual_grp entries get the root here; the appgoal rows themselves get no call in
		// this pass, and appawd below works the same way.
		foreach (cfg_mission_appgoal row in appgoal.ValueList)
		{
			foreach (cfg_mission_qual_grp p in row.qual_grp.ValueList)
			{
				p.OnAfterDeserialize(this);
			}
		}
		foreach (cfg_mission_mlineawd row in mlineawd)
		{
			row.OnAfterDeserialize(this);
		}
		foreach (cfg_mission_appawd row in appawd.ValueList)
		{
			foreach (cfg_mission_qual_grp p in row.qual_grp.ValueList)
			{
				p.OnAfterDeserialize(this);
			}
		}
		// Descends through each rmis row's rqual entries to reach their qual_grp entries, the only
		// level called here.
		foreach (cfg_mission_rmis row in rmis.ValueList)
		{
			foreach (cfg_mission_rqual p in row.rqual.ValueList)
			{
				foreach (cfg_mission_qual_grp x in p.qual_grp.ValueList)
				{
					x.OnAfterDeserialize(this);
				}
			}
		}
	}
}
