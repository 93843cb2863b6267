/*
 * Native-callable delegate using the cdecl convention, which takes the IntPtr L and returns an
 * int.
 */
namespace XLua.LuaDLL
{
    using System;
    using System.Runtime.InteropServices;


    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

}
