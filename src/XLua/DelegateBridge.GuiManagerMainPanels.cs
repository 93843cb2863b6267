using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public Pad_Tutorial Pad_Tutorial()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Tutorial gen_ret = (Pad_Tutorial)translator.GetObject(L, errFunc + 1, typeof(Pad_Tutorial));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_NewServerActive Pad_NewServerActive()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_NewServerActive gen_ret = (Pad_NewServerActive)translator.GetObject(L, errFunc + 1, typeof(Pad_NewServerActive));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_cutscene Pad_cutscene()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_cutscene gen_ret = (Pad_cutscene)translator.GetObject(L, errFunc + 1, typeof(Pad_cutscene));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_BlackTalk Pad_BlackTalk()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_BlackTalk gen_ret = (Pad_BlackTalk)translator.GetObject(L, errFunc + 1, typeof(Pad_BlackTalk));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_Transfer Pad_Transfer()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Transfer gen_ret = (Pad_Transfer)translator.GetObject(L, errFunc + 1, typeof(Pad_Transfer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_GetTreasure Pad_GetTreasure()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_GetTreasure gen_ret = (Pad_GetTreasure)translator.GetObject(L, errFunc + 1, typeof(Pad_GetTreasure));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_FestivalActive Pad_FestivalActive()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_FestivalActive gen_ret = (Pad_FestivalActive)translator.GetObject(L, errFunc + 1, typeof(Pad_FestivalActive));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_CbAcitve Pad_CbAcitve()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_CbAcitve gen_ret = (Pad_CbAcitve)translator.GetObject(L, errFunc + 1, typeof(Pad_CbAcitve));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_MainGUI Pad_MainGUI()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_MainGUI gen_ret = (Pad_MainGUI)translator.GetObject(L, errFunc + 1, typeof(Pad_MainGUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public EffectManager EffectManager()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EffectManager gen_ret = (EffectManager)translator.GetObject(L, errFunc + 1, typeof(EffectManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_OpenSkill Pad_OpenSkill()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_OpenSkill gen_ret = (Pad_OpenSkill)translator.GetObject(L, errFunc + 1, typeof(Pad_OpenSkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public ChatRoom ChatRoom()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChatRoom gen_ret = (ChatRoom)translator.GetObject(L, errFunc + 1, typeof(ChatRoom));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public BagPad BagPad()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BagPad gen_ret = (BagPad)translator.GetObject(L, errFunc + 1, typeof(BagPad));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public PlayerSkills PlayerSkills()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayerSkills gen_ret = (PlayerSkills)translator.GetObject(L, errFunc + 1, typeof(PlayerSkills));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public ForgePanel ForgePanel()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ForgePanel gen_ret = (ForgePanel)translator.GetObject(L, errFunc + 1, typeof(ForgePanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public PlayerShopPanel PlayerShopPanel()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayerShopPanel gen_ret = (PlayerShopPanel)translator.GetObject(L, errFunc + 1, typeof(PlayerShopPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public ComposePanel ComposePanel()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ComposePanel gen_ret = (ComposePanel)translator.GetObject(L, errFunc + 1, typeof(ComposePanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_changeName Pad_changeName()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_changeName gen_ret = (Pad_changeName)translator.GetObject(L, errFunc + 1, typeof(Pad_changeName));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public pad_system pad_system()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                pad_system gen_ret = (pad_system)translator.GetObject(L, errFunc + 1, typeof(pad_system));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public pad_Wuxun pad_Wuxun()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                pad_Wuxun gen_ret = (pad_Wuxun)translator.GetObject(L, errFunc + 1, typeof(pad_Wuxun));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public pad_npc pad_npc()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                pad_npc gen_ret = (pad_npc)translator.GetObject(L, errFunc + 1, typeof(pad_npc));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public mapPanel mapPanel()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                mapPanel gen_ret = (mapPanel)translator.GetObject(L, errFunc + 1, typeof(mapPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public ActivityHall ActivityHall()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ActivityHall gen_ret = (ActivityHall)translator.GetObject(L, errFunc + 1, typeof(ActivityHall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public GUIScriptEnter GUIScriptEnter()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GUIScriptEnter gen_ret = (GUIScriptEnter)translator.GetObject(L, errFunc + 1, typeof(GUIScriptEnter));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_Cloak Pad_Cloak()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_Cloak gen_ret = (Pad_Cloak)translator.GetObject(L, errFunc + 1, typeof(Pad_Cloak));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_GiftBag Pad_GiftBag()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_GiftBag gen_ret = (Pad_GiftBag)translator.GetObject(L, errFunc + 1, typeof(Pad_GiftBag));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public OnlineShop OnlineShop()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                OnlineShop gen_ret = (OnlineShop)translator.GetObject(L, errFunc + 1, typeof(OnlineShop));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public HeadsDisplay HeadsDisplay()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeadsDisplay gen_ret = (HeadsDisplay)translator.GetObject(L, errFunc + 1, typeof(HeadsDisplay));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public pad_fcm pad_fcm()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                pad_fcm gen_ret = (pad_fcm)translator.GetObject(L, errFunc + 1, typeof(pad_fcm));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public ClanPanel ClanPanel()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ClanPanel gen_ret = (ClanPanel)translator.GetObject(L, errFunc + 1, typeof(ClanPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public RoleInfoScript RoleInfoScript()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RoleInfoScript gen_ret = (RoleInfoScript)translator.GetObject(L, errFunc + 1, typeof(RoleInfoScript));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_CopyMap Pad_CopyMap()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_CopyMap gen_ret = (Pad_CopyMap)translator.GetObject(L, errFunc + 1, typeof(Pad_CopyMap));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public TeamScript TeamScript()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TeamScript gen_ret = (TeamScript)translator.GetObject(L, errFunc + 1, typeof(TeamScript));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
        public Pad_TeamConfirm Pad_TeamConfirm()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                if (LuaAPI.lua_pcall(L, 0, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Pad_TeamConfirm gen_ret = (Pad_TeamConfirm)translator.GetObject(L, errFunc + 1, typeof(Pad_TeamConfirm));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif



        }
    }
}
