using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        public cfg_client_general_actConf cfg_client_general_actConf(object self, UInt32 id)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_actConf __gen_ret = (cfg_client_general_actConf)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_actConf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_kfactConf cfg_client_general_kfactConf(object self, object type, UInt32 id)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, type);
            LuaAPI.xlua_pushuint(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_kfactConf __gen_ret = (cfg_client_general_kfactConf)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_kfactConf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_hfactConf cfg_client_general_hfactConf(object self, object type, UInt32 id, System.Int32 camp)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, type);
            LuaAPI.xlua_pushuint(L, id);
            LuaAPI.xlua_pushinteger(L, camp);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_hfactConf __gen_ret = (cfg_client_general_hfactConf)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_hfactConf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.UInt32 SystemUInt32(object self, object conf, System.Int32 camp)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, conf);
            LuaAPI.xlua_pushinteger(L, camp);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.UInt32 __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_act1Conf cfg_client_general_act1Conf(object self, object type, UInt32 id, System.Int32 camp)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, type);
            LuaAPI.xlua_pushuint(L, id);
            LuaAPI.xlua_pushinteger(L, camp);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_act1Conf __gen_ret = (cfg_client_general_act1Conf)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_act1Conf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_ss_dict cfg_ss_dict(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_ss_dict __gen_ret = (cfg_ss_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_ss_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_campWarConf> SystemCollectionsGenericList_1cfg_client_general_campWarConf(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_campWarConf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_campWarConf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_campWarConf>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_scriptdropitem_lvl> SystemCollectionsGenericList_1cfg_client_general_scriptdropitem_lvl(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_scriptdropitem_lvl> __gen_ret = (System.Collections.Generic.List<cfg_client_general_scriptdropitem_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_scriptdropitem_lvl>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_challenge_lvl_level cfg_client_general_challenge_lvl_level(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_challenge_lvl_level __gen_ret = (cfg_client_general_challenge_lvl_level)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_challenge_lvl_level));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_achiveInfo cfg_client_general_achiveInfo(object self, System.Int32 id)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_achiveInfo __gen_ret = (cfg_client_general_achiveInfo)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_achiveInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_lvlbuff_lvl cfg_client_general_lvlbuff_lvl(object self, System.Int32 ltpid)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, ltpid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_lvlbuff_lvl __gen_ret = (cfg_client_general_lvlbuff_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lvlbuff_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_diff_lvl cfg_client_general_diff_lvl(object self, object msg)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, msg);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_diff_lvl __gen_ret = (cfg_client_general_diff_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_diff_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_lentry cfg_client_general_lentry(object self, System.Int32 npcid)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, npcid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_lentry __gen_ret = (cfg_client_general_lentry)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lentry));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_shopFilter> SystemCollectionsGenericList_1cfg_client_general_shopFilter(object self, System.Int32 lvl)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, lvl);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_shopFilter> __gen_ret = (System.Collections.Generic.List<cfg_client_general_shopFilter>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_shopFilter>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_compose> SystemCollectionsGenericList_1cfg_client_general_compose(object self, System.UInt32 camp, System.UInt32 carr, System.Int32 sex)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, camp);
            LuaAPI.xlua_pushuint(L, carr);
            LuaAPI.xlua_pushinteger(L, sex);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_compose> __gen_ret = (System.Collections.Generic.List<cfg_client_general_compose>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_compose>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_lvlmis cfg_client_general_lvlmis(object self, System.Int32 ltpid)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, ltpid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_lvlmis __gen_ret = (cfg_client_general_lvlmis)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lvlmis));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_multilevel> SystemCollectionsGenericList_1cfg_client_general_multilevel(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_multilevel> __gen_ret = (System.Collections.Generic.List<cfg_client_general_multilevel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_multilevel>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_achieve cfg_client_general_achieve(object self, System.Int32 rnkv)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, rnkv);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_achieve __gen_ret = (cfg_client_general_achieve)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_achieve));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_achieve> SystemCollectionsGenericList_1cfg_client_general_achieve(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_achieve> __gen_ret = (System.Collections.Generic.List<cfg_client_general_achieve>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_achieve>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_awd_item> SystemCollectionsGenericList_1cfg_client_general_awd_item(object self, System.UInt32 camp, System.Int32 carr, System.UInt32 sex)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, camp);
            LuaAPI.xlua_pushinteger(L, carr);
            LuaAPI.xlua_pushuint(L, sex);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_awd_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_awd_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_awd_item>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_ltr cfg_client_general_ltr(object self, System.Int32 id)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_ltr __gen_ret = (cfg_client_general_ltr)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_ltr));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public Cross.Variant CrossVariant(object self, System.Int32 opid, System.UInt32 carr)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, opid);
            LuaAPI.xlua_pushuint(L, carr);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_mapautogame cfg_client_general_mapautogame(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_mapautogame __gen_ret = (cfg_client_general_mapautogame)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mapautogame));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_marry_level_lvl> SystemCollectionsGenericList_1cfg_client_general_marry_level_lvl(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_marry_level_lvl> __gen_ret = (System.Collections.Generic.List<cfg_client_general_marry_level_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_marry_level_lvl>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public cfg_client_general_marry_level_lvl cfg_client_general_marry_level_lvl(object self, System.Int32 lvl)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, lvl);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_client_general_marry_level_lvl __gen_ret = (cfg_client_general_marry_level_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_marry_level_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_itm_compose> SystemCollectionsGenericList_1cfg_client_general_itm_compose(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_itm_compose> __gen_ret = (System.Collections.Generic.List<cfg_client_general_itm_compose>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_itm_compose>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<cfg_client_general_richman> SystemCollectionsGenericList_1cfg_client_general_richman(object self)
        {
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
            #endif
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_client_general_richman> __gen_ret = (System.Collections.Generic.List<cfg_client_general_richman>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_richman>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        
    }
}
