/*
 * Tests the five upgrade scripts: buying levels one to three with exact coin amounts, refusing a
 * purchase when coins fall short, enabling only the next level's button, and loading saved levels
 * at startup. Each test builds the scripts under test, drives them by pressing named buttons,
 * setting static level fields or seeding PlayerPrefs, and then checks coins, static levels, saved
 * keys, spawned objects and button states.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Engine.Stage;

public class UpgradeTests : SceneTest
{
    [Theory]
    [InlineData( "EvoUltHP", "EvoHp", "UltsHP", 100, 150, 200 )]
    [InlineData( "EvoUltDragon", "EvoDragon", "UltsDragon", 150, 250, 350 )]
    [InlineData( "EvoUltRange", "EvoRange", "UltsRange", 150, 250, 350 )]
    [InlineData( "EvoUltShield", "EvoShield", "UltsShield", 150, 250, 350 )]
    [InlineData( "EvoUltStorm", "EvoStorm", "UltsStorm", 150, 250, 350 )]
    public void UpgradeLevelsAreBoughtAndSaved( string script, string level, string key, int price1, int price2, int price3 )
    {
        Build( script, "GameManager" );
        int[] prices = { price1, price2, price3 };
        for ( int n = 1; n <= 3; n++ )
        {
            // Coins are set to exactly the level's price, so the later check for 0 shows the full
            // price was taken; for HP, level 2 costs 150.
            Coins = prices[n - 1];
            // Every script is pressed through the same "EvoHpLvl" button names, so one name
            // pattern serves all five rows.
            Press( script, "EvoHpLvl" + n );
            Assert.Equal( 0, Coins );
            Assert.Equal( n, Static( script, level ) );
            Assert.Equal( n, PlayerPrefs.GetInt( key ) );
            Assert.NotNull( Named( "EvoPref(Clone)" ) );
            // The spawned clone must still exist right after purchase and be gone after 101
            // frames.
            Frames( 101 );
            Assert.Null( Named( "EvoPref(Clone)" ) );
        }
        Assert.False( Shown( script, "tpNoMoney" ) );

        // Level 2 differs from the 3 just bought, so after relaunching and rebuilding, reading 2
        // shows the level came from the saved key.
        PlayerPrefs.SetInt( key, 2 );
        Launch( typeof( Menu ).Assembly );
        Build( script );
        Assert.Equal( 2, Static( script, level ) );
    }

    [Fact]
    public void UpgradeShortOfCoinsTakesNothing( )
    {
        Build( "EvoUltHP", "GameManager" );
        // 149 is one coin below the 150 that HP level 2 costs.
        Coins = 149;
        Press( "EvoUltHP", "EvoHpLvl2" );
        Assert.True( Shown( "EvoUltHP", "tpNoMoney" ) );
        Assert.Equal( 149, Coins );
        Assert.Equal( 0, EvoUltHP.EvoHp );
        Assert.False( PlayerPrefs.HasKey( "UltsHP" ) );
        Assert.Equal( new[] { false, true, false }, Buttons( "EvoUltHP" ) );
        Press( "EvoUltHP", "CloseNoMoney" );
        Assert.False( Shown( "EvoUltHP", "tpNoMoney" ) );
    }

    [Theory]
    [InlineData( "InterectbleEvo", "EvoUltHP", "EvoHp" )]
    [InlineData( "InteractbleDragon", "EvoUltDragon", "EvoDragon" )]
    [InlineData( "InterectblRange", "EvoUltRange", "EvoRange" )]
    [InlineData( "InterectblShield", "EvoUltShield", "EvoShield" )]
    [InlineData( "InteretcblStorm", "EvoUltStorm", "EvoStorm" )]
    public void OnlyTheNextLevelCanBeBought( string script, string upgrade, string level )
    {
        Build( script );
        Assert.Equal( new[] { true, false, false }, Buttons( script ) );
        SetStatic( upgrade, level, 1 );
        // One frame passes so the script can react to the new level before the buttons are read.
        Frames( 1 );
        Assert.Equal( new[] { false, true, false }, Buttons( script ) );
        SetStatic( upgrade, level, 2 );
        Frames( 1 );
        Assert.Equal( new[] { false, false, true }, Buttons( script ) );
        SetStatic( upgrade, level, 3 );
        Frames( 1 );
        Assert.Equal( new[] { false, false, false }, Buttons( script ) );
    }

    [Fact]
    public void SavedLevelsAreLoadedAtAwake( )
    {
        string[] keys = { "UltsHP", "UltsDragon", "UltsRange", "UltsShield", "UltsStorm" };
        for ( int i = 0; i < keys.Length; i++ )
        {
            // i % 3 + 1 yields 1, 2, 3, 1, 2 across the five keys, matching the expected array
            // below.
            PlayerPrefs.SetInt( keys[i], i % 3 + 1 );
        }
        Build( "AwakeGoUlts" );
        Assert.Equal( new[] { 1, 2, 3, 1, 2 }, new[] { EvoUltHP.EvoHp, EvoUltDragon.EvoDragon, EvoUltRange.EvoRange, EvoUltShield.EvoShield, EvoUltStorm.EvoStorm } );
    }

    /// <summary>
    /// Reads the interactable flags of buttonEvoLevel1 to 3, so index n - 1 holds level n's button.
    /// </summary>
    static bool[] Buttons( string script )
    {
        return new[] { 1, 2, 3 }.Select( n => Field<Button>( script, "buttonEvoLevel" + n ).interactable ).ToArray( );
    }
}
