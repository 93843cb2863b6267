/*
 * Declares delegate types that carry XLua's HotfixDelegate attribute, and each one fixes a single
 * call signature through which a hotfixed C# method can be routed to a Lua function. In XLua's
 * hotfix convention, the leading object p0 carries the receiving instance. Only Delegate4,
 * Delegate34 and Delegate40 lack that leading object, so they describe calls with no receiver
 * argument. Reference-type parameters are typed object, with the string[] in Delegate23 as the one
 * exception, while primitives, Unity structs and every return type keep their own types. No state
 * is shared between the delegates, and none of them imposes any call order.
 */
namespace XLua
{
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections.Generic;

	/// <summary>
	/// The result is a List&lt;int&gt; built from the receiver and one int. Delegate272 further
	/// down has the same return type but takes a uint, and the two cannot share one type because
	/// int and uint are distinct parameter types in a delegate signature.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate221(object p0, int p1);
	/// <summary>
	/// This delegate takes only the receiver, so it fits a parameterless instance method or getter.
	/// The same one-argument shape appears again and again below, and each return type needs its
	/// own delegate because the return type is part of the signature.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_client_general_ColorSet __Gen_Hotfix_Delegate222(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_misTrackShowLevel __Gen_Hotfix_Delegate223(object p0);
	/// <summary>
	/// This is the (object, int, int) shape, which Delegate253 and Delegate254 also use; those
	/// three differ only in what they return.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_id> __Gen_Hotfix_Delegate224(object p0, int p1, int p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_link> __Gen_Hotfix_Delegate225(object p0);
	/// <summary>
	/// This signature has a receiver plus one uint. Delegate227 on the next declaration adds an int
	/// after the uint, and the parameters must be passed in that order, uint first and then int.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_client_general_npcLevel __Gen_Hotfix_Delegate226(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_npcLevel_level __Gen_Hotfix_Delegate227(object p0, uint p1, int p2);
	/// <summary>
	/// The int return and the three int arguments are all value types, so the result of this
	/// delegate can never be null.
	/// </summary>
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate228(object p0, int p1, int p2, int p3);
	/// <summary>
	/// This returns a uint from one int. Delegate235 also returns uint but takes nothing beyond the
	/// receiver, so the parameter list alone separates the two.
	/// </summary>
	[HotfixDelegate]
	public delegate uint __Gen_Hotfix_Delegate229(object p0, int p1);
	/// <summary>
	/// The numeric suffixes are ordered as text, so 23 sits between 229 and 230 ("229" &lt; "23"
	/// &lt; "230"). This is the only delegate whose reference-type parameter keeps its own type,
	/// string[], rather than object.
	/// </summary>
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate23(object p0, string[] p1);
	[HotfixDelegate]
	public delegate cfg_client_general_mon __Gen_Hotfix_Delegate230(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_levelCombKPTitle __Gen_Hotfix_Delegate231(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_levelTitle __Gen_Hotfix_Delegate232(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_miss __Gen_Hotfix_Delegate233(object p0, uint p1);
	/// <summary>
	/// This returns a single cfg_client_general_cross_collision looked up by an int. Delegate367
	/// returns cfg_general_cross_collision_dict from the receiver alone, and it is a different
	/// type.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_client_general_cross_collision __Gen_Hotfix_Delegate234(object p0, int p1);
	[HotfixDelegate]
	public delegate uint __Gen_Hotfix_Delegate235(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_vip __Gen_Hotfix_Delegate236(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_selfboss_boss> __Gen_Hotfix_Delegate237(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_boss> __Gen_Hotfix_Delegate238(object p0);
	/// <summary>
	/// This delegate has the same return type and trailing object as Delegate240, but its middle
	/// argument is an int where Delegate240 takes a uint, so each matches a different method
	/// signature.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item> __Gen_Hotfix_Delegate239(object p0, int p1, object p2);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate24(object p0, object p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item> __Gen_Hotfix_Delegate240(object p0, uint p1, object p2);
	/// <summary>
	/// This returns a string from one reference argument (typed object) followed by two uints. A
	/// caller must pass them in that order for the delegate to match.
	/// </summary>
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate241(object p0, object p1, uint p2, uint p3);
	[HotfixDelegate]
	public delegate cfg_client_general_worldboss_boss __Gen_Hotfix_Delegate242(object p0, int p1, object p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_worldboss_boss> __Gen_Hotfix_Delegate243(object p0, uint p1, object p2);
	/// <summary>
	/// This delegate has five parameters, and it shares that largest count in this file with
	/// Delegate379. Here the list is receiver, three uints and a trailing object.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_worldboss_boss> __Gen_Hotfix_Delegate244(object p0, uint p1, uint p2, uint p3, object p4);
	/// <summary>
	/// This returns a bool from two uints and an int. Delegate246 on the next declaration drops the
	/// int, and that change alone makes it a separate type.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate245(object p0, uint p1, uint p2, int p3);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate246(object p0, uint p1, uint p2);
	[HotfixDelegate]
	public delegate cfg_client_general_pet_breeder __Gen_Hotfix_Delegate247(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_lvlupbk __Gen_Hotfix_Delegate248(object p0, uint p1, uint p2, uint p3);
	[HotfixDelegate]
	public delegate cfg_client_general_boss_pos __Gen_Hotfix_Delegate249(object p0, uint p1);
	/// <summary>
	/// This is the simplest predicate shape here: the receiver in and a bool out, with no other
	/// arguments.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate25(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_multi_level __Gen_Hotfix_Delegate250(object p0, int p1);
	/// <summary>
	/// This takes one int. Delegate252 returns the same cfg_client_general_multi_level_lvl type but
	/// takes two ints, so the two signatures differ only by arity.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_client_general_multi_level_lvl __Gen_Hotfix_Delegate251(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_multi_level_lvl __Gen_Hotfix_Delegate252(object p0, int p1, int p2);
	/// <summary>
	/// This returns a list, while Delegate254 returns a single cfg_client_general_diff from the
	/// same (object, int, int) arguments.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_diff> __Gen_Hotfix_Delegate253(object p0, int p1, int p2);
	[HotfixDelegate]
	public delegate cfg_client_general_diff __Gen_Hotfix_Delegate254(object p0, int p1, int p2);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate255(object p0, int p1, int p2, int p3);
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate256(object p0, int p1, int p2, object p3);
	[HotfixDelegate]
	public delegate cfg_client_general_camp __Gen_Hotfix_Delegate257(object p0, object p1, int p2);
	/// <summary>
	/// This returns List&lt;Cross.Variant&gt; from an int and two bools. The bools keep their own
	/// type, like every primitive parameter in this file.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate258(object p0, int p1, bool p2, bool p3);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_wm> __Gen_Hotfix_Delegate259(object p0);
	/// <summary>
	/// Methods that match this delegate return nothing, so they are used only for their effect on
	/// the receiver or elsewhere. Delegate29, Delegate30, Delegate35 through Delegate38 and
	/// Delegate3 are the other void shapes.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate26(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_wm __Gen_Hotfix_Delegate260(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_notifyWing_itm __Gen_Hotfix_Delegate261(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_mislinks __Gen_Hotfix_Delegate262(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_mislinks_mis __Gen_Hotfix_Delegate263(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_dropitmpkg __Gen_Hotfix_Delegate264(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_autogamelvl __Gen_Hotfix_Delegate265(object p0, uint p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_dropitmpkg_itm> __Gen_Hotfix_Delegate266(object p0, int p1, object p2);
	[HotfixDelegate]
	public delegate cfg_client_general_bcase __Gen_Hotfix_Delegate267(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_clanWarConf> __Gen_Hotfix_Delegate268(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<Cross.Variant> __Gen_Hotfix_Delegate269(object p0);
	/// <summary>
	/// UnityEngine.Color is a struct, so typing it as object would box it. It keeps its own type
	/// here, alongside the int and the float.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate27(object p0, int p1, UnityEngine.Color p2, float p3);
	[HotfixDelegate]
	public delegate cfg_client_general_lvldiff_diff __Gen_Hotfix_Delegate270(object p0, int p1, int p2);
	/// <summary>
	/// This returns Cross.Variant from an int. Delegate274 does the same from a uint, and
	/// Delegate301 takes both an int and a uint.
	/// </summary>
	[HotfixDelegate]
	public delegate Cross.Variant __Gen_Hotfix_Delegate271(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate272(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_client_general_d __Gen_Hotfix_Delegate273(object p0, int p1);
	[HotfixDelegate]
	public delegate Cross.Variant __Gen_Hotfix_Delegate274(object p0, uint p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_actShopingConf> __Gen_Hotfix_Delegate275(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_kfactConf> __Gen_Hotfix_Delegate276(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_hfactConf> __Gen_Hotfix_Delegate277(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_hfacttmchk> __Gen_Hotfix_Delegate278(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_act1Conf> __Gen_Hotfix_Delegate279(object p0);
	/// <summary>
	/// This returns a UnityEngine.Transform from the receiver alone. Transform is a reference type,
	/// so a null result fits the signature.
	/// </summary>
	[HotfixDelegate]
	public delegate UnityEngine.Transform __Gen_Hotfix_Delegate28(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_actConf __Gen_Hotfix_Delegate280(object p0, uint p1);
	/// <summary>
	/// This delegate has a receiver, one object argument and a uint. Delegate282 and Delegate284
	/// add a trailing int to that pattern, and Delegate283 instead takes an object followed by an
	/// int.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_client_general_kfactConf __Gen_Hotfix_Delegate281(object p0, object p1, uint p2);
	[HotfixDelegate]
	public delegate cfg_client_general_hfactConf __Gen_Hotfix_Delegate282(object p0, object p1, uint p2, int p3);
	[HotfixDelegate]
	public delegate uint __Gen_Hotfix_Delegate283(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate cfg_client_general_act1Conf __Gen_Hotfix_Delegate284(object p0, object p1, uint p2, int p3);
	[HotfixDelegate]
	public delegate cfg_ss_dict __Gen_Hotfix_Delegate285(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_campWarConf> __Gen_Hotfix_Delegate286(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_scriptdropitem_lvl> __Gen_Hotfix_Delegate287(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_challenge_lvl_level __Gen_Hotfix_Delegate288(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_achiveInfo __Gen_Hotfix_Delegate289(object p0, int p1);
	/// <summary>
	/// This is a void call with one bool after the receiver.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate29(object p0, bool p1);
	[HotfixDelegate]
	public delegate cfg_client_general_lvlbuff_lvl __Gen_Hotfix_Delegate290(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_diff_lvl __Gen_Hotfix_Delegate291(object p0, object p1);
	[HotfixDelegate]
	public delegate cfg_client_general_lentry __Gen_Hotfix_Delegate292(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_shopFilter> __Gen_Hotfix_Delegate293(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_compose> __Gen_Hotfix_Delegate294(object p0, uint p1, uint p2, int p3);
	[HotfixDelegate]
	public delegate cfg_client_general_lvlmis __Gen_Hotfix_Delegate295(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_multilevel> __Gen_Hotfix_Delegate296(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_achieve __Gen_Hotfix_Delegate297(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_achieve> __Gen_Hotfix_Delegate298(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_awd_item> __Gen_Hotfix_Delegate299(object p0, uint p1, int p2, uint p3);
	/// <summary>
	/// This is the most general two-argument void shape in this file. Any instance method with one
	/// reference-type parameter and no result fits it, because that parameter is typed object.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate3(object p0, object p1);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate30(object p0, int p1, int p2);
	[HotfixDelegate]
	public delegate cfg_client_general_ltr __Gen_Hotfix_Delegate300(object p0, int p1);
	[HotfixDelegate]
	public delegate Cross.Variant __Gen_Hotfix_Delegate301(object p0, int p1, uint p2);
	[HotfixDelegate]
	public delegate cfg_client_general_mapautogame __Gen_Hotfix_Delegate302(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_marry_level_lvl> __Gen_Hotfix_Delegate303(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_marry_level_lvl __Gen_Hotfix_Delegate304(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_itm_compose> __Gen_Hotfix_Delegate305(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_richman> __Gen_Hotfix_Delegate306(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_richman_info __Gen_Hotfix_Delegate307(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_client_general_lvl_add_time __Gen_Hotfix_Delegate308(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_login> __Gen_Hotfix_Delegate309(object p0);
	/// <summary>
	/// This returns a Dictionary keyed by uint with HeadTextDisplay values, taking only the
	/// receiver.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<uint, HeadTextDisplay> __Gen_Hotfix_Delegate31(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_login __Gen_Hotfix_Delegate310(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_market> __Gen_Hotfix_Delegate311(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> __Gen_Hotfix_Delegate312(object p0, object p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_info> __Gen_Hotfix_Delegate313(object p0);
	[HotfixDelegate]
	public delegate cfg_client_general_mis __Gen_Hotfix_Delegate314(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_mis> __Gen_Hotfix_Delegate315(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_client_general_fragment> __Gen_Hotfix_Delegate316(object p0, int p1, int p2, int p3);
	[HotfixDelegate]
	public delegate cfg_client_item_item __Gen_Hotfix_Delegate317(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_buy_lvlmis_reset_cnt __Gen_Hotfix_Delegate318(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_rename_cost __Gen_Hotfix_Delegate319(object p0);
	/// <summary>
	/// This returns a UnityEngine.GameObject from the receiver alone.
	/// </summary>
	[HotfixDelegate]
	public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate32(object p0);
	[HotfixDelegate]
	public delegate cfg_general_vip __Gen_Hotfix_Delegate320(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_pvip_lmawd_dict __Gen_Hotfix_Delegate321(object p0);
	[HotfixDelegate]
	public delegate cfg_general_lottery __Gen_Hotfix_Delegate322(object p0, int p1);
	/// <summary>
	/// This returns a float from one object argument. Because the result is a value type, it cannot
	/// be null.
	/// </summary>
	[HotfixDelegate]
	public delegate float __Gen_Hotfix_Delegate323(object p0, object p1);
	[HotfixDelegate]
	public delegate cfg_general_auc __Gen_Hotfix_Delegate324(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_nobility_dict __Gen_Hotfix_Delegate325(object p0);
	[HotfixDelegate]
	public delegate cfg_general_nobility __Gen_Hotfix_Delegate326(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_achive_dict __Gen_Hotfix_Delegate327(object p0);
	[HotfixDelegate]
	public delegate cfg_general_achive __Gen_Hotfix_Delegate328(object p0, int p1);
	[HotfixDelegate]
	public delegate uint __Gen_Hotfix_Delegate329(object p0, uint p1, object p2);
	/// <summary>
	/// This is a void call taking one object argument followed by a float.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate33(object p0, object p1, float p2);
	[HotfixDelegate]
	public delegate cfg_general_clan __Gen_Hotfix_Delegate330(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_carr __Gen_Hotfix_Delegate331(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_vip_dict __Gen_Hotfix_Delegate332(object p0);
	[HotfixDelegate]
	public delegate cfg_general_mapex __Gen_Hotfix_Delegate333(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_ybract_dict __Gen_Hotfix_Delegate334(object p0);
	[HotfixDelegate]
	public delegate cfg_general_awdact_dict __Gen_Hotfix_Delegate335(object p0);
	[HotfixDelegate]
	public delegate cfg_general_rankact_dict __Gen_Hotfix_Delegate336(object p0);
	[HotfixDelegate]
	public delegate cfg_general_csract_dict __Gen_Hotfix_Delegate337(object p0);
	[HotfixDelegate]
	public delegate cfg_general_ybract __Gen_Hotfix_Delegate338(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_awdact __Gen_Hotfix_Delegate339(object p0, int p1);
	/// <summary>
	/// This delegate takes no parameters at all. Since there is no leading object, it has no
	/// receiver and so matches a call that needs no instance while returning a
	/// HeadTextEffectManager.
	/// </summary>
	[HotfixDelegate]
	public delegate HeadTextEffectManager __Gen_Hotfix_Delegate34();
	[HotfixDelegate]
	public delegate cfg_general_rankact __Gen_Hotfix_Delegate340(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_csract __Gen_Hotfix_Delegate341(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_festact __Gen_Hotfix_Delegate342(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_shoppingact __Gen_Hotfix_Delegate343(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_tmchk __Gen_Hotfix_Delegate344(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate345(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate cfg_general_awdact_target_dict __Gen_Hotfix_Delegate346(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate cfg_general_target_dict __Gen_Hotfix_Delegate347(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_finawds> __Gen_Hotfix_Delegate348(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_encourage_awd> __Gen_Hotfix_Delegate349(object p0, object p1, int p2);
	/// <summary>
	/// This is a void call with one uint. Delegate36 adds a float, Delegate37 adds two ints, and
	/// Delegate38 adds a bool after that uint.
	/// </summary>
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate35(object p0, uint p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_signin_awd> __Gen_Hotfix_Delegate350(object p0);
	[HotfixDelegate]
	public delegate DBActConf __Gen_Hotfix_Delegate351(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate cfg_general_once_awd __Gen_Hotfix_Delegate352(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_active_hole __Gen_Hotfix_Delegate353(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_mount __Gen_Hotfix_Delegate354(object p0);
	[HotfixDelegate]
	public delegate cfg_si_dict __Gen_Hotfix_Delegate355(object p0);
	[HotfixDelegate]
	public delegate cfg_general_room_dict __Gen_Hotfix_Delegate356(object p0);
	[HotfixDelegate]
	public delegate cfg_general_uplvlinvest __Gen_Hotfix_Delegate357(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_arena_cwin_awd> __Gen_Hotfix_Delegate358(object p0);
	[HotfixDelegate]
	public delegate cfg_general_arena_grade_awd_dict __Gen_Hotfix_Delegate359(object p0);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate36(object p0, uint p1, float p2);
	[HotfixDelegate]
	public delegate cfg_general_level_share __Gen_Hotfix_Delegate360(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_ofl_exp_dict __Gen_Hotfix_Delegate361(object p0);
	[HotfixDelegate]
	public delegate cfg_general_education_dict __Gen_Hotfix_Delegate362(object p0);
	[HotfixDelegate]
	public delegate cfg_general_education __Gen_Hotfix_Delegate363(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_pet_breeder __Gen_Hotfix_Delegate364(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_pet_breeder> __Gen_Hotfix_Delegate365(object p0);
	[HotfixDelegate]
	public delegate cfg_general_mission_tar __Gen_Hotfix_Delegate366(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_cross_collision_dict __Gen_Hotfix_Delegate367(object p0);
	[HotfixDelegate]
	public delegate cfg_general_world_army __Gen_Hotfix_Delegate368(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_auc_add_price_value __Gen_Hotfix_Delegate369(object p0, object p1, int p2);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate37(object p0, uint p1, int p2, int p3);
	[HotfixDelegate]
	public delegate cfg_general_get_undo_exp __Gen_Hotfix_Delegate370(object p0);
	[HotfixDelegate]
	public delegate cfg_general_richman __Gen_Hotfix_Delegate371(object p0);
	[HotfixDelegate]
	public delegate cfg_general_marryseek __Gen_Hotfix_Delegate372(object p0);
	/// <summary>
	/// This returns a single cfg_general_att selected by an int.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_general_att __Gen_Hotfix_Delegate373(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_marrydlg_dict __Gen_Hotfix_Delegate374(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_marrylvl> __Gen_Hotfix_Delegate375(object p0);
	[HotfixDelegate]
	public delegate cfg_general_sweetlvl_dict __Gen_Hotfix_Delegate376(object p0);
	[HotfixDelegate]
	public delegate cfg_general_sweet_total_lvl_dict __Gen_Hotfix_Delegate377(object p0);
	[HotfixDelegate]
	public delegate cfg_general_floweract __Gen_Hotfix_Delegate378(object p0);
	/// <summary>
	/// This returns a uint from four uint arguments. It shares the file's largest parameter count,
	/// five including the receiver, with Delegate244.
	/// </summary>
	[HotfixDelegate]
	public delegate uint __Gen_Hotfix_Delegate379(object p0, uint p1, uint p2, uint p3, uint p4);
	[HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate38(object p0, uint p1, bool p2);
	[HotfixDelegate]
	public delegate cfg_general_clan_pl_lvl __Gen_Hotfix_Delegate380(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_rnk_awd __Gen_Hotfix_Delegate381(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_olarena_rankawd __Gen_Hotfix_Delegate382(object p0);
	[HotfixDelegate]
	public delegate cfg_general_chess_game __Gen_Hotfix_Delegate383(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_awd __Gen_Hotfix_Delegate384(object p0, uint p1, uint p2);
	[HotfixDelegate]
	public delegate cfg_general_line __Gen_Hotfix_Delegate385(object p0, int p1, object p2);
	[HotfixDelegate]
	public delegate cfg_general_lvl __Gen_Hotfix_Delegate386(object p0, int p1, int p2, object p3);
	/// <summary>
	/// This returns an int from an int followed by an object argument. Delegate385 and Delegate386
	/// use the same int-then-object ordering with other return types.
	/// </summary>
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate387(object p0, int p1, object p2);
	[HotfixDelegate]
	public delegate cfg_general_wboss_dmg_sort __Gen_Hotfix_Delegate388(object p0, int p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_w_hexp_rnk_awd> __Gen_Hotfix_Delegate389(object p0);
	/// <summary>
	/// This returns a bool from one uint. Delegate246 takes two uints, and Delegate245 adds an int
	/// to that.
	/// </summary>
	[HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate39(object p0, uint p1);
	/// <summary>
	/// This has the same return type as Delegate388, cfg_general_wboss_dmg_sort, but takes a uint
	/// where Delegate388 takes an int.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_general_wboss_dmg_sort __Gen_Hotfix_Delegate390(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_general_level_sell_plan_dict __Gen_Hotfix_Delegate391(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_marry_tree> __Gen_Hotfix_Delegate392(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_dayret> __Gen_Hotfix_Delegate393(object p0);
	[HotfixDelegate]
	public delegate cfg_general_line_ex_dict __Gen_Hotfix_Delegate394(object p0);
	[HotfixDelegate]
	public delegate cfg_general_new_flvl __Gen_Hotfix_Delegate395(object p0);
	/// <summary>
	/// This returns an int from two uints. The return value is a plain int, not a uint, even though
	/// both arguments are unsigned.
	/// </summary>
	[HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate396(object p0, uint p1, uint p2);
	[HotfixDelegate]
	public delegate cfg_general_nobility_skill_dict __Gen_Hotfix_Delegate397(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_general_nobility_skill> __Gen_Hotfix_Delegate398(object p0, uint p1);
	/// <summary>
	/// This returns Cross.Variant from three uints. Delegate400 on the next declaration keeps two
	/// uints and replaces the third with a bool.
	/// </summary>
	[HotfixDelegate]
	public delegate Cross.Variant __Gen_Hotfix_Delegate399(object p0, uint p1, uint p2, uint p3);
	/// <summary>
	/// This delegate has no receiver. It maps one UnityEngine.Vector3 to another, and because
	/// Vector3 is a struct on both sides, neither the input nor the result is boxed or can be null.
	/// </summary>
	[HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate4(UnityEngine.Vector3 p0);
	/// <summary>
	/// The first parameter here is a uint rather than object, so there is no receiver argument. The
	/// result is a HeadTextDisplay, which is the same type as the values in Delegate31's
	/// dictionary.
	/// </summary>
	[HotfixDelegate]
	public delegate HeadTextDisplay __Gen_Hotfix_Delegate40(uint p0);
	[HotfixDelegate]
	public delegate Cross.Variant __Gen_Hotfix_Delegate400(object p0, uint p1, uint p2, bool p3);
	[HotfixDelegate]
	public delegate cfg_general_nobility_break_dict __Gen_Hotfix_Delegate401(object p0);
	/// <summary>
	/// This returns a Dictionary&lt;uint, uint&gt; from three uint arguments. The result is a
	/// reference type, so a bound function may return null.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<uint, uint> __Gen_Hotfix_Delegate402(object p0, uint p1, uint p2, uint p3);
	[HotfixDelegate]
	public delegate cfg_general_dmispt_itm_conf __Gen_Hotfix_Delegate403(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_yb_give_yb __Gen_Hotfix_Delegate404(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_general_yb_change_item __Gen_Hotfix_Delegate405(object p0, int p1);
	[HotfixDelegate]
	public delegate cfg_var_base __Gen_Hotfix_Delegate406(object p0, uint p1);
	[HotfixDelegate]
	public delegate cfg_item_ex_att_grp __Gen_Hotfix_Delegate407(object p0, uint p1);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_var_base> __Gen_Hotfix_Delegate408(object p0);
	[HotfixDelegate]
	public delegate cfg_item_itm_merge_grp __Gen_Hotfix_Delegate409(object p0, uint p1);
	/// <summary>
	/// This returns a string from two ints.
	/// </summary>
	[HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate41(object p0, int p1, int p2);
	[HotfixDelegate]
	public delegate cfg_item_attchk_adjust __Gen_Hotfix_Delegate410(object p0);
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_item_ex_att> __Gen_Hotfix_Delegate411(object p0);
	[HotfixDelegate]
	public delegate cfg_item_add_att_dict __Gen_Hotfix_Delegate412(object p0);
	[HotfixDelegate]
	public delegate cfg_item_add_att_grp_dict __Gen_Hotfix_Delegate413(object p0);
	/// <summary>
	/// This returns List&lt;cfg_item_add_att&gt; from one object argument.
	/// </summary>
	[HotfixDelegate]
	public delegate System.Collections.Generic.List<cfg_item_add_att> __Gen_Hotfix_Delegate414(object p0, object p1);
	[HotfixDelegate]
	public delegate cfg_item_flag_ex_att_dict __Gen_Hotfix_Delegate415(object p0);
	[HotfixDelegate]
	public delegate cfg_item_flag_ex_att __Gen_Hotfix_Delegate416(object p0, int p1);
	/// <summary>
	/// This returns cfg_item_flag_ex_grp_dict from the receiver alone. Because the suffixes sort as
	/// text, this declaration comes after Delegate41.
	/// </summary>
	[HotfixDelegate]
	public delegate cfg_item_flag_ex_grp_dict __Gen_Hotfix_Delegate417(object p0);
}
