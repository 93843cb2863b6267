/*
 * Bridges Lua scripts to the ForgePanel class through xLua. Each static function receives a Lua
 * state pointer, looks up that state's ObjectTranslator, reads the panel from stack index 1,
 * converts any further stack values to the C# parameter types, calls the matching ForgePanel
 * member and pushes its result. The integer each function returns is the number of values left on
 * the Lua stack as results: zero for void members and one for members that return a value. A .NET
 * exception raised inside a try block, whether while converting arguments or while running the
 * member, becomes a Lua error carrying the exception text, so Lua code can catch it with pcall.
 * The functions share no state beyond the translator pool, so they can be called in any order.
 */
using System;
using UnityEngine;
using XLua;
using LuaDLL = XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace CSObjectWrap
{
    public partial class ForgePanelWrap 
    {
		/// <summary>
		/// Handles ForgePanel construction from Lua. A stack of exactly one value creates a new
		/// panel with the parameterless constructor and returns it as the single result. Any other
		/// count, for example two values, skips the branch and ends in the invalid-arguments error
		/// below.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int __CreateInstance(System.IntPtr L)
        {

			// Each Lua state has its own translator, so it is looked up from the state pointer on
			// every call rather than stored in a field. It converts and pushes C# objects for that
			// state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // lua_gettop gives the number of values on the stack, and that count is the only
                // thing used to accept or reject the constructor call.
                int __gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                if(__gen_param_count == 1)
                {
                    ForgePanel __gen_ret = new ForgePanel();
                    // Push leaves a Lua value referring to the new C# object on the stack, which
                    // is the one result that the following return reports to Lua.
                    translator.Push(L, __gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error message holds
                // the exception type, message and stack trace after the prefix. luaL_error raises
                // the Lua error and does not return normally; the return only satisfies the C#
                // signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached only when the parameter count did not match, because the matching branch
            // returns and exceptions leave through the catch.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ForgePanel constructor!");
            
        }
        
		
        
		
        
        
        
        
        /// <summary>
        /// Exposes CheckRedPoint to Lua. The panel is the only stack value read, and the boolean
        /// result is pushed, so a Lua call like local on = panel:CheckRedPoint() gets true or
        /// false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckRedPoint(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Stack index 1 holds the receiver because Lua's colon syntax passes the panel as the
			// first argument. The cast targets ForgePanel because this wrapper serves only that
			// class.
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    bool gen_ret = gen_to_be_invoked.CheckRedPoint(  );
                    // lua_pushboolean maps the C# bool directly onto a Lua boolean, so no
                    // translator is needed for this result.
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
				    
				    
				    
				    // One result was pushed, so one is reported; a different count would make Lua
				    // read the wrong stack slots as results.
				    return 1;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Runs creatBag with no arguments. Values after the panel on the Lua stack are never read,
        /// so panel:creatBag(5) behaves exactly like panel:creatBag().
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_creatBag(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.creatBag(  );
                    
                    
                    
                    // Zero results means that a Lua assignment from this call, such as local r =
                    // panel:creatBag(), leaves r as nil.
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Exposes CreateGuiBagItems. Its five arguments come from stack indexes 2 to 6 in
        /// declaration order, and the GuiBagItem array it returns is pushed back to Lua as one
        /// value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateGuiBagItems(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    // The Transform is converted through the translator with an explicit target
				    // type, so the Lua value at index 2 must be an object the translator can turn
				    // into UnityEngine.Transform.
				    UnityEngine.Transform _t = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				    // The integer parameters at indexes 3 and 5 are read with xlua_tointeger,
				    // while the scale and the start position use lua_tonumber.
				    int _type = LuaAPI.xlua_tointeger(L, 3);
				    // lua_tonumber yields a double that is narrowed to float here, so a Lua value
				    // such as 0.1 reaches the method as the nearest float, about 0.100000001.
				    float itemScale = (float)LuaAPI.lua_tonumber(L, 4);
				    int _posType = LuaAPI.xlua_tointeger(L, 5);
				    float startPos = (float)LuaAPI.lua_tonumber(L, 6);
					
				    GuiBagItem[] gen_ret = gen_to_be_invoked.CreateGuiBagItems( _t, _type, itemScale, _posType, startPos );
                    // The whole array is handed to the translator as a single value, so Lua
                    // receives one result rather than one per element.
                    translator.Push(L, gen_ret);
				    
				    
				    
				    return 1;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Chooses between the two ShowPad overloads by argument count and Lua type, and raises an
        /// error when neither shape matches.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowPad(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            // The count includes the panel itself, so panel:ShowPad(true, 2) gives three values
            // and panel:ShowPad(false) gives two.
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                // The two-argument overload is tried first and needs a real boolean at index 2 and
                // a number at index 3. panel:ShowPad(true, "2") has three values but a string at
                // index 3, so it matches neither branch.
                if(gen_param_count == 3&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    // The type check above guarantees that index 2 holds a boolean, so
                    // lua_toboolean returns exactly that Lua value rather than a truthiness test.
                    bool _isShow = LuaDLL.Lua.lua_toboolean(L, 2);
                    int _type = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.ShowPad( _isShow, _type );
                    
                    
                    
                    return 0;
                }
                // The one-argument form also demands LUA_TBOOLEAN, so panel:ShowPad(nil) is not
                // treated as false and falls through to the error.
                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 2)) 
                {
                    bool _isShow = LuaDLL.Lua.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.ShowPad( _isShow );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Exceptions from either ShowPad overload land here, before the argument-shape
                // check, so a failing call reports the exception text rather than the
                // invalid-arguments message.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other shape, for example a call that passes only the panel, where
            // the count is one.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ForgePanel.ShowPad!");
        }
        
        /// <summary>
        /// Calls SwitchToggle on the panel at index 1. Like the other wrappers that take no
        /// arguments, it reads nothing else from the stack and reports no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SwitchToggle(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.SwitchToggle(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards to OnClickClose. If that method throws, the catch below converts the failure
        /// into a Lua error instead of letting the .NET exception cross into the native Lua call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickClose(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickClose(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua invoke OnTween1Finished directly, with the panel at index 1 and zero values
        /// returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnTween1Finished(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnTween1Finished(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// A dot call such as panel.ChangeToggle() leaves index 1 empty instead of holding the
        /// panel. Lua code must use the colon form for this wrapper to find its receiver.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeToggle(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.ChangeToggle(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClick1Show. The matching _m_OnClick2Show below has the same shape and differs
        /// only in the ForgePanel member it calls.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClick1Show(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClick1Show(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClick2Show(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClick2Show(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnTween1Clicked; the same shape is used by _m_OnTween2Clicked after it. Nothing is
        /// pushed, so Lua cannot see any outcome of the method other than an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnTween1Clicked(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnTween1Clicked(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnTween2Clicked(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnTween2Clicked(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClickBtnRemark. A failure inside that method appears in Lua as an error whose
        /// message starts with "c# exception:".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickBtnRemark(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickBtnRemark(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes the BagItem at stack index 2 to ShowSale. The translator converts it using
        /// typeof(BagItem), so the Lua value there must be convertible to that type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowSale(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem i = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
					gen_to_be_invoked.ShowSale( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Has the same single-BagItem shape as _m_ShowSale, forwarding the item at index 2 to
        /// OnClickBodyItems and returning nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickBodyItems(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem i = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
					gen_to_be_invoked.OnClickBodyItems( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClickChainStrengthen. This wrapper and the next two, for Inlay and Soul, read
        /// only the panel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickChainStrengthen(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickChainStrengthen(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickChainInlay(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickChainInlay(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickChainSoul(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickChainSoul(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts the value at index 2 to GuiBagItem, not BagItem, before calling
        /// OnClickStrengthenBagItems1. Lua must therefore pass a GuiBagItem here, while the
        /// ShowSale-style wrappers take a BagItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStrengthenBagItems1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickStrengthenBagItems1( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Mirrors the previous wrapper for OnClickStrengthenBagItems2, with the same GuiBagItem
        /// argument at index 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStrengthenBagItems2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickStrengthenBagItems2( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnClickStrengthen with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStrengthen(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickStrengthen(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads one BagItem from index 2 and passes it to SetStrengthenPanelByBageItem, whose name
        /// is used exactly as ForgePanel declares it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetStrengthenPanelByBageItem(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem i = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
					gen_to_be_invoked.SetStrengthenPanelByBageItem( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards three arguments in order: two unsigned integers at indexes 2 and 3 and a
        /// BagItem at index 4.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetStrengthenText(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    // Both the level and the total are read with xlua_touint so that they match
				    // the uint parameters of SetStrengthenText.
				    uint curLevel = LuaAPI.xlua_touint(L, 2);
				    uint _curTotalStrengthenVlue = LuaAPI.xlua_touint(L, 3);
				    BagItem _equipmentItem = (BagItem)translator.GetObject(L, 4, typeof(BagItem));
				    
					gen_to_be_invoked.SetStrengthenText( curLevel, _curTotalStrengthenVlue, _equipmentItem );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls PutStrengthenEquipmentInBag. Its inlay counterpart, _m_PutInlayEquipmentInBag
        /// further down, has the same form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PutStrengthenEquipmentInBag(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.PutStrengthenEquipmentInBag(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Accepts a UnityEngine.GameObject at index 2, converted through the translator like the
        /// other object arguments, and passes it to OnClickStrengPlusToM.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStrengPlusToM(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
				    
					gen_to_be_invoked.OnClickStrengPlusToM( _go );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// GuiBagItem handler for the inlay side; it converts index 2 exactly as the strengthen
        /// handlers do.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickInlayBagItems1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickInlayBagItems1( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickInlayBagItems2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickInlayBagItems2( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnClickInlayPlus. Unlike _m_OnClickStrengPlusToM, it takes no GameObject argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickInlayPlus(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickInlayPlus(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards to OnClickHc, reading only the panel from the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickHc(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickHc(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Uses the same receiver-only form as _m_OnClickHc, forwarding to OnClickDbBoss.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickDbBoss(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickDbBoss(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes the BagItem at index 2 to SetInlayPanelByBageItem. The attached-panel wrapper
        /// later in the class uses the same shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetInlayPanelByBageItem(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem b = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
					gen_to_be_invoked.SetInlayPanelByBageItem( b );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PutInlayEquipmentInBag(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.PutInlayEquipmentInBag(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls hasStn with the BagItem at index 2 and pushes its bool, so Lua receives exactly
        /// one true or false value per call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_hasStn(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem item = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
				    bool gen_ret = gen_to_be_invoked.hasStn( item );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
				    
				    
				    return 1;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClickStone0. The wrappers for OnClickStone1 to OnClickStone3 that follow are
        /// identical apart from the method they call, so Lua chooses the stone by function name
        /// rather than by an index argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStone0(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickStone0(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStone1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickStone1(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStone2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickStone2(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickStone3(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickStone3(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClickBtnDebus, reading only the panel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickBtnDebus(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickBtnDebus(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnClickBtnChange, reading only the panel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickBtnChange(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnClickBtnChange(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnOpenSlotSure with no further arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnOpenSlotSure(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnOpenSlotSure(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an unsigned id from index 2 with xlua_touint and passes it to
        /// WhenEquipStoneChange; nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WhenEquipStoneChange(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    uint id = LuaAPI.xlua_touint(L, 2);
					
					gen_to_be_invoked.WhenEquipStoneChange( id );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls CloseGotoTips. As with the other void wrappers, the only failure reported to Lua
        /// is an exception thrown by the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CloseGotoTips(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.CloseGotoTips(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls SetAttachedPanelDefault with no arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAttachedPanelDefault(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.SetAttachedPanelDefault(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// GuiBagItem handler for the attached side; it converts index 2 before calling
        /// OnClickAttachedBagItems1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickAttachedBagItems1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickAttachedBagItems1( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Second GuiBagItem handler for the attached side, calling OnClickAttachedBagItems2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClickAttachedBagItems2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    GuiBagItem i = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
				    
					gen_to_be_invoked.OnClickAttachedBagItems2( i );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Final wrapper: the BagItem at index 2 goes to SetAttachedPanelByBageItem, matching the
        /// strengthen and inlay variants.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAttachedPanelByBageItem(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
            try {
                
			    {
				    BagItem b = (BagItem)translator.GetObject(L, 2, typeof(BagItem));
				    
					gen_to_be_invoked.SetAttachedPanelByBageItem( b );
                    
                    
                    
                    return 0;
			    }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
    }
}
