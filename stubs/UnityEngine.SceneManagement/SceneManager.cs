// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: prints and keeps the scene asked for.
// No scene is written; the example's "scene" command builds the next one.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Scene active = new Scene { name = "", buildIndex = -1 };

        public static void LoadScene( int sceneBuildIndex )
        {
            active = new Scene { name = "", buildIndex = sceneBuildIndex };
            Console.WriteLine( "scene loaded: " + sceneBuildIndex );
        }

        public static void LoadScene( string sceneName )
        {
            active = new Scene { name = sceneName, buildIndex = -1 };
            Console.WriteLine( "scene loaded: " + sceneName );
        }

        public static Scene GetActiveScene( )
        {
            return active;
        }

        internal static void Reset( )
        {
            active = new Scene { name = "", buildIndex = -1 };
        }
    }
}
