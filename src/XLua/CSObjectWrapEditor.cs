/*
 * Hands XLua's code generator a list of types to build Lua wrappers for, through the
 * LuaCallCSharp-tagged static property.
 */
using System;
using XLua;
using System.Collections.Generic;


namespace XLua
{
    public partial class CSObjectWrapEditor
    {        
        [LuaCallCSharp]
        public static IEnumerable<Type> LuaCallCSharp
        {
            get
            {
                List<Type> allTypes = new List<Type>(); 
                
                // Listing DBActConf here lets Lua scripts read its configuration fields.
                allTypes.Add(typeof(DBActConf));
                
                return allTypes;
            }
        }
    }
}
