using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        public System.Collections.Generic.List<cfg_client_general_item> SystemCollectionsGenericList_1cfg_client_general_item(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_item>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_combptAllSkill cfg_client_general_combptAllSkill(object self, int lvl)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, lvl);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_combptAllSkill __gen_ret = (cfg_client_general_combptAllSkill)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_combptAllSkill));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_tar cfg_client_general_tar(object self, uint monid, int campid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, monid);
            
            LuaAPI.xlua_pushinteger(L, campid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_tar __gen_ret = (cfg_client_general_tar)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_tar));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_worldDrop> SystemCollectionsGenericList_1cfg_client_general_worldDrop(object self, int camp)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, camp);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_worldDrop> __gen_ret = (System.Collections.Generic.List<cfg_client_general_worldDrop>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_worldDrop>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public Int32 SystemInt32(object self, int mid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, mid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_ChainSystem_item> SystemCollectionsGenericList_1cfg_client_general_ChainSystem_item(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_ChainSystem_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_ChainSystem_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_ChainSystem_item>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_ChainLevelToColor_item> SystemCollectionsGenericList_1cfg_client_general_ChainLevelToColor_item(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_ChainLevelToColor_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_ChainLevelToColor_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_ChainLevelToColor_item>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_composeMaterial_itm_dict cfg_client_general_composeMaterial_itm_dict(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_composeMaterial_itm_dict __gen_ret = (cfg_client_general_composeMaterial_itm_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_composeMaterial_itm_dict));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_chapter> SystemCollectionsGenericList_1cfg_client_general_chapter(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_chapter> __gen_ret = (System.Collections.Generic.List<cfg_client_general_chapter>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_chapter>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_education_dict cfg_client_general_education_dict(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_education_dict __gen_ret = (cfg_client_general_education_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_education_dict));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_education cfg_client_general_education(object self, int id)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, id);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_education __gen_ret = (cfg_client_general_education)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_education));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_line cfg_client_general_line(object self, uint id, uint line)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, id);
            
            LuaAPI.xlua_pushuint(L, line);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_line __gen_ret = (cfg_client_general_line)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_line));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.String SystemString(object self, uint id, uint line)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, id);
            
            LuaAPI.xlua_pushuint(L, line);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.String SystemString(object self, object edu, uint line)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    translator.PushAny(L, edu);
    
            LuaAPI.xlua_pushuint(L, line);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_edu_color cfg_client_general_edu_color(object self, int tp, int sub_tp)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, tp);
            
            LuaAPI.xlua_pushinteger(L, sub_tp);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_edu_color __gen_ret = (cfg_client_general_edu_color)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_edu_color));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public UInt32 SystemUInt32(object self, uint id)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, id);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    UInt32 __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_fashion> SystemCollectionsGenericList_1cfg_client_general_fashion(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_fashion> __gen_ret = (System.Collections.Generic.List<cfg_client_general_fashion>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_fashion>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public Boolean SystemBoolean(object self, int achid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, achid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Object SystemObject(object self, uint id)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, id);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(System.Object));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_camp cfg_client_general_camp(object self, uint carr, uint campid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, carr);
            
            LuaAPI.xlua_pushuint(L, campid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_camp __gen_ret = (cfg_client_general_camp)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_camp));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_reminditm cfg_client_general_reminditm(object self, uint tpid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, tpid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_reminditm __gen_ret = (cfg_client_general_reminditm)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_reminditm));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_diff_lvl cfg_client_general_diff_lvl(object self, uint ltpid, uint diff)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, ltpid);
            
            LuaAPI.xlua_pushuint(L, diff);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_diff_lvl __gen_ret = (cfg_client_general_diff_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_diff_lvl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_mis cfg_client_general_mis(object self, int misid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, misid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_mis __gen_ret = (cfg_client_general_mis)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mis));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<Int32> SystemCollectionsGenericList_1SystemInt32(object self, int camp, int sex, int carr)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, camp);
            
            LuaAPI.xlua_pushinteger(L, sex);
            
            LuaAPI.xlua_pushinteger(L, carr);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<Int32> __gen_ret = (System.Collections.Generic.List<Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Int32>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_win_awd_diff cfg_client_general_win_awd_diff(object self, int ltpid, int diff)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, ltpid);
            
            LuaAPI.xlua_pushinteger(L, diff);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_win_awd_diff __gen_ret = (cfg_client_general_win_awd_diff)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_win_awd_diff));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public System.Collections.Generic.List<cfg_client_general_skillbuff> SystemCollectionsGenericList_1cfg_client_general_skillbuff(object self)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
    
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<cfg_client_general_skillbuff> __gen_ret = (System.Collections.Generic.List<cfg_client_general_skillbuff>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_skillbuff>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_npcfun cfg_client_general_npcfun(object self, uint npcid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushuint(L, npcid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_npcfun __gen_ret = (cfg_client_general_npcfun)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_npcfun));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        public cfg_client_general_miss cfg_client_general_miss(object self, int misid)
        {
            
    #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
    #endif
            {
            
    IntPtr L = luaEnv.L;
    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;

    LuaAPI.lua_getref(L, luaReference);
    translator.PushAny(L, self);
    
            LuaAPI.xlua_pushinteger(L, misid);
            
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    cfg_client_general_miss __gen_ret = (cfg_client_general_miss)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_miss));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
            
            }
        }
        
        
    }
}
