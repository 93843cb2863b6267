#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate cfg_item_flag_ex_grp __Gen_Hotfix_Delegate418(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_forge_att_lvl __Gen_Hotfix_Delegate419(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate42(object p0, uint p1, ObjectType p2, int p3, int p4, bool p5, HeadsDisplay.eNumType p6);
    [HotfixDelegateAttribute]
    public delegate cfg_item_awaken __Gen_Hotfix_Delegate420(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_eqp_forge_grp __Gen_Hotfix_Delegate421(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_eqp_fh_grp __Gen_Hotfix_Delegate422(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate423(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate cfg_item_transfer_att_grp __Gen_Hotfix_Delegate424(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_eqp_addition_att_grp __Gen_Hotfix_Delegate425(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_addition_att_lvl __Gen_Hotfix_Delegate426(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_lvl __Gen_Hotfix_Delegate427(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate428(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_forge_sp_att_lvl __Gen_Hotfix_Delegate429(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate43(object p0, HeadWordsUsage p1, int p2);
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvl __Gen_Hotfix_Delegate430(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_clan_territory __Gen_Hotfix_Delegate431(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvlmis __Gen_Hotfix_Delegate432(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvlmis_dict __Gen_Hotfix_Delegate433(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvlmis __Gen_Hotfix_Delegate434(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_level_lvlmis> __Gen_Hotfix_Delegate435(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_arena __Gen_Hotfix_Delegate436(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_arenaex __Gen_Hotfix_Delegate437(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_diff_lvl_map __Gen_Hotfix_Delegate438(object p0, uint p1, uint p2, uint p3);
    [HotfixDelegateAttribute]
    public delegate cfg_level_dir_enter_km __Gen_Hotfix_Delegate439(object p0, uint p1, uint p2, uint p3);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate44(object p0, HeadWordsUsage p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate440(object p0, uint p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate cfg_level_arena_dict __Gen_Hotfix_Delegate441(object p0);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate442(object p0, uint p1, uint p2, int p3, uint p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_market_hot> __Gen_Hotfix_Delegate443(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_sell_dict __Gen_Hotfix_Delegate444(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_bndsell_dict __Gen_Hotfix_Delegate445(object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_market_lottery> __Gen_Hotfix_Delegate446(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_tmgx_sell_dict __Gen_Hotfix_Delegate447(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_hsell_dict __Gen_Hotfix_Delegate448(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_sell __Gen_Hotfix_Delegate449(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate45(object p0, uint p1, HeadWordsUsage p2, object p3, float p4, float p5, int p6);
    [HotfixDelegateAttribute]
    public delegate cfg_market_root __Gen_Hotfix_Delegate450(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_market_bndsell __Gen_Hotfix_Delegate451(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_market_hsell __Gen_Hotfix_Delegate452(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_market_clan_dict __Gen_Hotfix_Delegate453(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_var_base __Gen_Hotfix_Delegate454(object p0, uint p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_mission_dict __Gen_Hotfix_Delegate455(object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<int, cfg_mission_mission> __Gen_Hotfix_Delegate456(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_rmis_dict __Gen_Hotfix_Delegate457(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_rmis __Gen_Hotfix_Delegate458(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_rmisarry_dict __Gen_Hotfix_Delegate459(object p0);
    [HotfixDelegateAttribute]
    public delegate UIPanel __Gen_Hotfix_Delegate46(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_rmis_share __Gen_Hotfix_Delegate460(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_appawd __Gen_Hotfix_Delegate461(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_dmis __Gen_Hotfix_Delegate462(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_mission_dmis_awd_dict __Gen_Hotfix_Delegate463(object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_mission_mlineawd> __Gen_Hotfix_Delegate464(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_monster_mon __Gen_Hotfix_Delegate465(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_npc_npc __Gen_Hotfix_Delegate466(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate cfg_skill_skill_book __Gen_Hotfix_Delegate467(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_skill_skill __Gen_Hotfix_Delegate468(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_skill_state __Gen_Hotfix_Delegate469(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate47(object p0, object p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate cfg_skill_bstate __Gen_Hotfix_Delegate470(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<skillsInfo> __Gen_Hotfix_Delegate471(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_skill_clanskill> __Gen_Hotfix_Delegate472(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_skill_clanskill __Gen_Hotfix_Delegate473(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate ParseVariantBase.VarType __Gen_Hotfix_Delegate474(object p0, object p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate475(object p0, object p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate object __Gen_Hotfix_Delegate476(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate object __Gen_Hotfix_Delegate477(object p0);
    [HotfixDelegateAttribute]
    public delegate object __Gen_Hotfix_Delegate478(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate479(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate48(object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate480(object p0, object p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate481(object p0, object p1, object p2, object p3, bool p4);
    [HotfixDelegateAttribute]
    public delegate ParseVariantBase.MemberListToDictInfo __Gen_Hotfix_Delegate482(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate ParseVariantBase.SortMemberInfo __Gen_Hotfix_Delegate483(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate ParseVariantBase.MemberListToSIDictInfo __Gen_Hotfix_Delegate484(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate ParseVariantBase.MemberListToSIDictInfo __Gen_Hotfix_Delegate485(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_int __Gen_Hotfix_Delegate486(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_uint __Gen_Hotfix_Delegate487(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate long __Gen_Hotfix_Delegate488(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_float __Gen_Hotfix_Delegate489(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate49(object p0, object p1, int p2, UnityEngine.Vector3 p3);
    [HotfixDelegateAttribute]
    public delegate cfg_bool __Gen_Hotfix_Delegate490(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_string __Gen_Hotfix_Delegate491(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_datetime __Gen_Hotfix_Delegate492(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate ParseVariantGeneClass.DictDataTree __Gen_Hotfix_Delegate493(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate494(object p0, object p1, object p2, int p3);
    [HotfixDelegateAttribute]
    public delegate object __Gen_Hotfix_Delegate495(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvl __Gen_Hotfix_Delegate496(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate cfg_level_diff_lvl __Gen_Hotfix_Delegate497(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate498(object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<object> __Gen_Hotfix_Delegate499(object p0);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate5(object p0, object p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate50(object p0, int p1, object p2);
    [HotfixDelegateAttribute]
    public delegate cfg_att_base __Gen_Hotfix_Delegate500(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_item_attchk> __Gen_Hotfix_Delegate501(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate502(object p0, object p1, bool p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate503(object p0, object p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<string, int> __Gen_Hotfix_Delegate504(object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate505(object p0, int p1, int p2, int p3, int p4, int p5, int p6);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate506(object p0, int p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate cfg_datetime __Gen_Hotfix_Delegate507(object p0);
    [HotfixDelegateAttribute]
    public delegate cfg_tmchk __Gen_Hotfix_Delegate508(object p0);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate509(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate51(object p0, object p1, int p2, object p3, uint p4, bool p5, int p6, int p7, object p8, object p9, object p10, uint p11);
    [HotfixDelegateAttribute]
    public delegate string[] __Gen_Hotfix_Delegate510(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate string[] __Gen_Hotfix_Delegate511(object p0, int p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate512(object p0, uint p1, int p2);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate513(object p0, uint p1, uint p2, int p3);
    [HotfixDelegateAttribute]
    public delegate string[] __Gen_Hotfix_Delegate514(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate515(object p0, int p1, object p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate516(object p0, uint p1, object p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate517(object p0, uint p1, uint p2, uint p3, object p4);
    [HotfixDelegateAttribute]
    public delegate string[] __Gen_Hotfix_Delegate518(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<float> __Gen_Hotfix_Delegate519(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate52(object p0, object p1, int p2, object p3, object p4, bool p5, int p6, object p7, object p8, object p9, uint p10);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate520(object p0, uint p1, int p2);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate521(object p0, object p1, uint p2, int p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate522(object p0, uint p1, int p2, uint p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<int, int> __Gen_Hotfix_Delegate523(object p0);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate524(object p0, int p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate525(object p0, uint p1, object p2);
    [HotfixDelegateAttribute]
    public delegate NpcData __Gen_Hotfix_Delegate526(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate BaseModelTemplate __Gen_Hotfix_Delegate527(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate PlayerAndEquipModel __Gen_Hotfix_Delegate528(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate ArtRes __Gen_Hotfix_Delegate529(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate53(object p0, object p1, bool p2, int p3);
    [HotfixDelegateAttribute]
    public delegate SkillTemplate __Gen_Hotfix_Delegate530(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate Skill __Gen_Hotfix_Delegate531(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate SkillDamageShowConfig __Gen_Hotfix_Delegate532(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate MapInfoConfig __Gen_Hotfix_Delegate533(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate ShakeParamConfig __Gen_Hotfix_Delegate534(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate Rechargeinfo __Gen_Hotfix_Delegate535(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate CameraViewParamConfig __Gen_Hotfix_Delegate536(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate AtlasCtrlConfig __Gen_Hotfix_Delegate537(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate HeadColorConifg __Gen_Hotfix_Delegate538(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate Monster __Gen_Hotfix_Delegate539(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate54(object p0, object p1, bool p2, object p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<MapCacheConfig> __Gen_Hotfix_Delegate540(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate JumpActionConfig __Gen_Hotfix_Delegate541(object p0, int p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate CameraCurve __Gen_Hotfix_Delegate542(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<UnityEngine.Vector2> __Gen_Hotfix_Delegate543(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate StateConfig __Gen_Hotfix_Delegate544(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate LockBossCameraConfig __Gen_Hotfix_Delegate545(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate GuildData __Gen_Hotfix_Delegate546(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate ActiveIconData __Gen_Hotfix_Delegate547(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate SystemSettingConfig __Gen_Hotfix_Delegate548(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<LoadingTips> __Gen_Hotfix_Delegate549(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate55(object p0, object p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate TalkWordsConfig __Gen_Hotfix_Delegate550(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate OpenSystemPageData __Gen_Hotfix_Delegate551(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate NewServerActiveData[] __Gen_Hotfix_Delegate552(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate FestivalAcitveData[] __Gen_Hotfix_Delegate553(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate554(object p0, object p1, bool p2);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate555(object p0, eBagItemClassifyType[] p1);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate556(int p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector2 __Gen_Hotfix_Delegate557(object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate558(object p0, int p1, int p2, int p3, int p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate559(object p0, eAiConditionType p1, eMonsterAiParam p2, int p3);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate56(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate560(object p0);
    [HotfixDelegateAttribute]
    public delegate SkillsData __Gen_Hotfix_Delegate561();
    [HotfixDelegateAttribute]
    public delegate StatesParticleInfo[] __Gen_Hotfix_Delegate562(object p0);
    [HotfixDelegateAttribute]
    public delegate int[] __Gen_Hotfix_Delegate563(object p0);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate564(object p0, object p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate565(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> __Gen_Hotfix_Delegate566(object p0);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate567(object p0, int p1, int p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate568(object p0, int p1, object p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<uint> __Gen_Hotfix_Delegate569(object p0, uint p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate57(object p0, object p1, bool p2, uint p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate570(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate mapInfo __Gen_Hotfix_Delegate571(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate NpcsInfo __Gen_Hotfix_Delegate572(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate mapsInfo __Gen_Hotfix_Delegate573(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate574(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate575(object p0, object p1, ref bool p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Rect __Gen_Hotfix_Delegate576(object p0);
    [HotfixDelegateAttribute]
    public delegate double __Gen_Hotfix_Delegate577(object p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate578(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate SystemClass __Gen_Hotfix_Delegate579();
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate58(object p0, object p1, int p2, int p3);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate580();
    [HotfixDelegateAttribute]
    public delegate DataBase __Gen_Hotfix_Delegate581();
    [HotfixDelegateAttribute]
    public delegate System.Collections.ArrayList __Gen_Hotfix_Delegate582(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate583(object p0, int p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate584(object p0, int p1, int p2, bool p3);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate585(object p0, bool p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate586(object p0, uint p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate587(object p0, int p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate588(object p0, double p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate double __Gen_Hotfix_Delegate589(object p0, uint p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate59(object p0, object p1, object p2, uint p3, bool p4);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate590(object p0, int p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate byte[] __Gen_Hotfix_Delegate591(object p0, uint p1, object p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate592(object p0, ushort p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate593(object p0, ref byte[] p1, uint p2);
    [HotfixDelegateAttribute]
    public delegate CustomPopupList __Gen_Hotfix_Delegate594(object p0, object p1, int p2, object p3, int p4, object p5, object p6, UnityEngine.Vector3 p7, object p8, object p9);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate595(object p0, object p1, UnityEngine.Vector3 p2, object p3, object p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate596(object p0, bool p1, object p2, object p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate597(object p0, object p1, bool p2, float p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate598(object p0, float p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate599(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate6(object[] p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate60(object p0, object p1, object p2, bool p3);
    [HotfixDelegateAttribute]
    public delegate PadBase __Gen_Hotfix_Delegate600();
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate601(object p0, int p1, object p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate602(object p0, PadBase[] p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate603(object p0, UnityEngine.Rect p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate604(object p0, bool p1, int p2);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate605(System.Collections.Generic.KeyValuePair<PadBase, int> p0);
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate606(System.Collections.Generic.KeyValuePair<PadBase, int> p0);
    [HotfixDelegateAttribute]
    public delegate PadBase __Gen_Hotfix_Delegate607(System.Collections.Generic.KeyValuePair<PadBase, int> p0);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate608(System.Collections.Generic.KeyValuePair<PadBase, int> p0);
    [HotfixDelegateAttribute]
    public delegate ABInfo __Gen_Hotfix_Delegate609(object p0, int p1, bool p2, bool p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate61(object p0, object p1, object p2);
    [HotfixDelegateAttribute]
    public delegate ABInfo __Gen_Hotfix_Delegate610(object p0, object p1);
    [HotfixDelegateAttribute]
    public delegate ABInfo __Gen_Hotfix_Delegate611(object p0, object p1, bool p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.WWW __Gen_Hotfix_Delegate612(object p0);
    [HotfixDelegateAttribute]
    public delegate ABInfo __Gen_Hotfix_Delegate613(object p0, object p1, bool p2, bool p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate614(object p0, int p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate615(object p0, object p1, UnityEngine.Vector3 p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.MeshRenderer[] __Gen_Hotfix_Delegate616(object p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Material[] __Gen_Hotfix_Delegate617(object p0);
    [HotfixDelegateAttribute]
    public delegate ConfirmDialogUpdate __Gen_Hotfix_Delegate618();
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate619(object p0, object p1, object p2, object p3, object p4, object p5, object p6);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate62(object p0, object p1, uint p2, bool p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate620(bool p0);
}
