/*
 * Calls one Lua function, referenced by luaReference, from C# and hands its single result back as
 * a typed C# value. Every method runs the same steps under luaEnv.luaEnvLock: push the error
 * handler, push the function, push any arguments, run lua_pcall, convert the slot that holds the
 * result, then reset the stack to the height it had before the call. Most methods take no
 * arguments and differ only in the type that GetObject is asked to produce. The last two pass
 * arguments: an open_window_type with a bool, and an arbitrary object with an open_window_type.
 * They return a bool and a GameObject. The Lua state, the translator and the handler reference all
 * come from the shared luaEnv, so the lock is what keeps calls from different threads from
 * interleaving on the same stack.
 */
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Runs the Lua function with no arguments and converts its one result into a TaskPanel.
        /// The zero-argument methods that follow keep these steps exactly and change only the
        /// requested type, so the notes here apply to all of them.
        /// </summary>
        public TaskPanel TaskPanel()
        {
            // C# lock is reentrant on the same thread, so a call that reaches back into C# and
            // then into another bridge method does not deadlock. The lock is also released if
            // ThrowExceptionFromError raises an exception.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // The handler is pushed first and errFunc is its absolute stack index. For
                // example, if the stack holds 3 values, the handler lands at 4, the function
                // pushed next lands at 5, and the result will later sit at 5.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must sit directly above the handler with its arguments above it,
                // because lua_pcall finds the function by counting down nargs slots from the top.
                LuaAPI.lua_getref(L, luaReference);
			
                // nargs 0 and nresults 1. Lua pads a missing return with nil and drops any extra
                // values, so exactly one value ends up at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // A nonzero status means a runtime, memory or handler error. errFunc - 1 is the
                // stack height from before the handler was pushed (3 in the example above).
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The value is read before settop, because settop discards that slot. Under C#
                // cast rules, a null from GetObject becomes a null TaskPanel, while an object of
                // another type throws InvalidCastException.
                TaskPanel __gen_ret = (TaskPanel)translator.GetObject(L, errFunc + 1, typeof(TaskPanel));
                // Dropping the handler and the result brings the stack back to its starting
                // height. Without this, each call would leave two extra slots behind.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same steps as TaskPanel, with mailPanel as the target type of the conversion.
        /// </summary>
        public mailPanel mailPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // With an empty stack the handler sits at 1, the function at 2, and settop(0)
                // later empties the stack again.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // The handler at errFunc receives the error object, and whatever it returns
                // becomes the error value left on the stack.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Asking for typeof(mailPanel) lets the translator pick the conversion for that
                // type rather than returning a plain object.
                mailPanel __gen_ret = (mailPanel)translator.GetObject(L, errFunc + 1, typeof(mailPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is FriendPanel. Nothing is stored on the bridge between calls, so two calls
        /// run the referenced function twice.
        /// </summary>
        public FriendPanel FriendPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // The handler is looked up by errorFuncRef on every call rather than cached as a
                // stack index, because the stack height differs from call to call.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result slot is errFunc + 1 because lua_pcall replaces the function and its
                // zero arguments with the single result in the function's old slot.
                FriendPanel __gen_ret = (FriendPanel)translator.GetObject(L, errFunc + 1, typeof(FriendPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is pad_rank.
        /// </summary>
        public pad_rank pad_rank()
        {
            lock (luaEnv.luaEnvLock)
            {
                // L is read inside the lock so the same state pointer is used by every step of
                // this call.
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // With nargs 0, the argument count has to match what was pushed after the
                // function, or lua_pcall would treat the wrong slot as the function.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                pad_rank __gen_ret = (pad_rank)translator.GetObject(L, errFunc + 1, typeof(pad_rank));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is XunshouScript.
        /// </summary>
        public XunshouScript XunshouScript()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // Passing errFunc as the message handler means the handler runs while the failing
                // Lua frames still exist, before the stack unwinds.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XunshouScript __gen_ret = (XunshouScript)translator.GetObject(L, errFunc + 1, typeof(XunshouScript));
                // With a starting stack of 7, the handler is at 8 and the result at 9, and this
                // call returns the stack to 7.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is LotteryPanel.
        /// </summary>
        public LotteryPanel LotteryPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // If the Lua function returns nothing, the padded nil is what GetObject receives.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LotteryPanel __gen_ret = (LotteryPanel)translator.GetObject(L, errFunc + 1, typeof(LotteryPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_Trade.
        /// </summary>
        public Pad_Trade Pad_Trade()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The conversion runs while the lock is still held, so the translator and state
                // are never touched from two threads at once.
                Pad_Trade __gen_ret = (Pad_Trade)translator.GetObject(L, errFunc + 1, typeof(Pad_Trade));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_Vip.
        /// </summary>
        public Pad_Vip Pad_Vip()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // The error branch does not reach settop, so the index given to
                // ThrowExceptionFromError is the only stack height passed along that path.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Vip __gen_ret = (Pad_Vip)translator.GetObject(L, errFunc + 1, typeof(Pad_Vip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is FirstRecharge.
        /// </summary>
        public FirstRecharge FirstRecharge()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // Exactly one result is requested, so the stack grows by at most two slots during
                // the call: the handler and the result.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                FirstRecharge __gen_ret = (FirstRecharge)translator.GetObject(L, errFunc + 1, typeof(FirstRecharge));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is CopyGuidePanel.
        /// </summary>
        public CopyGuidePanel CopyGuidePanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // An explicit reference cast is used, so a mismatched object fails here rather
                // than later at its use site.
                CopyGuidePanel __gen_ret = (CopyGuidePanel)translator.GetObject(L, errFunc + 1, typeof(CopyGuidePanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is CopyEndPanel.
        /// </summary>
        public CopyEndPanel CopyEndPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CopyEndPanel __gen_ret = (CopyEndPanel)translator.GetObject(L, errFunc + 1, typeof(CopyEndPanel));
                // errFunc - 1 is the height saved before the handler was pushed, so it stays
                // correct whatever the Lua function did to the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is CloakConvert.
        /// </summary>
        public CloakConvert CloakConvert()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // luaReference selects which Lua function runs, and the same function is called on
                // every invocation of this bridge.
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CloakConvert __gen_ret = (CloakConvert)translator.GetObject(L, errFunc + 1, typeof(CloakConvert));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_ChoseCamp.
        /// </summary>
        public Pad_ChoseCamp Pad_ChoseCamp()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reading at errFunc + 1 instead of the stack top ties the read to the layout this
                // method built.
                Pad_ChoseCamp __gen_ret = (Pad_ChoseCamp)translator.GetObject(L, errFunc + 1, typeof(Pad_ChoseCamp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is UIExperienceTip.
        /// </summary>
        public UIExperienceTip UIExperienceTip()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // Status 0 is the only value that reaches the conversion. Any other status is
                // routed to the exception path.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UIExperienceTip __gen_ret = (UIExperienceTip)translator.GetObject(L, errFunc + 1, typeof(UIExperienceTip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_BossInfo.
        /// </summary>
        public Pad_BossInfo Pad_BossInfo()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_BossInfo __gen_ret = (Pad_BossInfo)translator.GetObject(L, errFunc + 1, typeof(Pad_BossInfo));
                // Reset to the pre-call height: with 2 values before the call, the handler at 3
                // and the result at 4 are both dropped.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_TaijiPan.
        /// </summary>
        public Pad_TaijiPan Pad_TaijiPan()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // The pushed function is popped by lua_pcall itself, whether the call succeeds or
                // fails.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_TaijiPan __gen_ret = (Pad_TaijiPan)translator.GetObject(L, errFunc + 1, typeof(Pad_TaijiPan));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_CrossServiceHall.
        /// </summary>
        public Pad_CrossServiceHall Pad_CrossServiceHall()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject receives the state, the index and the type, so the same call covers
                // both Lua-created and C#-backed values.
                Pad_CrossServiceHall __gen_ret = (Pad_CrossServiceHall)translator.GetObject(L, errFunc + 1, typeof(Pad_CrossServiceHall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is GetItmSuccess.
        /// </summary>
        public GetItmSuccess GetItmSuccess()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // The status is kept in a local so the branch can test it after lua_pcall returns.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GetItmSuccess __gen_ret = (GetItmSuccess)translator.GetObject(L, errFunc + 1, typeof(GetItmSuccess));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_GetStronger.
        /// </summary>
        public Pad_GetStronger Pad_GetStronger()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_GetStronger __gen_ret = (Pad_GetStronger)translator.GetObject(L, errFunc + 1, typeof(Pad_GetStronger));
                // settop takes an absolute index here, not a negative offset, so it is independent
                // of how many values the call left.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_QA.
        /// </summary>
        public Pad_QA Pad_QA()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // One result slot is reserved regardless of how many values the Lua side returns.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_QA __gen_ret = (Pad_QA)translator.GetObject(L, errFunc + 1, typeof(Pad_QA));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is PlayCrapsPanel.
        /// </summary>
        public PlayCrapsPanel PlayCrapsPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The converted object is kept in a C# local before the stack slot is cleared, so
                // the return value does not depend on that slot.
                PlayCrapsPanel __gen_ret = (PlayCrapsPanel)translator.GetObject(L, errFunc + 1, typeof(PlayCrapsPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is PadSceneName.
        /// </summary>
        public PadSceneName PadSceneName()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // Errors raised inside the Lua function never unwind through C# directly. They
                // come back as this nonzero status.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PadSceneName __gen_ret = (PadSceneName)translator.GetObject(L, errFunc + 1, typeof(PadSceneName));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_Sheild.
        /// </summary>
        public Pad_Sheild Pad_Sheild()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast yields null when GetObject gives null, so callers of this method must
                // allow for a null Pad_Sheild.
                Pad_Sheild __gen_ret = (Pad_Sheild)translator.GetObject(L, errFunc + 1, typeof(Pad_Sheild));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_Marry.
        /// </summary>
        public Pad_Marry Pad_Marry()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Marry __gen_ret = (Pad_Marry)translator.GetObject(L, errFunc + 1, typeof(Pad_Marry));
                // Leaving the handler on the stack would shift errFunc upward for the next call
                // and keep growing the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_Destiny.
        /// </summary>
        public Pad_Destiny Pad_Destiny()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // The 1 for results and the errFunc for the handler match the single read and the
                // handler pushed above.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Destiny __gen_ret = (Pad_Destiny)translator.GetObject(L, errFunc + 1, typeof(Pad_Destiny));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_DestinyExchange.
        /// </summary>
        public Pad_DestinyExchange Pad_DestinyExchange()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A null or mismatched result shows up here in C#, not inside Lua.
                Pad_DestinyExchange __gen_ret = (Pad_DestinyExchange)translator.GetObject(L, errFunc + 1, typeof(Pad_DestinyExchange));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_ChargeBack.
        /// </summary>
        public Pad_ChargeBack Pad_ChargeBack()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // No arguments are pushed between lua_getref and lua_pcall, which matches nargs 0.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_ChargeBack __gen_ret = (Pad_ChargeBack)translator.GetObject(L, errFunc + 1, typeof(Pad_ChargeBack));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_SuperForge.
        /// </summary>
        public Pad_SuperForge Pad_SuperForge()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_SuperForge __gen_ret = (Pad_SuperForge)translator.GetObject(L, errFunc + 1, typeof(Pad_SuperForge));
                // The stack is reset only on success; the failure path hands the saved height to
                // ThrowExceptionFromError.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is GodFeatherPanel.
        /// </summary>
        public GodFeatherPanel GodFeatherPanel()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion uses slot errFunc + 1, which with the handler at 10 is slot 11.
                GodFeatherPanel __gen_ret = (GodFeatherPanel)translator.GetObject(L, errFunc + 1, typeof(GodFeatherPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_SevenTarget.
        /// </summary>
        public Pad_SevenTarget Pad_SevenTarget()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                // This is a protected call, so a Lua error returns a status instead of aborting
                // the host.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_SevenTarget __gen_ret = (Pad_SevenTarget)translator.GetObject(L, errFunc + 1, typeof(Pad_SevenTarget));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is Pad_ActiveConvert.
        /// </summary>
        public Pad_ActiveConvert Pad_ActiveConvert()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_ActiveConvert __gen_ret = (Pad_ActiveConvert)translator.GetObject(L, errFunc + 1, typeof(Pad_ActiveConvert));
                // After the reset the stack matches what the caller had before entering the lock.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Target type is pad_SkillBook, and it is the last of the zero-argument conversions.
        /// </summary>
        public pad_SkillBook pad_SkillBook()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
			
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Same cast rules as the others: null passes through, and a different type throws.
                pad_SkillBook __gen_ret = (pad_SkillBook)translator.GetObject(L, errFunc + 1, typeof(pad_SkillBook));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a window type and a show flag to the Lua function and returns its result read as
        /// a Lua boolean.
        /// </summary>
        public bool SystemBoolean(open_window_type wt, bool isShow)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The enum goes through the translator so Lua receives its mapped form. The flag
                // then goes in as a native Lua boolean.
                translator.Push(L, wt);
                LuaAPI.lua_pushboolean(L, isShow);
                
                // With the handler at h, the function sits at h + 1 and the two arguments at h + 2
                // and h + 3. After the call, only the result remains, at h + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // By Lua truthiness, nil and false read as false and every other value reads as
                // true, including 0. A missing return therefore yields false, and no cast can
                // fail.
                bool LuaRet = LuaAPI.lua_toboolean(L, errFunc + 1);
                // Drops the handler and the boolean result. With a starting height of 4, the stack
                // returns to 4.
                LuaAPI.lua_settop(L, errFunc - 1);
                return LuaRet;
            }
        }
        
        /// <summary>
        /// Passes an object and a window type to the Lua function and converts its result to a
        /// GameObject.
        /// </summary>
        public UnityEngine.GameObject UnityEngineGameObject(object self, open_window_type type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // PushAny accepts any runtime type for self, so the Lua side receives whatever the
                // caller passed. It goes first, ahead of the enum.
                translator.PushAny(L, self);
                translator.Push(L, type);
                
                // Argument order on the stack is self, then type, and that is the order the Lua
                // function receives them as parameters.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A nil or missing return gives GetObject nothing to convert, so callers should be
                // ready for a null GameObject. A value that is not a GameObject makes the cast
                // throw.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
