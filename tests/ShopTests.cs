/*
 * Checks the mini-game shop. A purchase spends coins, saves "MiniGames" plus the number, swaps the
 * lock UI and spawns a purchase effect. Chained mini games can be bought only when the static
 * miniChan.b is one below their number. GoMini stores the chosen level in GameMenedjer.levelName
 * and loads LOADING. Chain progress is saved under "LevelChan", and a relaunch with saved keys
 * restores it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Engine.Stage;

public class ShopTests : SceneTest
{
    [Fact]
    public void FirstMiniGameIsBoughtAndStarted( )
    {
        Build( "ActiveMimiGames", "GameManager" );
        // The first mini game starts locked: Zamok and ActiveNoBye are shown.
        Assert.True( Shown( "ActiveMimiGames", "Zamok" ) && Shown( "ActiveMimiGames", "ActiveNoBye" ) );
        Coins = 100;
        // Exactly 100 coins pay for it and leave 0. The effect clone spawns at once and is gone
        // after 60 frames.
        Press( "ActiveMimiGames", "Pokupka1" );
        Assert.Equal( 0, Coins );
        Assert.Equal( 1, PlayerPrefs.GetInt( "MiniGames1" ) );
        Assert.True( Shown( "ActiveMimiGames", "ActiveAfter" ) );
        Assert.False( Shown( "ActiveMimiGames", "Zamok" ) || Shown( "ActiveMimiGames", "ActiveNoBye" ) );
        Assert.True( Field<AudioSource>( "ActiveMimiGames", "pokupka" ).isPlaying );
        Assert.NotNull( Named( "PolupkaPref(Clone)" ) );
        Frames( 60 );
        Assert.Null( Named( "PolupkaPref(Clone)" ) );

        // With 0 coins a second purchase shows tpNoMoney and spends nothing.
        Press( "ActiveMimiGames", "Pokupka1" );
        Assert.True( Shown( "ActiveMimiGames", "tpNoMoney" ) );
        Assert.Equal( 0, Coins );
        Press( "ActiveMimiGames", "CloseNoMoney" );
        Assert.False( Shown( "ActiveMimiGames", "tpNoMoney" ) );

        // PlayerPrefs survive the relaunch, so the bought game still shows ActiveAfter. GoMini
        // also restores timeScale from 0 to 1.
        Launch( typeof( Menu ).Assembly );
        Build( "ActiveMimiGames" );
        Assert.True( Shown( "ActiveMimiGames", "ActiveAfter" ) );
        Set( "ActiveMimiGames", "level", "cave" );
        Time.timeScale = 0f;
        Press( "ActiveMimiGames", "GoMini" );
        Assert.Equal( "cave", GameMenedjer.levelName );
        Assert.Equal( "LOADING", SceneManager.GetActiveScene( ).name );
        Assert.Equal( 1f, Time.timeScale );
    }

    [Theory]
    [InlineData( 2, 200 )]
    [InlineData( 3, 300 )]
    [InlineData( 4, 400 )]
    [InlineData( 5, 600 )]
    [InlineData( 6, 900 )]
    public void ChainedMiniGameIsBoughtAtItsStep( int n, int price )
    {
        string mini = "Mini" + n;
        Build( mini, "GameManager" );
        // At two below n, for example b = 2 for Mini4, the game shows locked without ActiveNoBye.
        // At n - 1 it can be bought at its price: 200, 300, 400, 600 or 900.
        miniChan.b = n - 2;
        Frames( 1 );
        Assert.True( Shown( mini, "Zamok" ) );
        Assert.False( Shown( mini, "ActiveNoBye" ) );

        miniChan.b = n - 1;
        Coins = price;
        Press( mini, "Pokupka" + n );
        Assert.Equal( 0, Coins );
        Assert.Equal( 1, PlayerPrefs.GetInt( "MiniGames" + n ) );
        Assert.True( Shown( mini, "ActiveAfter" ) );
        Assert.False( Shown( mini, "Zamok" ) );
        Assert.NotNull( Named( "PolupkaPref(Clone)" ) );

        Set( mini, "level", "sea" );
        Press( mini, "GoMini" );
        Assert.Equal( "sea", GameMenedjer.levelName );
        Assert.Equal( "LOADING", SceneManager.GetActiveScene( ).name );
    }

    [Fact]
    public void MiniShopRefusesTheWrongStepAndShortCoins( )
    {
        Build( "Mini3", "GameManager" );
        Coins = 1000;
        // b = 3 is past Mini3's step, so the purchase shows GoPrevMini and keeps all 1000 coins.
        miniChan.b = 3;
        Press( "Mini3", "Pokupka3" );
        Assert.True( Shown( "Mini3", "GoPrevMini" ) );
        Assert.False( Shown( "Mini3", "tpNoMoney" ) );
        Assert.Equal( 1000, Coins );
        Press( "Mini3", "CloseGoPrevMini" );
        Assert.False( Shown( "Mini3", "GoPrevMini" ) );

        miniChan.b = 2;
        // At the right step, 299 is one coin short of 300. The purchase shows tpNoMoney, keeps the
        // coins and saves no key.
        Coins = 299;
        Press( "Mini3", "Pokupka3" );
        Assert.True( Shown( "Mini3", "tpNoMoney" ) );
        Assert.False( Shown( "Mini3", "GoPrevMini" ) );
        Assert.Equal( 299, Coins );
        Assert.False( PlayerPrefs.HasKey( "MiniGames3" ) );
    }

    [Fact]
    public void LastMiniGameShowsUnlockedAtTheEndOfTheChain( )
    {
        Build( "Mini6" );
        // With b at 6, Mini6 shows unlocked after one frame without any purchase.
        miniChan.b = 6;
        Frames( 1 );
        Assert.True( Shown( "Mini6", "ActiveAfter" ) );
        Assert.False( Shown( "Mini6", "Zamok" ) || Shown( "Mini6", "ActiveNoBye" ) );
    }

    [Fact]
    public void ChainProgressIsSavedAndLoaded( )
    {
        Build( "miniChan", "MoreMini" );
        // ActiveMini2 sets b to 1. Each following step sets and saves i + 2, so ActiveMini3 gives
        // 2 and ActiveMiniFinal gives 6.
        Press( "miniChan", "ActiveMini2" );
        Assert.Equal( 1, miniChan.b );
        string[] steps = { "ActiveMini3", "ActiveMini4", "ActiveMini5", "ActiveMini6", "ActiveMiniFinal" };
        for ( int i = 0; i < steps.Length; i++ )
        {
            Press( "miniChan", steps[i] );
            Assert.Equal( i + 2, miniChan.b );
            Assert.Equal( i + 2, PlayerPrefs.GetInt( "LevelChan" ) );
        }
        Press( "MoreMini", "ChangeX1" );
        Assert.Equal( 1, PlayerPrefs.GetInt( "X1" ) );
        // After ChangeX1 saves X1 = 1, pressing ActiveMini2 leaves b at 6.
        Press( "miniChan", "ActiveMini2" );
        Assert.Equal( 6, miniChan.b );

        // With every "MiniGames" key and "MotivMini" set, a relaunch plus AwakeMini restores b to
        // 6 and sets each shop's static a to 1.
        for ( int n = 1; n <= 6; n++ )
        {
            PlayerPrefs.SetInt( "MiniGames" + n, 1 );
        }
        PlayerPrefs.SetInt( "MotivMini", 1 );
        Launch( typeof( Menu ).Assembly );
        Build( "AwakeMini", "miniChan" );
        Assert.Equal( 6, miniChan.b );
        Assert.Equal( new[] { 1, 1, 1, 1, 1, 1, 1 }, new[] { ActiveMimiGames.a, Mini2.a, Mini3.a, Mini4.a, Mini5.a, Mini6.a, NewClikc.a } );
    }

    [Fact]
    public void MotivationPopupShowsOnceOnTheNextFrame( )
    {
        Build( "NewClikc" );
        // GoMini does not show the popup in the same call. It appears on the next frame and saves
        // "MotivMini" = 1, and after closing, a second GoMini no longer shows it.
        Press( "NewClikc", "GoMini" );
        Assert.False( Shown( "NewClikc", "MotivationMini" ) );
        Frames( 1 );
        Assert.True( Shown( "NewClikc", "MotivationMini" ) );
        Assert.Equal( 1, PlayerPrefs.GetInt( "MotivMini" ) );
        Press( "NewClikc", "CLoseMotivMini" );
        Assert.False( Shown( "NewClikc", "MotivationMini" ) );
        Press( "NewClikc", "GoMini" );
        Frames( 1 );
        Assert.False( Shown( "NewClikc", "MotivationMini" ) );
    }
}
