/*
 * xUnit tests that build scenes from the game's scripts, press buttons, send trigger entries and
 * step frames, then check cooldowns, bar fills, rotations, energy and which objects are shown.
 * Static fields set before Build, such as RangeForMagic.aaa, change the expected numbers.
 */
using Engine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Engine.Stage;

public class AbilityTests : SceneTest
{
    [Fact]
    public void FireCoolsDownForAMinute( )
    {
        Build( "Fire+FireBar+Image" );
        // Showing falseBar first lets the next check prove that the press hides it.
        Obj( "Fire", "falseBar" ).SetActive( true );
        Press( "Fire", "PrefFire" );
        Button button = Get<Fire>( ).button;
        Assert.False( button.interactable );
        Assert.False( Shown( "Fire", "falseBar" ) );
        // The press spawns a vihrPref copy under the Fire object; after three frames of 1f it
        // compares equal to null.
        GameObject effect = Named( "vihrPref(Clone)" );
        Assert.Same( Get<Fire>( ).transform, effect.transform.parent );
        Frames( 3, 1f );
        Assert.True( effect == null );
        // Three of sixty seconds used leaves the bar at 57/60.
        Assert.Equal( 57f / 60f, Get<FireBar>( ).GetComponent<Image>( ).fillAmount, 3 );
        // After 3 + 56 = 59 frames the button is still disabled; the 60th frame enables it and
        // shows falseBar again.
        Frames( 56, 1f );
        Assert.False( button.interactable );
        Frames( 1, 1f );
        Assert.True( button.interactable );
        Assert.True( Shown( "Fire", "falseBar" ) );
    }

    [Theory]
    [InlineData( 0, 0, 60 )]
    [InlineData( 1, 0, 50 )]
    [InlineData( 2, 0, 40 )]
    [InlineData( 3, 0, 30 )]
    [InlineData( 0, 1, 30 )]
    public void StormCoolsDownByItsLevel( int level, int aaa, int seconds )
    {
        // The cases expect 60 seconds less 10 per storm level, and 30 when aaa is 1.
        EvoUltStorm.EvoStorm = level;
        RangeForMagic.aaa = aaa;
        Build( "Vihr+VihrBar+Image" );
        Press( "Vihr", "PrefVihr" );
        Assert.Equal( 2, System.Linq.Enumerable.Count( Objects, o => o.name == "vihrPref(Clone)" ) );
        Assert.False( Shown( "Vihr", "falseBar" ) );
        // Both copies outlive four frames and are gone after the fifth.
        Frames( 4, 1f );
        Assert.NotNull( Named( "vihrPref(Clone)" ) );
        Frames( 1, 1f );
        Assert.Null( Named( "vihrPref(Clone)" ) );
        // Five frames are spent, so for level 1 the button stays disabled through 49 frames and
        // the 50th enables it.
        Frames( seconds - 6, 1f );
        Assert.False( Get<Vihr>( ).button.interactable );
        Frames( 1, 1f );
        Assert.True( Get<Vihr>( ).button.interactable );
        Assert.True( Shown( "Vihr", "falseBar" ) );
    }

    [Fact]
    public void CooldownBarStartsAgainAfterReset( )
    {
        Build( "Vihr+VihrBar+Image" );
        Press( "Vihr", "PrefVihr" );
        Frames( 60, 1f );
        Assert.True( Get<Vihr>( ).button.interactable );
        // Pressing again restarts the cooldown from full: one frame later the bar reads 59/60.
        Frames( 1, 1f );
        Press( "Vihr", "PrefVihr" );
        Frames( 1, 1f );
        Assert.Equal( 59f / 60f, Get<VihrBar>( ).GetComponent<Image>( ).fillAmount, 3 );
        Frames( 58, 1f );
        Assert.False( Get<Vihr>( ).button.interactable );
        Frames( 1, 1f );
        Assert.True( Get<Vihr>( ).button.interactable );
    }

    [Theory]
    [InlineData( "SwordCircle", 0, 0, 15f, -1 )]
    [InlineData( "SwordCircle", 1, 0, 30f, -1 )]
    [InlineData( "SwordCircle", 2, 0, 45f, -1 )]
    [InlineData( "SwordCircle", 3, 0, 60f, -1 )]
    [InlineData( "SwordCircle", 0, 1, 60f, -1 )]
    [InlineData( "CircleMagik", 0, 0, 15f, -1 )]
    [InlineData( "SawRotate", 0, 0, 6f, 1 )]
    public void RotationsTurnFurtherEachStep( string script, int level, int aaa, float degrees, int axis )
    {
        // Per frame: SwordCircle turns 15 degrees times (level + 1), or 60 with aaa at 1, and
        // CircleMagik 15, both about negative z; SawRotate turns 6 about positive z.
        EvoUltRange.EvoRange = level;
        RangeForMagic.aaa = aaa;
        Build( script );
        Transform turned = Find( script ).transform;
        for ( int step = 1; step <= 2; step++ )
        {
            Frames( 1 );
            Quaternion expected = Quaternion.AngleAxis( degrees * step, new Vector3( 0, 0, axis ) );
            // Two steps show that the turn accumulates; Angle uses the absolute dot, so q and -q
            // match.
            Assert.InRange( Quaternion.Angle( expected, turned.rotation ), 0f, 0.1f );
        }
    }

    [Fact]
    public void EnemyTouchesCostRangeEnergy( )
    {
        Build( "RangeForMagic", "UseRangeForMagic" );
        Set( "UseRangeForMagic", "hit.currentVal", "50" );
        // An Enemy entry costs 15, taking 50 to 35; a Player entry costs nothing.
        Enter( "UseRangeForMagic", "Enemy" );
        Enter( "UseRangeForMagic", "Player" );
        Assert.Equal( 35f, Field<StatRange>( "UseRangeForMagic", "hit" ).CurentVal );
        Frames( 1 );
        Assert.False( Shown( "UseRangeForMagic", "RangeBg" ) );

        // With aaa at 0, Enemy entries stop costing energy.
        RangeForMagic.aaa = 0;
        Enter( "UseRangeForMagic", "Enemy" );
        Assert.Equal( 35f, Field<StatRange>( "UseRangeForMagic", "hit" ).CurentVal );
    }

    [Fact]
    public void RangeEnergyRefillsBelowZeroUntilPastAHundred( )
    {
        Build( "RangeForMagic", "UseRangeForMagic" );
        StatRange hit = Field<StatRange>( "UseRangeForMagic", "hit" );
        Set( "UseRangeForMagic", "hit.currentVal", "10" );
        // 10 - 15 = -5: the cost can go below zero, and a frame later RangeBg and SwordCircle
        // show.
        Enter( "UseRangeForMagic", "Enemy" );
        Assert.Equal( -5f, hit.CurentVal );
        Frames( 1 );
        Assert.True( Shown( "UseRangeForMagic", "RangeBg" ) && Shown( "UseRangeForMagic", "SwordCircle" ) );
        Enter( "UseRangeForMagic", "Enemy" );
        Assert.Equal( -10f, hit.CurentVal );
        Frames( 1 );
        // One frame refills 0.09, taking -10 to -9.91.
        Assert.Equal( -9.91f, hit.CurentVal, 3 );

        // 99.95 + 0.09 = 100.04 passes 100, which hides both objects, and the next frame leaves
        // 100.04, so refilling stops.
        Set( "UseRangeForMagic", "hit.currentVal", "99.95" );
        Frames( 1 );
        Assert.False( Shown( "UseRangeForMagic", "RangeBg" ) || Shown( "UseRangeForMagic", "SwordCircle" ) );
        Frames( 1 );
        Assert.Equal( 100.04f, hit.CurentVal, 3 );
    }

    [Fact]
    public void StagesSwitchTheAbilityUi( )
    {
        Build( "RangeForMagic", "ActiveFalseUlt" );
        // After Build both statics are 1, and of the four UIs only RangeUi shows.
        Assert.Equal( ( 1, 1 ), ( RangeForMagic.aaa, RangeForMagic.bbb ) );
        Assert.False( Shown( "ActiveFalseUlt", "DragonUi" ) || Shown( "ActiveFalseUlt", "ShieldUi" ) || Shown( "ActiveFalseUlt", "VihrUi" ) );
        Assert.True( Shown( "ActiveFalseUlt", "RangeUi" ) );
        // Each Go button shows its box; Dragon, Shield and Storm also show their UI and hide the
        // previous one. GoDragonActive zeroes both statics; GoBossActive shows every UI and
        // restores them to 1.
        Press( "ActiveFalseUlt", "GoRangeActive" );
        Assert.True( Shown( "ActiveFalseUlt", "BoxRange2" ) );
        Press( "ActiveFalseUlt", "GoDragonActive" );
        Assert.True( Shown( "ActiveFalseUlt", "DragonUi" ) && Shown( "ActiveFalseUlt", "BoxDragon" ) );
        Assert.False( Shown( "ActiveFalseUlt", "RangeUi" ) );
        Assert.Equal( ( 0, 0 ), ( RangeForMagic.aaa, RangeForMagic.bbb ) );
        Press( "ActiveFalseUlt", "GoShieldActive" );
        Assert.True( Shown( "ActiveFalseUlt", "ShieldUi" ) && Shown( "ActiveFalseUlt", "BoxShield" ) );
        Assert.False( Shown( "ActiveFalseUlt", "DragonUi" ) );
        Press( "ActiveFalseUlt", "GoStormActive" );
        Assert.True( Shown( "ActiveFalseUlt", "VihrUi" ) && Shown( "ActiveFalseUlt", "BoxStorm" ) );
        Assert.False( Shown( "ActiveFalseUlt", "ShieldUi" ) );
        Press( "ActiveFalseUlt", "GoBossActive" );
        foreach ( string ui in new[] { "DragonUi", "ShieldUi", "VihrUi", "RangeUi", "BoxBoss" } )
        {
            Assert.True( Shown( "ActiveFalseUlt", ui ) );
        }
        Assert.Equal( ( 1, 1 ), ( RangeForMagic.aaa, RangeForMagic.bbb ) );

        // fincoll stays hidden while any of en1 to en6 remains, and shows two frames after the
        // last Destroy call.
        for ( int n = 1; n <= 6; n++ )
        {
            Frames( 1 );
            Assert.False( Shown( "ActiveFalseUlt", "fincoll" ) );
            Object.Destroy( Obj( "ActiveFalseUlt", "en" + n ) );
        }
        Frames( 2 );
        Assert.True( Shown( "ActiveFalseUlt", "fincoll" ) );
    }

    [Fact]
    public void HealthIsClampedAndShownOnItsBar( )
    {
        // No Build here: Fill prepares the new Stat, and Set writes its fields as text.
        Stat health = new Stat( );
        Serializer.Fill( health );
        Serializer.Set( health, "maxVal", "80" );
        Serializer.Set( health, "currentVal", "100" );
        health.Initialize( );
        Image bar = Named( "content" ).GetComponent<Image>( );
        // Initialize clamps currentVal 100 to maxVal 80, giving a full bar; 20 / 80 gives 0.25,
        // and -5 clamps to 0.
        Assert.Equal( 80f, health.CurrentVal );
        Assert.Equal( 1f, bar.fillAmount );
        health.CurrentVal = 20;
        Assert.Equal( 0.25f, bar.fillAmount );
        health.CurrentVal = -5;
        Assert.Equal( 0f, health.CurrentVal );
    }
}
