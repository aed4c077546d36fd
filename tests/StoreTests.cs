/*
 * Checks paid abilities through PurchaseManager. Buttons and ult UI start as unowned, a purchase
 * goes through only after AppStore.AnswerPaid, and a successful purchase shows the ability's UI
 * and flips the menu buttons. The fire ability is switched on by a PlayerPrefs key instead.
 */
using Stores;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Engine.Stage;

public class StoreTests : SceneTest
{
    /// <summary>
    /// These are ability ids in the same order as the numbered buttons: abilities[0] goes with
    /// button1 and buttonevo1.
    /// </summary>
    static readonly string[] abilities = { "hp", "dragon_friend", "immortal_shield", "white_storm", "range" };

    [Fact]
    public void PaidAbilitiesStartUnowned( )
    {
        Build( "PurchaseManager", "ButtonMenuUlts", "ultsGames" );
        Frames( 1 );
        // Until something is bought, the plain buttons are interactable, the evo buttons are not,
        // and every ult UI element is hidden.
        for ( int n = 1; n <= 5; n++ )
        {
            Assert.False( PurchaseManager.CheckBuyState( abilities[n - 1] ) );
            Assert.True( Field<Button>( "ButtonMenuUlts", "button" + n ).interactable );
            Assert.False( Field<Button>( "ButtonMenuUlts", "buttonevo" + n ).interactable );
        }
        foreach ( string ui in new[] { "HPUlts", "Dragon", "Shield", "Storm", "Fire", "Range", "rangeBg", "SwordCircle" } )
        {
            Assert.False( Shown( "ultsGames", ui ) );
        }

        // FireMagicActive needs no purchase. It saves FireMagic = 1, and Fire shows after one
        // frame.
        Press( "ultsGames", "FireMagicActive" );
        Assert.Equal( 1, PlayerPrefs.GetInt( "FireMagic" ) );
        Frames( 1 );
        Assert.True( Shown( "ultsGames", "Fire" ) );
    }

    [Fact]
    public void StoreIsDownUntilInitialized( )
    {
        // CheckBuyState is false before any store is built, and ButtonMenuUlts still enables
        // button1 without a PurchaseManager.
        Assert.False( PurchaseManager.CheckBuyState( "hp" ) );
        Build( "ButtonMenuUlts" );
        Frames( 1 );
        Assert.True( Field<Button>( "ButtonMenuUlts", "button1" ).interactable );
    }

    [Theory]
    [InlineData( false )]
    [InlineData( true )]
    public void BuyingAnAbilityNeedsThePaidStore( bool paid )
    {
        Build( "PurchaseManager", "ButtonMenuUlts", "ultsGames" );
        Frames( 1 );
        if ( paid )
        {
            AppStore.AnswerPaid( );
        }
        // Only in the paid case do hp and range become owned and shown. Range stays shown after a
        // frame, button1 turns off and buttonevo1 on, and Dragon stays hidden because it was never
        // bought.
        Press( "PurchaseManager", "BuyNonConsumable", "hp" );
        Assert.Equal( paid, Shown( "ultsGames", "HPUlts" ) );
        Assert.Equal( paid, PurchaseManager.CheckBuyState( "hp" ) );
        Press( "PurchaseManager", "BuyNonConsumable", "range" );
        Assert.Equal( paid, Shown( "ultsGames", "Range" ) );
        Frames( 1 );
        Assert.Equal( paid, Shown( "ultsGames", "Range" ) );
        Assert.Equal( !paid, Field<Button>( "ButtonMenuUlts", "button1" ).interactable );
        Assert.Equal( paid, Field<Button>( "ButtonMenuUlts", "buttonevo1" ).interactable );
        Assert.False( Shown( "ultsGames", "Dragon" ) );
    }
}
