/*
 * Checks that the GameManager's coin count starts from the saved "Score" preference and that the
 * ScoreCounter save button writes the current count back. It also checks that each coin pack
 * button changes the count and saves the new value under the same key.
 */
using UnityEngine;
using Xunit;
using static Engine.Stage;

public class CoinTests : SceneTest
{
    [Fact]
    public void CoinsAreLoadedAndSavedBack( )
    {
        PlayerPrefs.SetInt( "Score", 500 );
        Build( "GameManager", "ScoreCounter" );
        Assert.Equal( 500, Coins );
        Coins = 700;
        Press( "ScoreCounter", "gotomenusave" );
        Assert.Equal( 700, PlayerPrefs.GetInt( "Score" ) );
        Coins = 100;
        Press( "ScoreCounter", "gotomenusave" );
        Assert.Equal( 100, PlayerPrefs.GetInt( "Score" ) );

        // Adding TrainScore to the build makes the count start at 0, even though "Score" still
        // holds 100 from the save above.
        Build( "GameManager", "ScoreCounter", "TrainScore" );
        Assert.Equal( 0, Coins );
    }

    [Theory]
    [InlineData( "ButtonByu1000", 1010 )]
    [InlineData( "ButtonByu100", 110 )]
    [InlineData( "ButtonByu10", 410 )]
    [InlineData( "ButtonByu350", 360 )]
    [InlineData( "ButtonByu5000", 5010 )]
    [InlineData( "ButtonByu500", 510 )]
    [InlineData( "ButtonByu70", 710 )]
    [InlineData( "ButtonByuReset", 0 )]
    public void CoinPacksAddAndSave( string pack, int coins )
    {
        // Every row starts from 10 coins, and the expected total is given per pack. For example,
        // ButtonByu1000 ends at 1010, ButtonByuReset ends at 0, and the saved "Score" must match
        // the live count.
        PlayerPrefs.SetInt( "Score", 10 );
        Build( "GameManager", "money" );
        Coins = 10;
        Press( "money", pack );
        Assert.Equal( coins, Coins );
        Assert.Equal( coins, PlayerPrefs.GetInt( "Score" ) );
    }
}
