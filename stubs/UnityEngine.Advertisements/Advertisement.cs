// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement): no ad network; a shown ad is printed.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool initialized;

        public static bool isSupported => true;

        public static bool isInitialized => initialized;

        public static void Initialize( string gameId, bool testMode )
        {
            initialized = true;
        }

        /// <summary>
        /// An ad is ready once Unity Ads is initialized.
        /// </summary>
        public static bool IsReady( )
        {
            return initialized;
        }

        public static void Show( )
        {
            if ( initialized )
            {
                Console.WriteLine( "Unity Ads: ad shown" );
            }
        }
    }
}
