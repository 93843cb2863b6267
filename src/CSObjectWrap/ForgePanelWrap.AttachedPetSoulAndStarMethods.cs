/*
 * Exposes ForgePanel instance methods to Lua script code as static callbacks that the native Lua
 * runtime can invoke. Each callback finds the ObjectTranslator bound to the calling Lua state and
 * takes the ForgePanel receiver from stack slot 1. It converts the remaining stack slots into C#
 * arguments, calls the matching panel method, and returns 0 because nothing is pushed back to Lua.
 * Any exception raised while converting arguments or running the panel method becomes a Lua error
 * whose message starts with "c# exception:". Four callbacks also accept a shorter argument list,
 * fill the missing trailing argument with a fixed default, and raise an "invalid arguments" Lua
 * error when no accepted shape matches.
 */
using System;
using XLua;
using LuaDLL = XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace CSObjectWrap
{
    public partial class ForgePanelWrap 
	{         
		/// <summary>
		/// MonoPInvokeCallback marks the method as callable from native code; ahead-of-time
		/// runtimes such as IL2CPP need this before a static method can be handed to Lua as a
		/// function pointer. This callback takes nothing beyond the receiver.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickBuyAttachedNeedItem(IntPtr L)
        {
			// The translator is looked up from the Lua state pointer on every call, so the same
			// static callback serves whichever Lua state invokes it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Slot 1 holds the receiver because Lua calls this as
			// panel:OnClickBuyAttachedNeedItem(), which passes the panel as the implicit first
			// argument; the cast requires that object to be a ForgePanel.
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickBuyAttachedNeedItem(  );
                // Returning 0 tells Lua the call produced no results, so a Lua caller that assigns
                // the result gets nil.
                return 0;                
            }
            catch(System.Exception gen_e) {
                // The caught exception, including its message and stack text, becomes a Lua error,
                // so the failure surfaces in the Lua caller instead of unwinding through the
                // native boundary.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Reads nothing past slot 1; extra values a Lua caller supplies stay on the stack unread
		/// because no argument count is checked.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickBtnAttached(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickBtnAttached(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Same receiver-only shape as the two callbacks above, forwarding to
		/// OnClickRemoveAttached.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickRemoveAttached(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickRemoveAttached(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for OnRemoveAttachedSure; like the others it does not check how
		/// many values Lua passed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnRemoveAttachedSure(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnRemoveAttachedSure(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one unsigned id from Lua to WhenEquipAttachedChange.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_WhenEquipAttachedChange(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                uint gen_in_tmpid;
				    // Slot 2 is read as a 32-bit unsigned value; for example,
				    // panel:WhenEquipAttachedChange(1001) passes 1001 as tmpid.
				    gen_in_tmpid = LuaAPI.xlua_touint(L, 2);
				    gen_to_be_invoked.WhenEquipAttachedChange( gen_in_tmpid );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards a GuiBagItem from Lua to OnClickPetBagItems1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickPetBagItems1(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				// The translator converts slot 2 into a C# object. If that object is not a
				// GuiBagItem, the cast throws InvalidCastException, which the catch below reports
				// as a Lua error.
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickPetBagItems1( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Unlike the click callbacks around it, which take a GuiBagItem, this one expects a plain
		/// BagItem in slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetPetPanelByBageItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				// A wrong object type in slot 2 fails this cast inside the try, so it ends as a
				// "c# exception:" Lua error and SetPetPanelByBageItem is not reached.
				BagItem gen_in_curItem = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				
				    gen_to_be_invoked.SetPetPanelByBageItem( gen_in_curItem );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Same GuiBagItem conversion as _m_OnClickPetBagItems1, forwarded to the method suffixed
		/// 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickPetBagItems2(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickPetBagItems2( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for OnClickBtnPetChange.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickBtnPetChange(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickBtnPetChange(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards a BagItem to OnClickBuyPetNeeditem, where the parameter is named config.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickBuyPetNeeditem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				// The conversion is the same as for every other BagItem argument in this class;
				// only the parameter name differs.
				BagItem gen_in_config = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				
				    gen_to_be_invoked.OnClickBuyPetNeeditem( gen_in_config );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one unsigned id to WhenPetChange, read the same way as in
		/// _m_WhenEquipAttachedChange.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_WhenPetChange(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                uint gen_in_tmpid;
				    gen_in_tmpid = LuaAPI.xlua_touint(L, 2);
				    gen_to_be_invoked.WhenPetChange( gen_in_tmpid );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Takes a BagItem from slot 2 for SetEquipmentAttSoulPanelByBageItem.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetEquipmentAttSoulPanelByBageItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				BagItem gen_in_curItem = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				
				    gen_to_be_invoked.SetEquipmentAttSoulPanelByBageItem( gen_in_curItem );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// GuiBagItem callback for the variant suffixed 1 of the AttSoul bag item clicks.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickEquipmentAttSoulBagItems1(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickEquipmentAttSoulBagItems1( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Counterpart of the callback above for the variant suffixed 2, with identical argument
		/// handling.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickEquipmentAttSoulBagItems2(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickEquipmentAttSoulBagItems2( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for OnClickBtnAttSoul.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickBtnAttSoul(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickBtnAttSoul(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Accepts either an id alone or an id plus a boolean, and picks the form by counting and
		/// type-checking the stack before converting anything.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_WhenSoluLevelChange(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            // The count includes the receiver, so panel:WhenSoluLevelChange(12, false) gives 3 and
            // panel:WhenSoluLevelChange(12) gives 2.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // The long form needs a real Lua number in slot 2 and a real boolean in slot 3.
                // Passing nil or 0 as the flag gives a count of 3 but fails this type test, and it
                // also fails the two-value test below, so it ends in the invalid-arguments error.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    uint gen_in_attSoulId = LuaAPI.xlua_touint(L, 2);
                    bool gen_in_isSucceed = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.WhenSoluLevelChange( gen_in_attSoulId, gen_in_isSucceed );
                    
                    
                    
                    return 0;
                }
                // Because each branch demands an exact count, at most one can match, and their
                // order never changes which one runs.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_attSoulId = LuaAPI.xlua_touint(L, 2);
                    
                    // With only the id supplied, isSucceed defaults to true, so
                    // panel:WhenSoluLevelChange(12) behaves like panel:WhenSoluLevelChange(12,
                    // true).
                    gen_to_be_invoked.WhenSoluLevelChange( gen_in_attSoulId, true );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached only when neither shape matched, for example a string id, no id at all, or
            // more than two Lua arguments; the message names the panel method that was called.
            return LuaAPI.luaL_error(L, "invalid arguments to ForgePanel.WhenSoluLevelChange!");
            
        }
		/// <summary>
		/// Receiver-only callback for UpdateSoluValue.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateSoluValue(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.UpdateSoluValue(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Takes no arguments past the receiver and forwards straight to OnClickFHItem.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickFHItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickFHItem(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// GuiBagItem callback forwarding to OnClickEecoverySoulBagItems1, with the same
		/// cast-and-catch handling as the other bag item clicks.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickEecoverySoulBagItems1(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickEecoverySoulBagItems1( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// GuiBagItem callback forwarding to OnClickRecoverySoulBagItems2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickRecoverySoulBagItems2(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickRecoverySoulBagItems2( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for OnClickButtonRecoverySoul.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickButtonRecoverySoul(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnClickButtonRecoverySoul(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Takes a BagItem from slot 2 for SetRecoverySoulPanelByBageItem.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetRecoverySoulPanelByBageItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				BagItem gen_in_curItem = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				
				    gen_to_be_invoked.SetRecoverySoulPanelByBageItem( gen_in_curItem );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one flag to ShowRightPanel without checking the type of slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ShowRightPanel(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    // lua_toboolean follows Lua truthiness, where only nil and false are false.
				    // panel:ShowRightPanel() with the argument left out therefore passes false,
				    // while panel:ShowRightPanel(0) passes true.
				    bool gen_in_bShow = LuaAPI.lua_toboolean(L, 2);
				    
				    gen_to_be_invoked.ShowRightPanel( gen_in_bShow );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for RefreshStrengthenLv.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshStrengthenLv(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.RefreshStrengthenLv(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one flag to ShowStrengthen.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ShowStrengthen(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    // As in _m_ShowRightPanel, any Lua value is accepted here and reduced to a
				    // bool by truthiness, so a missing argument means false.
				    bool gen_in_bCallAnimation = LuaAPI.lua_toboolean(L, 2);
				    
				    gen_to_be_invoked.ShowStrengthen( gen_in_bCallAnimation );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for refreshPanelStarTrans; the lowercase first letter is part of
		/// the method name as it stands.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_refreshPanelStarTrans(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.refreshPanelStarTrans(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for ResetStarTrans.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ResetStarTrans(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.ResetStarTrans(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// GuiBagItem callback for the StarTrans variant suffixed 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickStarTransBagItems1(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickStarTransBagItems1( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// GuiBagItem callback for the StarTrans variant suffixed 2, with the same conversion as
		/// the variant suffixed 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnClickStarTransBagItems2(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				GuiBagItem gen_in_target = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				
				    gen_to_be_invoked.OnClickStarTransBagItems2( gen_in_target );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards a GuiBagItem and an index to SetStarTransByBageItem.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetStarTransByBageItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    // Slot 2 must convert to a GuiBagItem; otherwise the cast throws, and the
				    // catch below turns that into a Lua error.
				    GuiBagItem gen_in_bagItem = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    // Slot 3 is read as a 32-bit signed int. No count or type check runs first, so
				    // the call goes ahead whatever value sits in that slot.
				    int gen_in_index = LuaAPI.xlua_tointeger(L, 3);
				    
				    gen_to_be_invoked.SetStarTransByBageItem( gen_in_bagItem, gen_in_index );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards two unsigned values and a BagItem to SetStarTransText, in that positional
		/// order.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetStarTransText(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    // curStarExp comes from slot 2 and nextExp from slot 3; for example,
				    // panel:SetStarTransText(40, 100, item) passes 40 and 100.
				    uint gen_in_curStarExp = LuaAPI.xlua_touint(L, 2);
				    uint gen_in_nextExp = LuaAPI.xlua_touint(L, 3);
				    // The BagItem sits last, in slot 4, so a Lua caller must supply both numbers
				    // before it.
				    BagItem gen_in_item = (BagItem)translator.GetObject(L, 4, typeof(BagItem));
				    
				    gen_to_be_invoked.SetStarTransText( gen_in_curStarExp, gen_in_nextExp, gen_in_item );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for PutTransEquipmentInBag.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_PutTransEquipmentInBag(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.PutTransEquipmentInBag(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Receiver-only callback for OnStarTransClick.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnStarTransClick(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				    gen_to_be_invoked.OnStarTransClick(  );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Takes a BagItem from slot 2 for AddBagItemForBagItemPack.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_AddBagItemForBagItemPack(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
				BagItem gen_in_pBagItem = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				
				    gen_to_be_invoked.AddBagItemForBagItemPack( gen_in_pBagItem );
                return 0;                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one unsigned bag id to UpdateBagItems.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateBagItems(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    // The id is read as uint and is not type-checked, unlike the ids in the
				    // overloaded callbacks below.
				    uint gen_in_pBagId = LuaAPI.xlua_touint(L, 2);
				    
				    gen_to_be_invoked.UpdateBagItems( gen_in_pBagId );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one unsigned bag id to UpdateAttSoulMaterial, read the same way as in
		/// _m_UpdateBagItems.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateAttSoulMaterial(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    uint gen_in_pBagId = LuaAPI.xlua_touint(L, 2);
				    
				    gen_to_be_invoked.UpdateAttSoulMaterial( gen_in_pBagId );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards one unsigned id to RemoveBagItem.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RemoveBagItem(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    uint gen_in_RemoveBagId = LuaAPI.xlua_touint(L, 2);
				    
				    gen_to_be_invoked.RemoveBagItem( gen_in_RemoveBagId );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Forwards an unsigned bag id and a string to UpdateEquipItemLevel.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateEquipItemLevel(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                #region Gen Code
                {
				    uint gen_in_bagid = LuaAPI.xlua_touint(L, 2);
				    // Slot 3 is read with lua_tostring, so the level reaches the panel as text
				    // rather than as a number.
				    string gen_in_value = LuaAPI.lua_tostring(L, 3);
				    
				    gen_to_be_invoked.UpdateEquipItemLevel( gen_in_bagid, gen_in_value );
				    
                }
                #endregion
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		/// <summary>
		/// Accepts two bag ids with an optional third number, choosing the form by exact stack
		/// count and Lua types.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_eqp_forge(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            // The count includes the receiver, so panel:eqp_forge(3, 8) gives 3 and
            // panel:eqp_forge(3, 8, 1) gives 4.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // The full form needs three real Lua numbers; panel:eqp_forge(3, 8, 1) passes
                // get_bag_id 3, send_bag_id 8 and l_nTakeIntoAccount 1.
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_get_bag_id = LuaAPI.xlua_touint(L, 2);
                    uint gen_in_send_bag_id = LuaAPI.xlua_touint(L, 3);
                    // The third value is read as a signed int, while both bag ids are read as
                    // unsigned.
                    int gen_in_l_nTakeIntoAccount = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.eqp_forge( gen_in_get_bag_id, gen_in_send_bag_id, gen_in_l_nTakeIntoAccount );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_get_bag_id = LuaAPI.xlua_touint(L, 2);
                    uint gen_in_send_bag_id = LuaAPI.xlua_touint(L, 3);
                    
                    // Without a fourth stack value, l_nTakeIntoAccount is passed as 0, so
                    // panel:eqp_forge(3, 8) behaves like panel:eqp_forge(3, 8, 0).
                    gen_to_be_invoked.eqp_forge( gen_in_get_bag_id, gen_in_send_bag_id, 0 );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when the count is neither 3 nor 4 or when any argument is not a Lua number,
            // such as a string bag id.
            return LuaAPI.luaL_error(L, "invalid arguments to ForgePanel.eqp_forge!");
            
        }
		/// <summary>
		/// Same two-or-three-number dispatch as _m_eqp_forge, forwarding to eqp_shift.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_eqp_shift(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // All three values after the receiver must be Lua numbers; panel:eqp_shift(2, 5,
                // 1) passes 2, 5 and optional 1.
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_get_bag_id = LuaAPI.xlua_touint(L, 2);
                    uint gen_in_send_bag_id = LuaAPI.xlua_touint(L, 3);
                    int gen_in_optional = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.eqp_shift( gen_in_get_bag_id, gen_in_send_bag_id, gen_in_optional );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_get_bag_id = LuaAPI.xlua_touint(L, 2);
                    uint gen_in_send_bag_id = LuaAPI.xlua_touint(L, 3);
                    
                    // When the last value is left out, optional defaults to 0, so
                    // panel:eqp_shift(2, 5) behaves like panel:eqp_shift(2, 5, 0).
                    gen_to_be_invoked.eqp_shift( gen_in_get_bag_id, gen_in_send_bag_id, 0 );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised when the argument list matches neither the two-number nor the three-number
            // form.
            return LuaAPI.luaL_error(L, "invalid arguments to ForgePanel.eqp_shift!");
            
        }
		/// <summary>
		/// Takes one bag id and an optional number, so its accepted stack counts are 3 and 2 rather
		/// than 4 and 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_eqp_adhere(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // panel:eqp_adhere(9, 2) gives a count of 3 and passes eqp_bag_id 9 with optional
                // 2.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_eqp_bag_id = LuaAPI.xlua_touint(L, 2);
                    int gen_in_optional = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.eqp_adhere( gen_in_eqp_bag_id, gen_in_optional );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    uint gen_in_eqp_bag_id = LuaAPI.xlua_touint(L, 2);
                    
                    // With only the bag id, optional is passed as 0, so panel:eqp_adhere(9)
                    // behaves like panel:eqp_adhere(9, 0).
                    gen_to_be_invoked.eqp_adhere( gen_in_eqp_bag_id, 0 );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised for a missing or non-number bag id, a non-number second value, or more than
            // two Lua arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to ForgePanel.eqp_adhere!");
            
        }
		
		
	}
}
