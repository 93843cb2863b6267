/*
 * Exposes fields of ForgePanel objects to Lua. Each getter reads one field of the ForgePanel at
 * Lua stack slot 1 and pushes it as one result. Each setter converts the value at slot 2 to the
 * field's type and assigns it to a field of the panel at slot 1. All of them follow one sequence:
 * find the ObjectTranslator bound to the calling Lua state, fetch the panel, move one value
 * across, and return how many results were pushed. Any .NET exception in that sequence is caught
 * and reported to Lua as an error carrying the exception text. These methods keep no state of
 * their own; it all lives on the panel and the translator.
 */
namespace CSObjectWrap
{
    using System;
    using XLua;
    using LuaDLL = XLua.LuaDLL;

    public partial class ForgePanelWrap
    {
        /// <summary>
        /// Marks the method as a callback handed to native Lua code through the lua_CSFunction
        /// delegate type. Every method here carries it because the Lua runtime invokes them as C
        /// functions through that delegate type.
        /// </summary>
        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_recoveryName(System.IntPtr L)
        {
            // The translator is looked up on each call from the Lua state pointer, so the same
            // code serves whichever Lua state called in. It does every conversion between Lua
            // stack values and C# objects for the rest of the method.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            // Everything that can fail once the translator is known runs inside this block.
            try
            {
                // Slot 1 holds the object whose field is read. If it holds some other C# type, the
                // cast throws InvalidCastException. If the lookup yields null, the cast passes but
                // the field read throws NullReferenceException. Both cases land in the catch
                // below.
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // Reads the field at call time and pushes it as the single result. Nothing is
                // cached, so a later read sees any change made by C# code or by a setter.
                translator.Push(L, obj.recoveryName);
            }
            catch (Exception e)
            {
                // Turns the exception into a Lua error instead of letting a .NET exception leave a
                // callback entered from native code. The message is "c# exception:" followed by
                // e.ToString(), which includes the exception type, message and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            // The count of values pushed; Lua takes exactly one result from a getter.
            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labReSoulLevelFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // Reads labReSoulLevelFrom from the panel at slot 1 only. Whatever else Lua passed
                // stays on the stack, untouched and ignored.
                translator.Push(L, obj.labReSoulLevelFrom);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labReSoulAttFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // Reads labReSoulAttFrom. The getter never writes to the panel, so calling it has
                // no effect beyond the pushed result.
                translator.Push(L, obj.labReSoulAttFrom);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labReSoulAttTo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For labReSoulAttTo, the single Push is the only stack change on success, which
                // matches the return of 1 below.
                translator.Push(L, obj.labReSoulAttTo);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labReSoulNum(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // labReSoulNum is read at call time, so Lua sees the value as it stands now, not
                // as it was when the panel was first handed to Lua.
                translator.Push(L, obj.labReSoulNum);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labReSoulOwn(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For labReSoulOwn, if slot 1 is not a ForgePanel the cast fails before the field
                // is touched, and the catch reports it.
                translator.Push(L, obj.labReSoulOwn);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get__titleShow(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // _titleShow is read like any other field; the leading underscore changes nothing
                // in how it is fetched or pushed.
                translator.Push(L, obj._titleShow);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_newStrengthen(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // newStrengthen is fetched fresh on each call, so a change made by a setter or by
                // C# code in between is visible on the next read.
                translator.Push(L, obj.newStrengthen);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_newStrengthenRed(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For newStrengthenRed, errors from the cast and from the field read both surface
                // to Lua as one error message, with no partial result.
                translator.Push(L, obj.newStrengthenRed);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_transItems(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // transItems is pushed as a single Lua value whatever it holds, so the result
                // count stays 1.
                translator.Push(L, obj.transItems);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_transItemName(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For transItemName, Push uses the translator found for this Lua state at the top,
                // so the value lands on the stack of the state that called.
                translator.Push(L, obj.transItemName);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_transAtt(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For transAtt, the return of 1 sits after the try block, so the count is reported
                // only when Push completed without throwing.
                translator.Push(L, obj.transAtt);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_bagTitleLabel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For bagTitleLabel, the translator lookup sits outside the try block, so only the
                // object fetch and the push are guarded.
                translator.Push(L, obj.bagTitleLabel);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_guidelabel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // guidelabel is read without any check on the panel's state, so the value is
                // whatever the field holds at that moment, including null.
                translator.Push(L, obj.guidelabel);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_leftTitleLab1(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // leftTitleLab1 and leftTitleLab2 have separate getters; each reads only its own
                // field, so one read never touches the other.
                translator.Push(L, obj.leftTitleLab1);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_leftTitleLab2(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For leftTitleLab2, index 1 is a Lua stack position counted from the bottom,
                // meaning the first argument, not a field number.
                translator.Push(L, obj.leftTitleLab2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_uilabel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // uilabel is pushed through the Push overload that the compiler picks from the
                // field's declared type.
                translator.Push(L, obj.uilabel);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable1(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoLable1 through FoLable10 each have their own getter with this same body; they
                // differ only in which field they read.
                translator.Push(L, obj.FoLable1);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable2(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoLable2 is read here. As with every getter here, a failure yields a Lua error
                // rather than a nil result.
                translator.Push(L, obj.FoLable2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoBtnLable1(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoBtnLable1 sits among the FoLable getters but reads a separately named field.
                translator.Push(L, obj.FoBtnLable1);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable3(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For FoLable3, the obj local exists only for this read; the getter keeps no
                // reference to the panel after returning.
                translator.Push(L, obj.FoLable3);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable4(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For FoLable4, whatever sits at slot 1 is taken as the panel, and nothing checks
                // the argument count first.
                translator.Push(L, obj.FoLable4);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable5(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoLable5 is read straight from the field; no formatting or conversion happens
                // here beyond what Push performs.
                translator.Push(L, obj.FoLable5);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable6(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For FoLable6, Lua gets the field's value, not a handle to the field, so
                // assigning to the result in Lua does not change the panel.
                translator.Push(L, obj.FoLable6);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable7(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For FoLable7, like the rest, the getter is static and takes only the state
                // pointer, so the panel must come from the stack rather than from an instance.
                translator.Push(L, obj.FoLable7);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable8(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoLable8 has no lock or check around its read, so the value is whatever the
                // field holds when Lua calls in.
                translator.Push(L, obj.FoLable8);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable9(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For FoLable9, the cast is to ForgePanel itself, so an object of a type derived
                // from ForgePanel also passes and its inherited field is read.
                translator.Push(L, obj.FoLable9);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FoLable10(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // FoLable10 is the last of the numbered FoLable fields read here; none between 1
                // and 10 is skipped.
                translator.Push(L, obj.FoLable10);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Attachedlabel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For Attachedlabel, a successful read leaves exactly one new value on top of the
                // stack for Lua to take.
                translator.Push(L, obj.Attachedlabel);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PopWindowTitle(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // PopWindowTitle, PopWindowFromlabel and PopWindowFromlabel1 each have an
                // independent getter; reading one has no effect on the others.
                translator.Push(L, obj.PopWindowTitle);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PopWindowFromlabel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // PopWindowFromlabel is read as declared; it is a different field from
                // PopWindowFromlabel1 below.
                translator.Push(L, obj.PopWindowFromlabel);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PopWindowFromlabel1(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For PopWindowFromlabel1, the trailing 1 is part of the field name; the getter
                // reads that field and nothing else.
                translator.Push(L, obj.PopWindowFromlabel1);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelAttachedBtnlab(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // The four Panel…Btnlab getters share this body and differ only in the field read;
                // this one reads PanelAttachedBtnlab.
                translator.Push(L, obj.PanelAttachedBtnlab);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelPetChangeBtnlab(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // PanelPetChangeBtnlab is only read here; no setter here assigns it.
                translator.Push(L, obj.PanelPetChangeBtnlab);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelEquipmentAttSoulBtnlab(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For PanelEquipmentAttSoulBtnlab, a failure is reported with the full exception
                // text, so the Lua-side message names the C# exception type.
                translator.Push(L, obj.PanelEquipmentAttSoulBtnlab);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelRecoverySoulBtnlab(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // For PanelRecoverySoulBtnlab, the return value 1 is a result count, not a success
                // flag; failure goes through luaL_error instead.
                translator.Push(L, obj.PanelRecoverySoulBtnlab);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_StrengthenLab(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // StrengthenLab is a field distinct from newStrengthen and newStrengthenRed, which
                // were read earlier; each has its own getter.
                translator.Push(L, obj.StrengthenLab);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_anchorFxt(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);
                // anchorFxt is the last getter. Unlike the setters that follow, it reads only slot
                // 1 and returns one result.
                translator.Push(L, obj.anchorFxt);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        /// <summary>
        /// This setter callback takes the panel at slot 1 and the new value at slot 2. It returns 0
        /// because it pushes nothing back.
        /// </summary>
        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_templateBg(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                // The panel is fetched before the value, so if slot 1 is wrong, the value at slot
                // 2 is never converted.
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // GetObject converts slot 2 toward GuiBagItem, and the cast enforces the type. A
                // conversion that yields another type throws InvalidCastException, while a null
                // result passes the cast and sets templateBg to null.
                obj.templateBg = (GuiBagItem)translator.GetObject(L, 2, typeof(GuiBagItem));
            }
            catch (Exception e)
            {
                // On failure the field keeps its previous value, because the assignment is the
                // last step and does not run when the conversion or cast throws.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            // No results are pushed, so Lua gets nothing back from an assignment.
            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TogglesObj(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // TogglesObj takes a whole GameObject array from slot 2. The field is replaced by
                // the converted array rather than having elements written into the existing one.
                obj.TogglesObj = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ToggleGrid(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // ToggleGrid expects a UIGrid at slot 2; the cast checks the converted value
                // before it is stored.
                obj.ToggleGrid = (UIGrid)translator.GetObject(L, 2, typeof(UIGrid));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_bg(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // bg is set to the UITexture converted from slot 2. The same type is named twice,
                // once for the conversion and once for the cast.
                obj.bg = (UITexture)translator.GetObject(L, 2, typeof(UITexture));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnInlay(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // toggleBtnInlay and the five toggleBtn setters after it share this body, each
                // converting slot 2 to UIToggle for its own field.
                obj.toggleBtnInlay = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnAttached(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // For toggleBtnAttached, only this field changes; the panel's other toggles are
                // left as they are.
                obj.toggleBtnAttached = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnStrengthen(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // toggleBtnStrengthen is assigned directly, and nothing here runs on the panel
                // after the field changes.
                obj.toggleBtnStrengthen = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnStars(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // For toggleBtnStars, slot 2 must hold something that converts to UIToggle, or the
                // call ends in a Lua error.
                obj.toggleBtnStars = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnPetChange(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // For toggleBtnPetChange, assigning the same toggle twice simply stores it again;
                // the setter keeps no record of earlier values.
                obj.toggleBtnPetChange = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_toggleBtnEquipmentAttSoul(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // toggleBtnEquipmentAttSoul is the last UIToggle field set here.
                obj.toggleBtnEquipmentAttSoul = (UIToggle)translator.GetObject(L, 2, typeof(UIToggle));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelStrengthen(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // PanelStrengthen and the four setters after it store a GameObject from slot 2,
                // each into its own field.
                obj.PanelStrengthen = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelStars(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // For PanelStars, the field is overwritten with whatever GetObject returned, so
                // the previous GameObject is no longer held by this field.
                obj.PanelStars = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelStarTrans(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // PanelStarTrans is set from a UnityEngine.GameObject conversion, the same as
                // PanelStars.
                obj.PanelStarTrans = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelInlay(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // Setting PanelInlay does not touch the toggleBtnInlay toggle, which has its own
                // setter.
                obj.PanelInlay = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelAttached(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            try
            {
                ForgePanel obj = (ForgePanel)translator.FastGetCSObj(L, 1);                
                // PanelAttached is the last setter. Like each one here, it returns 0 on success
                // and reports failures through luaL_error.
                obj.PanelAttached = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }
    }
}
