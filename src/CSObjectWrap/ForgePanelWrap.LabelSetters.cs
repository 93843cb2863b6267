/*
 * Lets Lua scripts assign label and anchor fields on a ForgePanel object. Each static setter
 * follows the same path: it finds the ObjectTranslator tied to the calling Lua state, reads the
 * target panel from stack slot 1 and the new value from slot 2, converts that value to the field's
 * type and stores it. Any exception raised while reading, converting or assigning is turned into a
 * Lua error carrying the exception text, so a failure reaches Lua code rather than escaping into
 * native code. The setters share no state beyond the translator looked up on each call.
 */
using System;
using XLua;
using LuaDLL = XLua.LuaDLL;
namespace CSObjectWrap
{
    public partial class ForgePanelWrap
    {
		/// <summary>
		/// The attribute marks the method as callable from native Lua code, which ahead-of-time
		/// compiled runtimes need for static methods passed as a lua_CSFunction callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_FoLable10(IntPtr L)
		{
			// The translator is looked up on each call from the state pointer, so the same setter
			// works for whichever Lua state invokes it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				// Slot 1 holds the panel, the self argument. If it is not a ForgePanel, the cast
				// throws and the catch below reports it to Lua.
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.FoLable10 = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				// The prefix marks the error as raised on the C# side, and string concatenation
				// appends the exception's ToString text with the details.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			// Returning 0 tells Lua that the setter pushes no results.
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Attachedlabel(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				// The whole array field is replaced by the value converted from slot 2; elements
				// are not assigned one by one.
				gen_to_be_invoked.Attachedlabel = (UILabel[])translator.GetObject(L, 2, typeof(UILabel[]));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PopWindowTitle(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				// The pattern matches FoLable10: slot 2 is converted with typeof(UILabel) and cast
				// before the assignment.
				gen_to_be_invoked.PopWindowTitle = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PopWindowFromlabel(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PopWindowFromlabel = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PopWindowFromlabel1(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PopWindowFromlabel1 = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PanelAttachedBtnlab(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PanelAttachedBtnlab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PanelPetChangeBtnlab(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PanelPetChangeBtnlab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PanelEquipmentAttSoulBtnlab(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PanelEquipmentAttSoulBtnlab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PanelRecoverySoulBtnlab(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PanelRecoverySoulBtnlab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_StrengthenLab(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.StrengthenLab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_anchorFxt(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				ForgePanel gen_to_be_invoked = (ForgePanel)translator.FastGetCSObj(L, 1);
				// Unlike the label setters, this one converts slot 2 to a UIAnchor. A value that
				// converts to another type fails the cast and becomes a Lua error.
				gen_to_be_invoked.anchorFxt = (UIAnchor)translator.GetObject(L, 2, typeof(UIAnchor));
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return 0;
		}
		
    }
}
