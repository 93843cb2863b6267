// Shim (part xlua): the logger that LuaBindingManager calls, until the Mogo stand-in has it.
// Dropped at merge.
namespace Mogo.Util
{
    public static class LoggerHelper
    {
        public static void Error(string message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
