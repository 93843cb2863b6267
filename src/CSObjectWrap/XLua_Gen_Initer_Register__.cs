/*
 * Pairs nine types with the wrapper registration methods that describe them to Lua, through an
 * initializer handed to LuaEnv.AddIniter.
 */
namespace CSObjectWrap
{
    using XLua;

    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// A static constructor runs at most once, on first access to the class, so the initializer
        /// is added only once.
        /// </summary>
        static XLua_Gen_Initer_Register__()
        {
            // Only the translator argument is used; the environment is ignored.
            XLua.LuaEnv.AddIniter((LuaEnv luaenv, ObjectTranslator translator) =>
            {
                // Each registration method is passed as a delegate, not invoked, so no wrapper
                // registers here.
                translator.DelayWrapLoader(typeof(UnityEngine.GameObject), UnityEngineGameObjectWrap.__Register);
                // Only this exact closed generic type is mapped; other Dictionary instantiations
                // are not covered.
                translator.DelayWrapLoader(typeof(System.Collections.Generic.Dictionary<string, int>), SystemCollectionsGenericDictionary_2SystemStringSystemInt32Wrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Debug), UnityEngineDebugWrap.__Register);
                translator.DelayWrapLoader(typeof(UIDrawCall), UIDrawCallWrap.__Register);
                translator.DelayWrapLoader(typeof(UIInput), UIInputWrap.__Register);
                translator.DelayWrapLoader(typeof(UIWidget), UIWidgetWrap.__Register);
                translator.DelayWrapLoader(typeof(MediaPlayerCtrl), MediaPlayerCtrlWrap.__Register);
                translator.DelayWrapLoader(typeof(ForgePanel), ForgePanelWrap.__Register);
                translator.DelayWrapLoader(typeof(ComposePanel), ComposePanelWrap.__Register);
            });
        }
    }
}
