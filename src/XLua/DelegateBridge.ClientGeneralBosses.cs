/*
 * Each method calls the Lua function this bridge holds and turns its one result back into a C#
 * value. Every method runs the same steps under luaEnv.luaEnvLock: push the error handler, push
 * the referenced Lua function, push self and the arguments, run lua_pcall for one result, read
 * that result at errFunc + 1, then trim the stack to errFunc - 1. The methods differ only in how
 * many arguments they pass, whether numbers use the signed or unsigned push, and how the result is
 * converted. They all share the Lua state, translator and registry references held by this partial
 * class.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self and ltpid and converts the result to
        /// cfg_client_general_npcLevel through the translator. The stack handling traced here is
        /// the same in every method below.
        /// </summary>
        public cfg_client_general_npcLevel cfg_client_general_npcLevel(object self, uint ltpid)
        {
            // The lock serializes use of the single Lua state L, because pushes from two threads
            // at once would mix their stack slots. The lock is released even when an exception
            // leaves the block.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                // Pushes the handler stored under errorFuncRef and keeps its stack index. Example:
                // with 5 values already on the stack, the handler lands at 6, so errFunc is 6, the
                // result later sits at 7, and the starting height is 5.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function goes on the stack after the handler, so the handler stays below it
                // and survives the call where lua_pcall can find it at errFunc.
                LuaAPI.lua_getref(L, luaReference);
                // self is pushed first, so the Lua function receives it as its first parameter,
                // ahead of ltpid.
                translator.PushAny(L, self);
                // xlua_pushuint keeps the full unsigned range, so a value such as 3000000000
                // reaches Lua as that positive number and not as a negative one.
                LuaAPI.xlua_pushuint(L, ltpid);

                // The count 2 must match the values pushed after the function (self and ltpid).
                // lua_pcall pops the function and both arguments and leaves exactly one result at
                // errFunc + 1. It pads with nil if Lua returns nothing and drops any extra
                // results.
                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the Lua function raised an error. errFunc - 1 is the
                // stack height before this method pushed anything, passed so the stack can be
                // reset to it when the error is turned into a C# exception.
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The result must be read before the stack is trimmed, because lua_settop below
                // discards the slot that holds it.
                cfg_client_general_npcLevel gen_ret = (cfg_client_general_npcLevel)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_npcLevel));
                // Setting the height to errFunc - 1 removes both the result and the error handler,
                // leaving the stack as the caller found it. Without this, every call would leave
                // two extra slots behind.
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Same steps with three arguments after the function: self, ltpid pushed unsigned, and
        /// npcid pushed signed.
        /// </summary>
        public cfg_client_general_npcLevel_level cfg_client_general_npcLevel_level(object self, uint ltpid, int npcid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushinteger(L, npcid);

                // The count 3 covers self, ltpid and npcid, so the single result again lands at
                // errFunc + 1.
                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_npcLevel_level gen_ret = (cfg_client_general_npcLevel_level)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_npcLevel_level));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes three signed integers after self and reads the result directly as an int, without
        /// going through the translator.
        /// </summary>
        public int SystemInt32(object self, int mid, int rid, int qual)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, mid);
                LuaAPI.xlua_pushinteger(L, rid);
                LuaAPI.xlua_pushinteger(L, qual);

                // Four arguments: self plus mid, rid and qual, pushed in that order, so Lua sees
                // them in the same order.
                int gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The number at errFunc + 1 is read with xlua_tointeger, not GetObject, because
                // the declared result is a plain int.
                int gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// One signed argument after self; the result is read as an unsigned number. The overload
        /// further down differs only in taking no modelId.
        /// </summary>
        public uint SystemUInt32(object self, int modelId)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelId);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // xlua_touint matches the declared uint return, so results above int.MaxValue are
                // read as unsigned.
                uint gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Single-key lookup: self and mid, with mid pushed unsigned, and the result converted to
        /// cfg_client_general_mon.
        /// </summary>
        public cfg_client_general_mon cfg_client_general_mon(object self, uint mid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The translator is asked for cfg_client_general_mon explicitly, and the cast then
                // narrows the returned object to that declared type.
                cfg_client_general_mon gen_ret = (cfg_client_general_mon)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mon));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes kpcnt unsigned after self and converts the one result to
        /// cfg_client_general_levelCombKPTitle.
        /// </summary>
        public cfg_client_general_levelCombKPTitle cfg_client_general_levelCombKPTitle(object self, uint kpcnt)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, kpcnt);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_levelCombKPTitle gen_ret = (cfg_client_general_levelCombKPTitle)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_levelCombKPTitle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes tpid unsigned after self and converts the one result to
        /// cfg_client_general_levelTitle.
        /// </summary>
        public cfg_client_general_levelTitle cfg_client_general_levelTitle(object self, uint tpid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tpid);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_levelTitle gen_ret = (cfg_client_general_levelTitle)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_levelTitle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes id unsigned after self and converts the one result to cfg_client_general_miss.
        /// </summary>
        public cfg_client_general_miss cfg_client_general_miss(object self, uint id)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, id);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_miss gen_ret = (cfg_client_general_miss)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_miss));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Unlike most single-key methods here, cross_id is signed, so it uses xlua_pushinteger
        /// rather than the unsigned push.
        /// </summary>
        public cfg_client_general_cross_collision cfg_client_general_cross_collision(object self, int cross_id)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, cross_id);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_cross_collision gen_ret = (cfg_client_general_cross_collision)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_cross_collision));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// This SystemUInt32 overload passes only self, so lua_pcall is told 1. C# picks between
        /// the two overloads by whether a modelId argument is supplied.
        /// </summary>
        public uint SystemUInt32(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                // With no extra arguments, only the function and self sit above the handler when
                // the call starts.
                int gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                uint gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// lvl is a signed int here and is pushed with xlua_pushinteger before the result is
        /// converted to cfg_client_general_vip.
        /// </summary>
        public cfg_client_general_vip cfg_client_general_vip(object self, int lvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, lvl);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_vip gen_ret = (cfg_client_general_vip)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_vip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes only self and converts the result to a List of cfg_client_general_selfboss_boss.
        /// </summary>
        public List<cfg_client_general_selfboss_boss> SystemCollectionsGenericList_1cfg_client_general_selfboss_boss(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // List is a class, so a null from the translator passes through the cast as null.
                // A value of any other type would make the cast throw InvalidCastException.
                List<cfg_client_general_selfboss_boss> gen_ret = (List<cfg_client_general_selfboss_boss>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_selfboss_boss>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Same one-argument call as the method above, but the result is converted to a List of
        /// cfg_client_general_boss.
        /// </summary>
        public List<cfg_client_general_boss> SystemCollectionsGenericList_1cfg_client_general_boss(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                List<cfg_client_general_boss> gen_ret = (List<cfg_client_general_boss>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_boss>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// This name has two overloads. This one takes bossid as an int pushed signed; the next
        /// takes mid as a uint pushed unsigned. An int argument binds here, because C# has no
        /// implicit conversion from uint to int or from int to uint. Both overloads push selfData
        /// through the translator after the number.
        /// </summary>
        public List<cfg_client_general_worldbossDrop_boss_item> SystemCollectionsGenericList_1cfg_client_general_worldbossDrop_boss_item(object self, int bossid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bossid);
                // selfData is an object, so PushAny chooses how to represent it in Lua from its
                // runtime type.
                translator.PushAny(L, selfData);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                List<cfg_client_general_worldbossDrop_boss_item> gen_ret = (List<cfg_client_general_worldbossDrop_boss_item>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_worldbossDrop_boss_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// The unsigned overload of the previous method: mid goes through xlua_pushuint, and the
        /// result conversion is identical.
        /// </summary>
        public List<cfg_client_general_worldbossDrop_boss_item> SystemCollectionsGenericList_1cfg_client_general_worldbossDrop_boss_item(object self, uint mid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                translator.PushAny(L, selfData);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                List<cfg_client_general_worldbossDrop_boss_item> gen_ret = (List<cfg_client_general_worldbossDrop_boss_item>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_worldbossDrop_boss_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Four arguments: self, type pushed as any object, then mapid and mid pushed unsigned.
        /// </summary>
        public string SystemString(object self, object type, uint mapid, uint mid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, type);
                LuaAPI.xlua_pushuint(L, mapid);
                LuaAPI.xlua_pushuint(L, mid);

                int gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // lua_tostring reads the result slot; under Lua's rules a number result is
                // converted to its string form in place.
                string gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Returns one cfg_client_general_worldboss_boss. bossid is pushed signed, then selfData,
        /// for three arguments in total.
        /// </summary>
        public cfg_client_general_worldboss_boss cfg_client_general_worldboss_boss(object self, int bossid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bossid);
                translator.PushAny(L, selfData);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_worldboss_boss gen_ret = (cfg_client_general_worldboss_boss)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_worldboss_boss));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Two overloads share this name and are told apart by argument count. This one passes
        /// self, mpid and selfData, so lua_pcall is told 3.
        /// </summary>
        public List<cfg_client_general_worldboss_boss> SystemCollectionsGenericList_1cfg_client_general_worldboss_boss(object self, uint mpid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mpid);
                translator.PushAny(L, selfData);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                List<cfg_client_general_worldboss_boss> gen_ret = (List<cfg_client_general_worldboss_boss>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_worldboss_boss>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// This overload passes mapid, ltpid and diff unsigned, in that order, then selfData, so
        /// with self the count is 5.
        /// </summary>
        public List<cfg_client_general_worldboss_boss> SystemCollectionsGenericList_1cfg_client_general_worldboss_boss(object self, uint mapid, uint ltpid, uint diff, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mapid);
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushuint(L, diff);
                translator.PushAny(L, selfData);

                // The count 5 matches the five pushes after the function. A smaller count would
                // make Lua treat an argument slot as the function to call.
                int gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                List<cfg_client_general_worldboss_boss> gen_ret = (List<cfg_client_general_worldboss_boss>)translator.GetObject(L, errFunc + 1, typeof(List<cfg_client_general_worldboss_boss>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes ltpid and mid unsigned and carr signed, then reads the result as a Lua boolean.
        /// </summary>
        public bool SystemBoolean(object self, uint ltpid, uint mid, int carr)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushuint(L, mid);
                LuaAPI.xlua_pushinteger(L, carr);

                int gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // lua_toboolean follows Lua truthiness: only nil and false give false. A returned
                // 0 or empty string gives true, and a function that returns nothing gives false,
                // because the result slot is padded with nil.
                bool gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// The other SystemBoolean overload: carr and skid are both unsigned, and there are three
        /// arguments in total. The two overloads differ in both count and types, so C# never
        /// confuses them.
        /// </summary>
        public bool SystemBoolean(object self, uint carr, uint skid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushuint(L, skid);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The same truthiness rule applies as in the overload above: any non-nil,
                // non-false result is true.
                bool gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes lvl unsigned after self and converts the one result to
        /// cfg_client_general_pet_breeder.
        /// </summary>
        public cfg_client_general_pet_breeder cfg_client_general_pet_breeder(object self, uint lvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, lvl);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_pet_breeder gen_ret = (cfg_client_general_pet_breeder)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_pet_breeder));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes carr, camp and lvl unsigned, in that order, after self, and converts the result
        /// to cfg_client_general_lvlupbk.
        /// </summary>
        public cfg_client_general_lvlupbk cfg_client_general_lvlupbk(object self, uint carr, uint camp, uint lvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushuint(L, camp);
                LuaAPI.xlua_pushuint(L, lvl);

                // The count 4 covers self and the three unsigned arguments.
                int gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_lvlupbk gen_ret = (cfg_client_general_lvlupbk)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lvlupbk));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Passes id unsigned after self and converts the one result to
        /// cfg_client_general_boss_pos.
        /// </summary>
        public cfg_client_general_boss_pos cfg_client_general_boss_pos(object self, uint id)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, id);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_boss_pos gen_ret = (cfg_client_general_boss_pos)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_boss_pos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// camp is signed here and pushed with xlua_pushinteger, unlike the unsigned camp in
        /// cfg_client_general_lvlupbk.
        /// </summary>
        public cfg_client_general_multi_level cfg_client_general_multi_level(object self, int camp)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, camp);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_multi_level gen_ret = (cfg_client_general_multi_level)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_multi_level));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// Two overloads share this name. This one passes index alone after self, so lua_pcall is
        /// told 2.
        /// </summary>
        public cfg_client_general_multi_level_lvl cfg_client_general_multi_level_lvl(object self, int index)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, index);

                int gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                cfg_client_general_multi_level_lvl gen_ret = (cfg_client_general_multi_level_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_multi_level_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }

        /// <summary>
        /// This overload passes fbid and camp, both signed, so the count is 3. C# picks an overload
        /// by how many int arguments the caller supplies.
        /// </summary>
        public cfg_client_general_multi_level_lvl cfg_client_general_multi_level_lvl(object self, int fbid, int camp)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, fbid);
                LuaAPI.xlua_pushinteger(L, camp);

                int gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The conversion and the stack trim are the same as in the one-argument overload,
                // so the stack is back at errFunc - 1 when the method returns.
                cfg_client_general_multi_level_lvl gen_ret = (cfg_client_general_multi_level_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_multi_level_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
    }
}
