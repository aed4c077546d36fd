/*
 * Drives level scripts through Stage by sending trigger enters and exits, pressing methods and
 * stepping frames, then asserts what is shown, spawned or destroyed. Two local helpers carry most
 * cases. Hits sends a batch of same-tag enters and then steps one frame. Reacts builds a script,
 * resolves the objects expected to disappear, issues one command and checks the spawned clone and
 * the destructions after eleven frames of 1f. Spawned objects are found by their "(Clone)" name in
 * Stage.Objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Engine.Stage;

public class LevelTests : SceneTest
{
    [Fact]
    public void BossShieldComesUpAfterTenHits( )
    {
        // The cycle runs twice to show that the shield can come up again. After six Sword hits the
        // warning is shown. Four more hits, ten in all, hide it and spawn a circle parented to the
        // boss. The circle is still there after seven 1f frames and gone after two more.
        Build( "bossProtected" );
        for ( int round = 0; round < 2; round++ )
        {
            Hits( "bossProtected", "Sword", 6 );
            Assert.True( Shown( "bossProtected", "warning" ) );
            Hits( "bossProtected", "Sword", 4 );
            Assert.False( Shown( "bossProtected", "warning" ) );
            GameObject circle = Named( "circle(Clone)" );
            Assert.Same( Get<bossProtected>( ).transform, circle.transform.parent );
            Frames( 7, 1f );
            Assert.NotNull( Named( "circle(Clone)" ) );
            Frames( 2, 1f );
            Assert.Null( Named( "circle(Clone)" ) );
        }
    }

    [Fact]
    public void CountedHitsBreakArmourAndSpawn( )
    {
        Build( "hardenemy" );
        // These are cumulative hit counts, and each one removes a pair of edges. At 10 hits edg1
        // and edg2 go, at 30 edg3 and edg4, and so on.
        int[] at = { 10, 30, 50, 75 };
        for ( int pair = 0; pair < 4; pair++ )
        {
            // This sends the hits still missing before the next threshold, minus one. For pair 1
            // that is 30 - 1 - 10 = 19 hits, so 29 in total, and edg3 must still exist. The next
            // single hit, the 30th, removes edg3 and edg4. For pair 0 it is 9 hits, then the 10th.
            Hits( "hardenemy", "ArmorTrigger", at[pair] - 1 - ( pair == 0 ? 0 : at[pair - 1] ) );
            // A destroyed UnityEngine.Object is not a C# null reference, so the check goes through
            // Unity's overloaded == instead of Assert.Null.
            Assert.False( Obj( "hardenemy", "edg" + ( pair * 2 + 1 ) ) == null );
            Hits( "hardenemy", "ArmorTrigger", 1 );
            Assert.True( Obj( "hardenemy", "edg" + ( pair * 2 + 1 ) ) == null && Obj( "hardenemy", "edg" + ( pair * 2 + 2 ) ) == null );
        }

        // PrefEnemy spawns nothing for five hits. It spawns two enemy1 clones on the sixth hit and
        // two more by the tenth, four in total.
        Build( "PrefEnemy" );
        Hits( "PrefEnemy", "ArmorTrigger", 5 );
        Assert.Equal( 0, Count( "enemy1(Clone)" ) );
        Hits( "PrefEnemy", "ArmorTrigger", 1 );
        Assert.Equal( 2, Count( "enemy1(Clone)" ) );
        Hits( "PrefEnemy", "ArmorTrigger", 4 );
        Assert.Equal( 4, Count( "enemy1(Clone)" ) );

        // The Test script spawns one weapon on the third Knife hit and none before that.
        Build( "Test" );
        Hits( "Test", "Knife", 2 );
        Assert.Equal( 0, Count( "weapon(Clone)" ) );
        Hits( "Test", "Knife", 1 );
        Assert.Equal( 1, Count( "weapon(Clone)" ) );
    }

    /// <summary>
    /// Each row gives the script, a Do command, the space-separated fields expected to be destroyed
    /// ("self" means the script's own component, and empty means none), and the prefab expected to
    /// be cloned, or null if none.
    /// </summary>
    [Theory]
    [InlineData( "SillentSmoke", "enter Sword", "Enemy", "SmokeAnim" )]
    [InlineData( "SillentSmoke", "enter Knife", "Enemy", "SmokeAnim" )]
    [InlineData( "SillentkillKnife", "enter Sword", "Enemy AlarmSight", "blood" )]
    [InlineData( "SuperKill", "enter Knife", "self", "SuperKillTxt" )]
    [InlineData( "SuperKill", "enter Sword", "self", "SuperKillTxt" )]
    [InlineData( "SwordDestroy", "enter Sword", "self obj1", null )]
    [InlineData( "SwordSillentKIll", "enter Sillent", "", "PanelSillentKill" )]
    [InlineData( "PADENIE", "enter Knife", "obj1 obj2 obj3", null )]
    [InlineData( "plazmaDestr", "enter Knife", "self", null )]
    [InlineData( "plazmaDestr", "enter Player", "self", null )]
    public void KillsDestroyAndShow( string script, string command, string destroyed, string made )
    {
        Reacts( script, command, destroyed, made );
    }

    /// <summary>
    /// These rows have the same shape as KillsDestroyAndShow. A "+Collider2D" suffix adds a
    /// component when the object is built, and Reacts strips the suffix to get the script name.
    /// "hit" and "OnBecameInvisible" go through Do's other branches.
    /// </summary>
    [Theory]
    [InlineData( "SawRotate", "enter Enemy", "", "bloodPref" )]
    [InlineData( "PlatformDestroy", "hit Player", "self", "BoomAnima" )]
    [InlineData( "ShipsPadenie", "enter Player", "obj1", null )]
    [InlineData( "SimpleDestroy", "enter Player", "self", null )]
    [InlineData( "minibossdie", "enter Player", "", "animaDie" )]
    [InlineData( "PodmoGa+Collider2D", "enter Player", "self", "Smoke1" )]
    [InlineData( "NoCameraVis", "OnBecameInvisible", "self", null )]
    public void LevelObjectsDestroyAndShow( string script, string command, string destroyed, string made )
    {
        Reacts( script, command, destroyed, made );
    }

    [Fact]
    public void SwordColliderHitsOnce( )
    {
        // A Player entry leaves the collider enabled, and the first entry with the targetTag
        // disables it. After that, an Aizer entry leaves the component's tag at "NoTarget".
        Build( "SwordCollider+Collider2D" );
        Set( "SwordCollider", "targetTag", "Enemy" );
        Enter( "SwordCollider", "Player" );
        Assert.True( Get<Collider2D>( ).enabled );
        Enter( "SwordCollider", "Enemy" );
        Assert.False( Get<Collider2D>( ).enabled );
        Enter( "SwordCollider", "Aizer" );
        Assert.Equal( "NoTarget", Get<SwordCollider>( ).tag );
    }

    [Fact]
    public void SawHitOnThePlayerShowsAnInterstitial( )
    {
        Build( "SawRotate" );
        // The blood clone appears on contact, but the interstitial is printed only during the
        // following frame, not by the enter call itself.
        Assert.DoesNotContain( "interstitial", Output( ( ) => Enter( "SawRotate", "Player" ) ) );
        Assert.NotNull( Named( "bloodPref(Clone)" ) );
        Assert.Contains( "interstitial", Output( ( ) => Frames( 1 ) ) );
    }

    [Fact]
    public void AmbushSpawnsAndStopsLayerCollisions( )
    {
        Build( "PodmoGa+Collider2D" );
        Enter( "PodmoGa", "Player" );
        Assert.NotNull( Named( "Enemy1(Clone)" ) );
        // After the ambush, layers 8, 12 and 13 each ignore collisions with themselves. Layers 8
        // and 12 still collide with each other.
        Assert.True( new[] { 8, 12, 13 }.All( layer => Physics2D.GetIgnoreLayerCollision( layer, layer ) ) );
        Assert.False( Physics2D.GetIgnoreLayerCollision( 8, 12 ) );
    }

    [Theory]
    [InlineData( "NoAlarmBlock", "block", "Alarm", false )]
    [InlineData( "ProjectorActive", "Alarm", "alarmProjector", true )]
    [InlineData( "SillentOn", "Player", "InvisibleTxt", true )]
    public void ZonesSwitchOnEnterAndExit( string script, string tag, string target, bool shownInside )
    {
        // The target starts in the opposite state to shownInside. Entering with the tag flips it
        // and exiting flips it back; for NoAlarmBlock that means Alarm is hidden while inside.
        Build( script );
        Obj( script, target ).SetActive( !shownInside );
        Enter( script, tag );
        Assert.Equal( shownInside, Shown( script, target ) );
        Exit( script, tag );
        Assert.Equal( !shownInside, Shown( script, target ) );
    }

    [Fact]
    public void AlarmBlockWithNoAlarmLogsNull( )
    {
        Build( "NoAlarmBlock" );
        // With the Alarm field set from "null", leaving the block must print output containing
        // "NULL".
        Set( "NoAlarmBlock", "Alarm", "null" );
        Enter( "NoAlarmBlock", "block" );
        Assert.Contains( "NULL", Output( ( ) => Exit( "NoAlarmBlock", "block" ) ) );
    }

    [Fact]
    public void SoundsPlayAndPause( )
    {
        // Entering the black zone starts both BlackZoneSound and Hearts, and leaving stops both.
        // The silent-kill button plays its own source.
        Build( "SoundBlackZone", "SillentKillsound" );
        Enter( "SoundBlackZone", "Player" );
        Assert.True( Field<AudioSource>( "SoundBlackZone", "BlackZoneSound" ).isPlaying && Field<AudioSource>( "SoundBlackZone", "Hearts" ).isPlaying );
        Exit( "SoundBlackZone", "Player" );
        Assert.False( Field<AudioSource>( "SoundBlackZone", "BlackZoneSound" ).isPlaying || Field<AudioSource>( "SoundBlackZone", "Hearts" ).isPlaying );
        Press( "SillentKillsound", "SoundPlay" );
        Assert.True( Field<AudioSource>( "SillentKillsound", "SillentKillSound" ).isPlaying );
    }

    [Theory]
    [InlineData( "finalTrain", "enemy", 4 )]
    [InlineData( "finalHard3", "enemy", 12 )]
    [InlineData( "PoverkaKillEnemy", "Boss", 1 )]
    public void LevelEndsWhenAllEnemiesAreDestroyed( string script, string enemy, int count )
    {
        Build( script );
        // With several enemies the fields are numbered, for example enemy1 to enemy4 for
        // finalTrain. A single enemy keeps its plain name, such as "Boss".
        string[] enemies = count == 1 ? new[] { enemy } : Enumerable.Range( 1, count ).Select( n => enemy + n ).ToArray( );
        foreach ( string e in enemies )
        {
            // A frame runs before each check so the script sees the current enemies. The panel
            // must stay hidden until the last one is destroyed.
            Frames( 1 );
            Assert.False( Shown( script, "panel" ) );
            Object.Destroy( Obj( script, e ) );
        }
        // Object.Destroy takes effect at the end of a frame, so two frames are stepped before the
        // panel is expected.
        Frames( 2 );
        Assert.True( Shown( script, "panel" ) );
    }

    [Fact]
    public void EnemyDestroyedLaterCountsOnlyOnceGone( )
    {
        Build( "PoverkaKillEnemy" );
        // The destroy is delayed by 1f. After ten frames the Boss still exists and the panel is
        // hidden. Only after 45 more frames, when the Boss is gone, does the panel show, so the
        // level end follows the object itself, not the scheduled destroy.
        Object.Destroy( Obj( "PoverkaKillEnemy", "Boss" ), 1f );
        Frames( 10 );
        Assert.False( Obj( "PoverkaKillEnemy", "Boss" ) == null );
        Assert.False( Shown( "PoverkaKillEnemy", "panel" ) );
        Frames( 45 );
        Assert.True( Obj( "PoverkaKillEnemy", "Boss" ) == null );
        Assert.True( Shown( "PoverkaKillEnemy", "panel" ) );
    }

    [Theory]
    [InlineData( "Panels" )]
    [InlineData( "PanelsGame" )]
    public void TutorialPanelsPauseAndStep( string script )
    {
        // Entering pauses the game at timeScale 0 and shows tp. The next buttons step tp to tp2 to
        // tp3, and closing tp3 restores timeScale 1.
        Build( script + "+AudioSource" );
        Enter( script, "Player" );
        Assert.True( Shown( script, "tp" ) );
        Assert.Equal( 0f, Time.timeScale );
        Press( script, "NextPanel" );
        Assert.True( !Shown( script, "tp" ) && Shown( script, "tp2" ) );
        Press( script, "NextNextPanel" );
        Assert.True( !Shown( script, "tp2" ) && Shown( script, "tp3" ) );
        Press( script, "ClosePanel3" );
        Assert.False( Shown( script, "tp3" ) );
        Assert.Equal( 1f, Time.timeScale );
        // Each of the other close buttons must also restore timeScale from 0 on its own.
        foreach ( string close in new[] { "ClosePanel", "ClosePanel2" } )
        {
            Time.timeScale = 0f;
            Press( script, close );
            Assert.Equal( 1f, Time.timeScale );
        }
        // Each button is pressed after a fresh Player enter. StartGame loads build index 2 and
        // Menu loads 0, and both leave time running.
        foreach ( ( string button, int scene ) in new[] { ( "StartGame", 2 ), ( "Menu", 0 ) } )
        {
            Enter( script, "Player" );
            Press( script, button );
            Assert.Equal( scene, SceneManager.GetActiveScene( ).buildIndex );
            Assert.Equal( 1f, Time.timeScale );
        }
    }

    [Fact]
    public void PanelsLoadLevelsAndShowAnAd( )
    {
        Build( "Panels" );
        // Level2 loads build index 4 and Level3 loads 6. Both start from a paused timeScale, which
        // must come back to 1.
        foreach ( ( string button, int scene ) in new[] { ( "Level2", 4 ), ( "Level3", 6 ) } )
        {
            Time.timeScale = 0f;
            Press( "Panels", button );
            Assert.Equal( scene, SceneManager.GetActiveScene( ).buildIndex );
            Assert.Equal( 1f, Time.timeScale );
        }
        // LOADEDSCENE loads the scene named LOADING, and the interstitial is printed on the next
        // frame.
        Press( "Panels", "LOADEDSCENE" );
        Assert.Equal( "LOADING", SceneManager.GetActiveScene( ).name );
        Assert.Contains( "interstitial", Output( ( ) => Frames( 1 ) ) );
    }

    [Fact]
    public void InternetNoticeShowsUntilNeverVisible( )
    {
        // The notice shows by default, and its close button hides it for that build only.
        // NeverVisible saves inetBrif = 1, and PlayerPrefs persist across Builds within a test, so
        // the next build keeps the panel hidden.
        Build( "InetBrif" );
        Assert.True( Shown( "InetBrif", "inetPanel" ) );
        Press( "InetBrif", "inetPanelClose" );
        Assert.False( Shown( "InetBrif", "inetPanel" ) );
        Build( "InetBrif" );
        Press( "InetBrif", "NeverVisible" );
        Assert.Equal( 1, PlayerPrefs.GetInt( "inetBrif" ) );
        Build( "InetBrif" );
        Assert.False( Shown( "InetBrif", "inetPanel" ) );
    }

    [Theory]
    [InlineData( "OffTexure", false )]
    [InlineData( "OnTexture", true )]
    public void TexturesSwap( string script, bool first )
    {
        Build( script );
        // obj1 and obj2 start in opposite states. An Enemy entry changes nothing, and a Player
        // entry swaps them. For OffTexure, obj1 starts active and obj2 inactive, and the Player
        // entry turns obj1 off and obj2 on.
        Obj( script, "obj1" ).SetActive( !first );
        Obj( script, "obj2" ).SetActive( first );
        Enter( script, "Enemy" );
        Assert.Equal( !first, Shown( script, "obj1" ) );
        Enter( script, "Player" );
        Assert.Equal( ( first, !first ), ( Shown( script, "obj1" ), Shown( script, "obj2" ) ) );
    }

    [Fact]
    public void UnityAdsShowWhenReady( )
    {
        // Before UnitAdInitial neither button prints anything. After it, UnitAdPokaz shows an ad
        // once and prints nothing on a second press, while UnityAdsExample's ShowAd shows one.
        Build( "UnitAdAd", "UnityAdsExample" );
        Assert.Equal( "", Output( ( ) => Press( "UnitAdAd", "UnitAdPokaz" ) ) );
        Assert.Equal( "", Output( ( ) => Press( "UnityAdsExample", "ShowAd" ) ) );
        Press( "UnitAdAd", "UnitAdInitial" );
        Assert.Contains( "ad shown", Output( ( ) => Press( "UnitAdAd", "UnitAdPokaz" ) ) );
        Assert.Equal( "", Output( ( ) => Press( "UnitAdAd", "UnitAdPokaz" ) ) );
        Assert.Contains( "ad shown", Output( ( ) => Press( "UnityAdsExample", "ShowAd" ) ) );
    }

    [Fact]
    public void TextFadesInAndOut( )
    {
        Build( "TextFade+Text+Outline" );
        // Four steps of 1.25 give alpha values of 0.5, 1, 0.5 and 0, so the fade goes in over 2.5
        // and back out over 2.5. The Text colour and the Outline effect colour must match to three
        // decimal places.
        foreach ( ( float seconds, float alpha ) in new[] { ( 1.25f, 0.5f ), ( 1.25f, 1f ), ( 1.25f, 0.5f ), ( 1.25f, 0f ) } )
        {
            Frames( 1, seconds );
            Assert.Equal( alpha, Get<Text>( ).color.a, 3 );
            Assert.Equal( alpha, Get<Outline>( ).effectColor.a, 3 );
        }
    }

    /// <summary>
    /// Build gets the full spec, including any "+Component" suffixes, but the fields and commands
    /// use only the script name.
    /// </summary>
    static void Reacts( string script, string command, string destroyed, string made )
    {
        Build( script );
        script = script.Split( '+' )[0];
        // The objects expected to disappear are resolved before the command runs, while the script
        // and its fields can still be reached.
        Object[] doomed = destroyed.Split( ' ', System.StringSplitOptions.RemoveEmptyEntries )
            .Select( gone => gone == "self" ? Find( script ) : (Object)Obj( script, gone ) ).ToArray( );
        Do( script, command );
        if ( made != null )
        {
            Assert.NotNull( Named( made + "(Clone)" ) );
        }
        // Eleven frames of 1f leave time for delayed destroys. Afterwards every listed object and
        // the spawned clone must be gone.
        Frames( 11, 1f );
        // The array is typed UnityEngine.Object, so == null uses Unity's overload and is true for
        // destroyed objects.
        Assert.All( doomed, gone => Assert.True( gone == null ) );
        Assert.Null( Named( made + "(Clone)" ) );
    }

    /// <summary>
    /// All the enters land before the single frame step. A count of 0 still steps one frame.
    /// </summary>
    static void Hits( string script, string tag, int count )
    {
        for ( int i = 0; i < count; i++ )
        {
            Enter( script, tag );
        }
        Frames( 1 );
    }

    /// <summary>
    /// This counts objects whose name matches exactly, for example "enemy1(Clone)", so differently
    /// named objects are not counted.
    /// </summary>
    static int Count( string name )
    {
        return Objects.Count( o => o.name == name );
    }
}
