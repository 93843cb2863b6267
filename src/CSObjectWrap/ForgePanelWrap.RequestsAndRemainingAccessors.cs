/*
 * Exposes ForgePanel methods, field reads and field writes to Lua scripts as XLua callbacks, each
 * a one-line adapter handed to one of three shared helpers. Getter, Setter and Method all look up
 * the ObjectTranslator for the calling Lua state, take the ForgePanel from stack slot 1 and turn
 * any exception into a Lua error, so the callbacks themselves hold no state and no error handling.
 * Getters push one result; setters and methods push none. Method checks argument count and Lua
 * types before it touches the panel. Setter converts the new value before it casts the panel, so a
 * failed conversion leaves every field unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaDLL = XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace CSObjectWrap
{
    /// <summary>
    /// The methods, getters and setters that __Register names and the other parts lack. A getter
    /// pushes a field of the ForgePanel in slot 1; a setter stores slot 2 into it, converted to the
    /// field's type.
    /// </summary>
    public partial class ForgePanelWrap
    {
        /// <summary>
        /// Shared body of every _g_get_ callback. T is inferred from whatever the lambda returns,
        /// so one helper serves labels, arrays, game objects and transforms without a separate
        /// method per field type.
        /// </summary>
        static int Getter<T>(IntPtr L, Func<ForgePanel, T> get)
        {
            // Looked up on each call rather than cached, because the callback is static and may be
            // invoked from any Lua state the pool knows about.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Steps run inside out: slot 1 is fetched, cast to ForgePanel, passed to get, and
                // the result goes to PushAny as an object. If the cast throws, nothing is pushed.
                // If slot 1 yields null, the cast still succeeds and reading the field throws
                // inside the try, which also ends up as a script error.
                translator.PushAny(L, get((ForgePanel)translator.FastGetCSObj(L, 1)));
            } catch(System.Exception gen_e) {
                // The catch takes every exception type, so a failed cast and an exception thrown
                // by the get lambda both reach the script the same way.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Tells Lua that exactly one value, the one PushAny just placed on the stack, is the
            // result of the field read.
            return 1;
        }

        /// <summary>
        /// Shared body of every _s_set_ callback. C# cannot infer T from an assignment lambda, so
        /// each caller below names the parameter types, for example (ForgePanel obj, UILabel
        /// value), and that declared type decides how slot 2 is converted.
        /// </summary>
        static int Setter<T>(IntPtr L, Action<ForgePanel, T> set)
        {
            // Same per-call translator lookup as in Getter.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The value is read before the panel is fetched. If slot 2 cannot be converted to
                // T, the exception is thrown before the panel is cast or set runs, so no field is
                // written.
                T value;
                // Slot 2 holds the new value because the script's field assignment places the
                // target object in slot 1 and the assigned value in slot 2.
                translator.Get(L, 2, out value);
                set((ForgePanel)translator.FastGetCSObj(L, 1), value);
            } catch(System.Exception gen_e) {
                // Raises a failed conversion, a failed panel cast or an exception from the
                // assignment itself as a Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A field write returns nothing to the script, so zero results are reported.
            return 0;
        }

        /// <summary>
        /// Calls the method on the ForgePanel in slot 1 when the arguments after it are at least
        /// required and at most types.Length, each of its type in types ('n' number, 'b' boolean, 'o'
        /// any); call gets their count.
        /// </summary>
        static int Method(IntPtr L, string name, string types, int required, Action<ObjectTranslator, ForgePanel, int> call)
        {
            // Fetched before validation but used only inside call, which receives it so lambdas
            // can convert object arguments with GetObject.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 is the panel, so the argument count is the stack size minus one. Example:
            // panel:eqp_up(7) leaves two values on the stack, giving count 1. Calling
            // ForgePanel.eqp_up(7) without the colon leaves only 7 on the stack, so count is 0,
            // fewer than the required 1, and the call is rejected as invalid arguments.
            int count = LuaAPI.lua_gettop(L) - 1;
            // required is the minimum and types.Length the maximum. Extra arguments are rejected,
            // not ignored: eqp_up with two numbers gives count 2 against a single-letter types
            // string and fails.
            bool fits = count >= required && count <= types.Length;
            // Only the arguments actually passed are checked; optional trailing ones that were
            // left out are never looked at. Because fits is part of the loop condition, checking
            // stops at the first mismatch.
            for (int i = 0; fits && i < count; i++)
            {
                // Argument i sits at stack slot i + 2, one past the panel in slot 1.
                LuaTypes type = LuaAPI.lua_type(L, i + 2);
                // An 'o' slot accepts any Lua value, nil included. 'n' demands LUA_TNUMBER, and
                // every other letter is treated as a boolean requirement. lua_type reports the
                // real type, so a numeric string such as "5" fails an 'n' slot, and nil fails an
                // 'n' or 'b' slot.
                fits = types[i] == 'o' || type == (types[i] == 'n' ? LuaTypes.LUA_TNUMBER : LuaTypes.LUA_TBOOLEAN);
            }
            // This error is raised outside the try, so a type mismatch yields the invalid
            // arguments message naming the method, while a wrong object in slot 1 only fails
            // later, at the cast inside the try, as a c# exception message.
            if (!fits)
                return LuaAPI.luaL_error(L, "invalid arguments to ForgePanel." + name + "!");
            try {
                // count is passed on so a lambda can tell whether an optional trailing argument
                // was supplied, as embed_stone and eqp_decomp do.
                call(translator, (ForgePanel)translator.FastGetCSObj(L, 1), count);
            } catch(System.Exception gen_e) {
                // Exceptions raised by the panel method itself, or by converting an object
                // argument inside the lambda, end up here rather than in the validation error
                // above.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // None of the wrapped methods hands a result back to the script.
            return 0;
        }

        /// <summary>
        /// Takes exactly one numeric argument, read from slot 2 with xlua_touint. The lambda
        /// captures L from the enclosing callback, so it reads the same state that Method
        /// validated.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_FlagexEquip(IntPtr L) { return Method(L, "FlagexEquip", "n", 1, (translator, obj, count) => obj.FlagexEquip(LuaAPI.xlua_touint(L, 2))); }
        /// <summary>
        /// Both numbers are required ("nn", 2), so a call with one number fails the count check
        /// before anything runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_clear_eqp_super_forge_att(IntPtr L) { return Method(L, "clear_eqp_super_forge_att", "nn", 2, (translator, obj, count) => obj.clear_eqp_super_forge_att(LuaAPI.xlua_touint(L, 2), LuaAPI.xlua_touint(L, 3))); }
        /// <summary>
        /// "noo" with required 2 makes the second list optional. With panel, 10, listA the count is
        /// 2 and null is passed as the third argument. With panel, 10, listA, listB the count is 3
        /// and slot 4 is converted to List&lt;uint&gt;. Because 'o' slots accept any Lua value,
        /// whether a table or userdata fits List&lt;uint&gt; is decided only by GetObject inside
        /// the try.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_embed_stone(IntPtr L) { return Method(L, "embed_stone", "noo", 2, (translator, obj, count) => obj.embed_stone(LuaAPI.xlua_touint(L, 2), (List<uint>)translator.GetObject(L, 3, typeof(List<uint>)), count == 3 ? (List<uint>)translator.GetObject(L, 4, typeof(List<uint>)) : null)); }
        /// <summary>
        /// Single required number, same shape as FlagexEquip.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_active_att380(IntPtr L) { return Method(L, "eqp_active_att380", "n", 1, (translator, obj, count) => obj.eqp_active_att380(LuaAPI.xlua_touint(L, 2))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_adhere_del(IntPtr L) { return Method(L, "eqp_adhere_del", "n", 1, (translator, obj, count) => obj.eqp_adhere_del(LuaAPI.xlua_touint(L, 2))); }
        /// <summary>
        /// "nb" with required 1 makes the flag optional. panel:eqp_decomp(3) gives count 1, so
        /// false is passed without reading slot 3. panel:eqp_decomp(3, true) gives count 2, and
        /// slot 3 must be a real boolean. A nil there fails the 'b' check instead of counting as
        /// false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_decomp(IntPtr L) { return Method(L, "eqp_decomp", "nb", 1, (translator, obj, count) => obj.eqp_decomp(LuaAPI.xlua_touint(L, 2), count == 2 && LuaAPI.lua_toboolean(L, 3))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_fh(IntPtr L) { return Method(L, "eqp_fh", "n", 1, (translator, obj, count) => obj.eqp_fh(LuaAPI.xlua_touint(L, 2))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_fh_recover(IntPtr L) { return Method(L, "eqp_fh_recover", "n", 1, (translator, obj, count) => obj.eqp_fh_recover(LuaAPI.xlua_touint(L, 2))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_modify_add_att(IntPtr L) { return Method(L, "eqp_modify_add_att", "n", 1, (translator, obj, count) => obj.eqp_modify_add_att(LuaAPI.xlua_touint(L, 2))); }
        /// <summary>
        /// All three arguments are required ("nbn", 3). The middle one must be an actual Lua
        /// boolean, so passing 0 or nil where the flag goes is rejected by the type check rather
        /// than coerced.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_super_forge(IntPtr L) { return Method(L, "eqp_super_forge", "nbn", 3, (translator, obj, count) => obj.eqp_super_forge(LuaAPI.xlua_touint(L, 2), LuaAPI.lua_toboolean(L, 3), LuaAPI.xlua_touint(L, 4))); }
        /// <summary>
        /// The second argument is an 'o' slot converted to List&lt;msg_cost_itms&gt; inside the
        /// try. A value that does not convert becomes a c# exception error, not an invalid
        /// arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_transfar(IntPtr L) { return Method(L, "eqp_transfar", "no", 2, (translator, obj, count) => obj.eqp_transfar(LuaAPI.xlua_touint(L, 2), (List<msg_cost_itms>)translator.GetObject(L, 3, typeof(List<msg_cost_itms>)))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_up(IntPtr L) { return Method(L, "eqp_up", "n", 1, (translator, obj, count) => obj.eqp_up(LuaAPI.xlua_touint(L, 2))); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_eqp_veri_exatt(IntPtr L) { return Method(L, "eqp_veri_exatt", "n", 1, (translator, obj, count) => obj.eqp_veri_exatt(LuaAPI.xlua_touint(L, 2))); }
        /// <summary>
        /// Two required numbers, read from slots 2 and 3 in that order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _m_open_slot(IntPtr L) { return Method(L, "open_slot", "nn", 2, (translator, obj, count) => obj.open_slot(LuaAPI.xlua_touint(L, 2), LuaAPI.xlua_touint(L, 3))); }

        /// <summary>
        /// First of the field readers. Each one passes a lambda that only reads a member of the
        /// panel it is given, so Getter does all the stack and error work.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_AttItem(IntPtr L) { return Getter(L, obj => obj.AttItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_AttItemName(IntPtr L) { return Getter(L, obj => obj.AttItemName); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_ForgeEffect(IntPtr L) { return Getter(L, obj => obj.ForgeEffect); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_LabEquipName(IntPtr L) { return Getter(L, obj => obj.LabEquipName); }
        /// <summary>
        /// The field's type is not named here. Getter infers it from the lambda, so changing the
        /// field's type on ForgePanel needs no edit to this line.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelAttached(IntPtr L) { return Getter(L, obj => obj.PanelAttached); }
        /// <summary>
        /// The member name is used exactly as ForgePanel declares it. The matching setter further
        /// down writes a GameObject to the same field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelEecoverySoul(IntPtr L) { return Getter(L, obj => obj.PanelEecoverySoul); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelEquipmentAttSoul(IntPtr L) { return Getter(L, obj => obj.PanelEquipmentAttSoul); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelInlay(IntPtr L) { return Getter(L, obj => obj.PanelInlay); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelPetChange(IntPtr L) { return Getter(L, obj => obj.PanelPetChange); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelStarTrans(IntPtr L) { return Getter(L, obj => obj.PanelStarTrans); }
        /// <summary>
        /// Reads and writes are wired independently. Whether a field can be assigned from Lua
        /// depends only on whether an _s_set_ line for it exists, not on this getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelStars(IntPtr L) { return Getter(L, obj => obj.PanelStars); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_PanelStrengthen(IntPtr L) { return Getter(L, obj => obj.PanelStrengthen); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_RightPanel(IntPtr L) { return Getter(L, obj => obj.RightPanel); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_SkillItem(IntPtr L) { return Getter(L, obj => obj.SkillItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_SkillItemName(IntPtr L) { return Getter(L, obj => obj.SkillItemName); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_StarEffect(IntPtr L) { return Getter(L, obj => obj.StarEffect); }
        /// <summary>
        /// TF1 and TF2 are written as Transform by their setters below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_TF1(IntPtr L) { return Getter(L, obj => obj.TF1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_TF2(IntPtr L) { return Getter(L, obj => obj.TF2); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_ToggleGrid(IntPtr L) { return Getter(L, obj => obj.ToggleGrid); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_TogglesObj(IntPtr L) { return Getter(L, obj => obj.TogglesObj); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_TweenGo1(IntPtr L) { return Getter(L, obj => obj.TweenGo1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_TweenGo2(IntPtr L) { return Getter(L, obj => obj.TweenGo2); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_bg(IntPtr L) { return Getter(L, obj => obj.bg); }
        /// <summary>
        /// Array fields go through the same generic path: T becomes the array type, and the whole
        /// array is handed to PushAny as a single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_gbisBagItem1(IntPtr L) { return Getter(L, obj => obj.gbisBagItem1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_gbisBagItem3(IntPtr L) { return Getter(L, obj => obj.gbisBagItem3); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goNeed(IntPtr L) { return Getter(L, obj => obj.goNeed); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goStrenAttChange(IntPtr L) { return Getter(L, obj => obj.goStrenAttChange); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goStrenLevelUp(IntPtr L) { return Getter(L, obj => obj.goStrenLevelUp); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goStrenNeed(IntPtr L) { return Getter(L, obj => obj.goStrenNeed); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goStrenStars(IntPtr L) { return Getter(L, obj => obj.goStrenStars); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_goToTips(IntPtr L) { return Getter(L, obj => obj.goToTips); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_guiBagInlay(IntPtr L) { return Getter(L, obj => obj.guiBagInlay); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_inlayItem(IntPtr L) { return Getter(L, obj => obj.inlayItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_inlayItemName(IntPtr L) { return Getter(L, obj => obj.inlayItemName); }
        /// <summary>
        /// Like every getter, this returns one result even when the field is null. What the script
        /// then sees is decided by PushAny for a null object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_inlayNumber(IntPtr L) { return Getter(L, obj => obj.inlayNumber); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labAttDes(IntPtr L) { return Getter(L, obj => obj.labAttDes); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labAttDes1(IntPtr L) { return Getter(L, obj => obj.labAttDes1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labAttFrom(IntPtr L) { return Getter(L, obj => obj.labAttFrom); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labAttSoulLevelFrom(IntPtr L) { return Getter(L, obj => obj.labAttSoulLevelFrom); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labAttTo(IntPtr L) { return Getter(L, obj => obj.labAttTo); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labCoinNum(IntPtr L) { return Getter(L, obj => obj.labCoinNum); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labCurAttribute(IntPtr L) { return Getter(L, obj => obj.labCurAttribute); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labCurSoul(IntPtr L) { return Getter(L, obj => obj.labCurSoul); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labLevelFrom(IntPtr L) { return Getter(L, obj => obj.labLevelFrom); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labList1Name(IntPtr L) { return Getter(L, obj => obj.labList1Name); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labList3Name(IntPtr L) { return Getter(L, obj => obj.labList3Name); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labNetAttribute(IntPtr L) { return Getter(L, obj => obj.labNetAttribute); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labNetSoul(IntPtr L) { return Getter(L, obj => obj.labNetSoul); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labOperate(IntPtr L) { return Getter(L, obj => obj.labOperate); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labPetCoinNum(IntPtr L) { return Getter(L, obj => obj.labPetCoinNum); }
        /// <summary>
        /// The getter for labRateNum below follows the identical pattern; only the member named in
        /// the lambda differs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labPetRateNum(IntPtr L) { return Getter(L, obj => obj.labPetRateNum); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labRateNum(IntPtr L) { return Getter(L, obj => obj.labRateNum); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labSoulAttFrom(IntPtr L) { return Getter(L, obj => obj.labSoulAttFrom); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labSoulAttTo(IntPtr L) { return Getter(L, obj => obj.labSoulAttTo); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labSoulCost(IntPtr L) { return Getter(L, obj => obj.labSoulCost); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labSoulOwn(IntPtr L) { return Getter(L, obj => obj.labSoulOwn); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labStrenCoinNum(IntPtr L) { return Getter(L, obj => obj.labStrenCoinNum); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labStrenRate(IntPtr L) { return Getter(L, obj => obj.labStrenRate); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_labTitle(IntPtr L) { return Getter(L, obj => obj.labTitle); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_levelLab(IntPtr L) { return Getter(L, obj => obj.levelLab); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_petGuiBagItem(IntPtr L) { return Getter(L, obj => obj.petGuiBagItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_petLvl(IntPtr L) { return Getter(L, obj => obj.petLvl); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_petName(IntPtr L) { return Getter(L, obj => obj.petName); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_recoveryItem(IntPtr L) { return Getter(L, obj => obj.recoveryItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_selegemName(IntPtr L) { return Getter(L, obj => obj.selegemName); }
        /// <summary>
        /// The setter below declares this field as a UISlider.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_sliderCurrentSoulValue(IntPtr L) { return Getter(L, obj => obj.sliderCurrentSoulValue); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_soulItem(IntPtr L) { return Getter(L, obj => obj.soulItem); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_soulItemName(IntPtr L) { return Getter(L, obj => obj.soulItemName); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_strengItemTf(IntPtr L) { return Getter(L, obj => obj.strengItemTf); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_templateBg(IntPtr L) { return Getter(L, obj => obj.templateBg); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfList1BagItems(IntPtr L) { return Getter(L, obj => obj.tfList1BagItems); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfList3BagItems(IntPtr L) { return Getter(L, obj => obj.tfList3BagItems); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfPetAtts(IntPtr L) { return Getter(L, obj => obj.tfPetAtts); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfPetNeed(IntPtr L) { return Getter(L, obj => obj.tfPetNeed); }
        /// <summary>
        /// Transform-typed fields such as this one are written back by the Transform setters
        /// further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfStones(IntPtr L) { return Getter(L, obj => obj.tfStones); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfTitleTween1(IntPtr L) { return Getter(L, obj => obj.tfTitleTween1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfTitleTween2(IntPtr L) { return Getter(L, obj => obj.tfTitleTween2); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfTween1(IntPtr L) { return Getter(L, obj => obj.tfTween1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_tfTween2(IntPtr L) { return Getter(L, obj => obj.tfTween2); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_titleTog1(IntPtr L) { return Getter(L, obj => obj.titleTog1); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_titleTog2(IntPtr L) { return Getter(L, obj => obj.titleTog2); }
        /// <summary>
        /// toggleBtn getters have no setter among the lines of this class part; a script can read
        /// them through these callbacks but cannot assign them here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnAttached(IntPtr L) { return Getter(L, obj => obj.toggleBtnAttached); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnEquipmentAttSoul(IntPtr L) { return Getter(L, obj => obj.toggleBtnEquipmentAttSoul); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnInlay(IntPtr L) { return Getter(L, obj => obj.toggleBtnInlay); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnPetChange(IntPtr L) { return Getter(L, obj => obj.toggleBtnPetChange); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnStars(IntPtr L) { return Getter(L, obj => obj.toggleBtnStars); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_toggleBtnStrengthen(IntPtr L) { return Getter(L, obj => obj.toggleBtnStrengthen); }
        /// <summary>
        /// usv1 and usv3 are read here and written as UIScrollView by the last two setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_usv1(IntPtr L) { return Getter(L, obj => obj.usv1); }
        /// <summary>
        /// Last of the field readers; the setters start on the next line.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _g_get_usv3(IntPtr L) { return Getter(L, obj => obj.usv3); }
        /// <summary>
        /// First of the field writers. The explicit GuiBagItem parameter type is what Setter uses
        /// to convert slot 2, so it must match the field's declared type for the assignment to
        /// compile.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_AttItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.AttItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_AttItemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.AttItemName = value); }
        /// <summary>
        /// The written-out _s_set_FoLable10 performs the same steps with GetObject and an explicit
        /// cast, whereas these one-line setters convert through the generic translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoBtnLable1(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoBtnLable1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable1(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable2(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable2 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable3(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable3 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable4(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable4 = value); }
        /// <summary>
        /// One of the FoLable label setters; each writes only its own field and leaves the others
        /// untouched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable5(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable5 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable6(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable6 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable7(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable7 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable8(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable8 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_FoLable9(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.FoLable9 = value); }
        /// <summary>
        /// UISpriteAnimation fields are converted with that exact type, so a plain GameObject from
        /// the script does not fit here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_ForgeEffect(IntPtr L) { return Setter(L, (ForgePanel obj, UISpriteAnimation value) => obj.ForgeEffect = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_LabEquipName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.LabEquipName = value); }
        /// <summary>
        /// The member name is used as ForgePanel declares it; the value is converted to GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_PanelEecoverySoul(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.PanelEecoverySoul = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_PanelEquipmentAttSoul(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.PanelEquipmentAttSoul = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_PanelPetChange(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.PanelPetChange = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_RightPanel(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.RightPanel = value); }
        /// <summary>
        /// Second GuiBagItem setter; conversion fails if the script passes an object of another
        /// component type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_SkillItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.SkillItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_SkillItemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.SkillItemName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_StarEffect(IntPtr L) { return Setter(L, (ForgePanel obj, UISpriteAnimation value) => obj.StarEffect = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_TF1(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.TF1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_TF2(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.TF2 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_TweenGo1(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.TweenGo1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_TweenGo2(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.TweenGo2 = value); }
        /// <summary>
        /// The leading underscore is part of the field name, so the callback name carries a double
        /// underscore after _s_set.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set__titleShow(IntPtr L) { return Setter(L, (ForgePanel obj, TitleShow value) => obj._titleShow = value); }
        /// <summary>
        /// Array setters replace the whole array reference with the converted value; the script
        /// must pass something the translator can turn into a UILabel[].
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_bagTitleLabel(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.bagTitleLabel = value); }
        /// <summary>
        /// gbisBagItem1 and gbisBagItem3 take GuiBagItem arrays; their getters above push the array
        /// whole.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_gbisBagItem1(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem[] value) => obj.gbisBagItem1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_gbisBagItem3(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem[] value) => obj.gbisBagItem3 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goNeed(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goNeed = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goStrenAttChange(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goStrenAttChange = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goStrenLevelUp(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goStrenLevelUp = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goStrenNeed(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goStrenNeed = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goStrenStars(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goStrenStars = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_goToTips(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.goToTips = value); }
        /// <summary>
        /// guiBagInlay is another GuiBagItem array, replaced as a whole like the other array
        /// fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_guiBagInlay(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem[] value) => obj.guiBagInlay = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_guidelabel(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.guidelabel = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_inlayItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.inlayItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_inlayItemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.inlayItemName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_inlayNumber(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.inlayNumber = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labAttDes(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labAttDes = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labAttDes1(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labAttDes1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labAttFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labAttFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labAttSoulLevelFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labAttSoulLevelFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labAttTo(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labAttTo = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labCoinNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labCoinNum = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labCurAttribute(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labCurAttribute = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labCurSoul(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labCurSoul = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labLevelFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labLevelFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labList1Name(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labList1Name = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labList3Name(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labList3Name = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labNetAttribute(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labNetAttribute = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labNetSoul(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labNetSoul = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labOperate(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labOperate = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labPetCoinNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labPetCoinNum = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labPetRateNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labPetRateNum = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labRateNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labRateNum = value); }
        /// <summary>
        /// The labReSoul setters have no getters among these lines, so these fields can be written
        /// from Lua through this part but not read back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labReSoulAttFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labReSoulAttFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labReSoulAttTo(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labReSoulAttTo = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labReSoulLevelFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labReSoulLevelFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labReSoulNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labReSoulNum = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labReSoulOwn(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labReSoulOwn = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labSoulAttFrom(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labSoulAttFrom = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labSoulAttTo(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labSoulAttTo = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labSoulCost(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labSoulCost = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labSoulOwn(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labSoulOwn = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labStrenCoinNum(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labStrenCoinNum = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labStrenRate(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labStrenRate = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_labTitle(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.labTitle = value); }
        /// <summary>
        /// leftTitleLab1 and leftTitleLab2 are UILabel arrays, replaced whole like bagTitleLabel.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_leftTitleLab1(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.leftTitleLab1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_leftTitleLab2(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.leftTitleLab2 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_levelLab(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.levelLab = value); }
        /// <summary>
        /// NewStrengthen is converted by type like any component. A failed conversion leaves the
        /// previous value in place, because the panel is only touched after conversion succeeds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_newStrengthen(IntPtr L) { return Setter(L, (ForgePanel obj, NewStrengthen value) => obj.newStrengthen = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_newStrengthenRed(IntPtr L) { return Setter(L, (ForgePanel obj, GameObject value) => obj.newStrengthenRed = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_petGuiBagItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.petGuiBagItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_petLvl(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.petLvl = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_petName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.petName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_recoveryItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.recoveryItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_recoveryName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.recoveryName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_selegemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.selegemName = value); }
        /// <summary>
        /// The only UISlider field written here. Passing a number meant as the slider's value fails
        /// conversion; the script has to assign a slider object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_sliderCurrentSoulValue(IntPtr L) { return Setter(L, (ForgePanel obj, UISlider value) => obj.sliderCurrentSoulValue = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_soulItem(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem value) => obj.soulItem = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_soulItemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel value) => obj.soulItemName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_strengItemTf(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.strengItemTf = value); }
        /// <summary>
        /// The Transform setters run from here through tfTween2; each converts slot 2 to Transform
        /// before writing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfList1BagItems(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfList1BagItems = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfList3BagItems(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfList3BagItems = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfPetAtts(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfPetAtts = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfPetNeed(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfPetNeed = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfStones(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfStones = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfTitleTween1(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfTitleTween1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfTitleTween2(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfTitleTween2 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfTween1(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfTween1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_tfTween2(IntPtr L) { return Setter(L, (ForgePanel obj, Transform value) => obj.tfTween2 = value); }
        /// <summary>
        /// titleTog1 and titleTog2 take UIToggle components.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_titleTog1(IntPtr L) { return Setter(L, (ForgePanel obj, UIToggle value) => obj.titleTog1 = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_titleTog2(IntPtr L) { return Setter(L, (ForgePanel obj, UIToggle value) => obj.titleTog2 = value); }
        /// <summary>
        /// transAtt and transItemName take UILabel arrays, and transItems a GuiBagItem array, each
        /// replaced as a whole.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_transAtt(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.transAtt = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_transItemName(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.transItemName = value); }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_transItems(IntPtr L) { return Setter(L, (ForgePanel obj, GuiBagItem[] value) => obj.transItems = value); }
        /// <summary>
        /// uilabel is a UILabel array despite the singular-looking name; a single label from the
        /// script would have to convert to UILabel[] for the write to succeed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_uilabel(IntPtr L) { return Setter(L, (ForgePanel obj, UILabel[] value) => obj.uilabel = value); }
        /// <summary>
        /// Scroll view fields take UIScrollView components, matching the getters usv1 and usv3
        /// above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_usv1(IntPtr L) { return Setter(L, (ForgePanel obj, UIScrollView value) => obj.usv1 = value); }
        /// <summary>
        /// Last field writer; like every setter here it returns zero results, and a conversion
        /// error becomes a Lua error rather than a thrown exception.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))] static int _s_set_usv3(IntPtr L) { return Setter(L, (ForgePanel obj, UIScrollView value) => obj.usv3 = value); }
    }
}
