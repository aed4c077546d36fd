using Engine;
using UnityEngine;
using Xunit;

// The tests share the game's statics, PlayerPrefs and Time, so they run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts as a fresh install: a new launch with no saved keys.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest( )
    {
        Stage.Launch( typeof( Menu ).Assembly );
        PlayerPrefs.DeleteAll( );
    }

    protected static void Build( params string[] spec )
    {
        Stage.Build( typeof( Menu ).Assembly, spec );
    }
}
