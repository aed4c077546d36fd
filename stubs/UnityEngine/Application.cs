// Stand-in for Unity's UnityEngine.Application: prints what the game asked for.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static void Quit( )
        {
            Console.WriteLine( "quit" );
        }

        public static void OpenURL( string url )
        {
            Console.WriteLine( "open " + url );
        }
    }
}
