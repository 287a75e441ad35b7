/*
 * Offers a static entry point that receives a log key and a message.
 */
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.utils
{
    public class FoxLogg
    {
        public static void LogOutPut(string key, string msg)
        {
        }
    }
}
