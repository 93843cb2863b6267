using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public void SystemVoid(object self, object parentClassName, object classNameOld, object classNameNew)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, parentClassName);

            translator.PushAny(L, classNameOld);

            translator.PushAny(L, classNameNew);

            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public void SystemVoid(object self, object parentClassName, object className, object KeyMemberName, bool ToIntDict)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, parentClassName);

            translator.PushAny(L, className);

            translator.PushAny(L, KeyMemberName);

            LuaAPI.lua_pushboolean(L, ToIntDict);

            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public ParseVariantBase.MemberListToDictInfo ParseVariantBaseMemberListToDictInfo(object self, object parentClassName, object className)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, parentClassName);

            translator.PushAny(L, className);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ParseVariantBase.MemberListToDictInfo __gen_ret = (ParseVariantBase.MemberListToDictInfo)translator.GetObject(L, errFunc + 1, typeof(ParseVariantBase.MemberListToDictInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public ParseVariantBase.SortMemberInfo ParseVariantBaseSortMemberInfo(object self, object className, object memberName)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, className);

            translator.PushAny(L, memberName);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ParseVariantBase.SortMemberInfo __gen_ret = (ParseVariantBase.SortMemberInfo)translator.GetObject(L, errFunc + 1, typeof(ParseVariantBase.SortMemberInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public ParseVariantBase.MemberListToSIDictInfo ParseVariantBaseMemberListToSIDictInfo(object self, object parentClassName, object className)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, parentClassName);

            translator.PushAny(L, className);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ParseVariantBase.MemberListToSIDictInfo __gen_ret = (ParseVariantBase.MemberListToSIDictInfo)translator.GetObject(L, errFunc + 1, typeof(ParseVariantBase.MemberListToSIDictInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public ParseVariantBase.MemberListToSIDictInfo ParseVariantBaseMemberListToSIDictInfo(object self, object className)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, className);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ParseVariantBase.MemberListToSIDictInfo __gen_ret = (ParseVariantBase.MemberListToSIDictInfo)translator.GetObject(L, errFunc + 1, typeof(ParseVariantBase.MemberListToSIDictInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_int cfg_int(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_int __gen_ret = (cfg_int)translator.GetObject(L, errFunc + 1, typeof(cfg_int));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_uint cfg_uint(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_uint __gen_ret = (cfg_uint)translator.GetObject(L, errFunc + 1, typeof(cfg_uint));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public long SystemInt64(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            long __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_float cfg_float(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_float __gen_ret = (cfg_float)translator.GetObject(L, errFunc + 1, typeof(cfg_float));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_bool cfg_bool(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_bool __gen_ret = (cfg_bool)translator.GetObject(L, errFunc + 1, typeof(cfg_bool));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_string cfg_string(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_string __gen_ret = (cfg_string)translator.GetObject(L, errFunc + 1, typeof(cfg_string));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_datetime cfg_datetime(object self, object value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_datetime __gen_ret = (cfg_datetime)translator.GetObject(L, errFunc + 1, typeof(cfg_datetime));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public ParseVariantGeneClass.DictDataTree ParseVariantGeneClassDictDataTree(object self, object dictList)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, dictList);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ParseVariantGeneClass.DictDataTree __gen_ret = (ParseVariantGeneClass.DictDataTree)translator.GetObject(L, errFunc + 1, typeof(ParseVariantGeneClass.DictDataTree));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public string SystemString(object self, object dataTree, object path, int level)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, dataTree);

            translator.PushAny(L, path);
            
            LuaAPI.xlua_pushinteger(L, level);

            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public object SystemObject(object self, object v, object fullData, object vName, object parentName)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, v);

            translator.PushAny(L, fullData);

            translator.PushAny(L, vName);

            translator.PushAny(L, parentName);

            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_level_lvl cfg_level_lvl(object self, int tpid)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            LuaAPI.xlua_pushinteger(L, tpid);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_level_lvl __gen_ret = (cfg_level_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_level_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_level_diff_lvl cfg_level_diff_lvl(object self, int tpid, int lv)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            LuaAPI.xlua_pushinteger(L, tpid);

            LuaAPI.xlua_pushinteger(L, lv);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_level_diff_lvl __gen_ret = (cfg_level_diff_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_level_diff_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public System.Collections.Generic.List<string> SystemCollectionsGenericList_1SystemString(object self)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public System.Collections.Generic.List<object> SystemCollectionsGenericList_1SystemObject(object self)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_att_base cfg_att_base(object self, object key)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, key);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_att_base __gen_ret = (cfg_att_base)translator.GetObject(L, errFunc + 1, typeof(cfg_att_base));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public System.Collections.Generic.List<cfg_item_attchk> SystemCollectionsGenericList_1cfg_item_attchk(object self, object key)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, key);

            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<cfg_item_attchk> __gen_ret = (System.Collections.Generic.List<cfg_item_attchk>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_item_attchk>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public Cross.Variant CrossVariant(object obj, object objName, bool useStrKey)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, obj);

            translator.PushAny(L, objName);

            LuaAPI.lua_pushboolean(L, useStrKey);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public void SystemVoid(object self, object key, int value)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, key);
            
            LuaAPI.xlua_pushinteger(L, value);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public System.Collections.Generic.Dictionary<string, int> SystemCollectionsGenericDictionary_2SystemStringSystemInt32(object self)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<string, int> __gen_ret = (System.Collections.Generic.Dictionary<string, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, int>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public void SystemVoid(object self, int _y, int _mon, int _d, int _h, int _min, int _s)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            LuaAPI.xlua_pushinteger(L, _y);

            LuaAPI.xlua_pushinteger(L, _mon);

            LuaAPI.xlua_pushinteger(L, _d);

            LuaAPI.xlua_pushinteger(L, _h);

            LuaAPI.xlua_pushinteger(L, _min);

            LuaAPI.xlua_pushinteger(L, _s);

            
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public void SystemVoid(object self, int _h, int _min, int _s)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            LuaAPI.xlua_pushinteger(L, _h);

            LuaAPI.xlua_pushinteger(L, _min);

            LuaAPI.xlua_pushinteger(L, _s);

            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_datetime cfg_datetime(object self)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_datetime __gen_ret = (cfg_datetime)translator.GetObject(L, errFunc + 1, typeof(cfg_datetime));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public cfg_tmchk cfg_tmchk(object self)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            cfg_tmchk __gen_ret = (cfg_tmchk)translator.GetObject(L, errFunc + 1, typeof(cfg_tmchk));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
        
        public Cross.Variant CrossVariant(object self, object group, object txt)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
#if UNITY_EDITOR
            bool oldRecord__ = translator.IsRecordCalls;
            translator.IsRecordCalls = false;
#endif
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);

            translator.PushAny(L, group);

            translator.PushAny(L, txt);

            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
#if UNITY_EDITOR
            translator.IsRecordCalls = oldRecord__;
#endif
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
#if THREAD_SAFE || HOTFIX_ENABLE
                }
#endif
        }
    }
}
