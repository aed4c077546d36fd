// Stand-in for Unity's UnityEngine.Debug: prints what is logged.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log( object message )
        {
            Console.WriteLine( "log: " + message );
        }
    }
}
