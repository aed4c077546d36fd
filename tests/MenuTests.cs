/*
 * Checks menu behaviour: resuming a saved level, scene navigation by build index or name, panel
 * open and close buttons, quit and link output, volume sliders and ad output. Resuming has two
 * parts. ActiveMimiGames records a level name that building GameMenedjer loads, and after a
 * relaunch the Menu's continue button leads through LOADING back to that level.
 */
using Engine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Engine.Stage;

public class MenuTests : SceneTest
{
    [Fact]
    public void ContinueResumesTheSavedLevel( )
    {
        Build( "ActiveMimiGames", "GameManager" );
        Set( "ActiveMimiGames", "level", "forest" );
        Press( "ActiveMimiGames", "GoMini" );
        Build( "GameMenedjer" );
        Assert.Equal( "forest", SceneManager.GetActiveScene( ).name );

        // This relaunch does not clear PlayerPrefs, so the saved level must survive it and enable
        // the continue button.
        Launch( typeof( Menu ).Assembly );
        Build( "Menu", "GameManager" );
        Assert.True( Get<Menu>( ).prodolgit.interactable );
        Press( "Menu", "Prodolgite" );
        Assert.Equal( "LOADING", SceneManager.GetActiveScene( ).name );
        Build( "GameMenedjer" );
        Assert.Equal( "forest", SceneManager.GetActiveScene( ).name );
    }

    [Fact]
    public void ContinueIsDisabledWithNoSavedLevel( )
    {
        Build( "Menu" );
        Assert.False( Get<Menu>( ).prodolgit.interactable );
        // With nothing saved, the continue button is not interactable and GameMenedjer.levelName
        // stays null.
        Assert.Null( GameMenedjer.levelName );
    }

    [Theory]
    [InlineData( "StartGame", "4" )]
    [InlineData( "Level2", "4" )]
    [InlineData( "LoadTren", "3" )]
    [InlineData( "NextLevel", "2" )]
    [InlineData( "MainMenu1", "0" )]
    [InlineData( "Go", "0" )]
    [InlineData( "ExitMiniGames", "menu" )]
    public void NavigationLoadsItsScene( string button, string scene )
    {
        Build( "Menu" );
        Press( "Menu", button );
        Scene loaded = SceneManager.GetActiveScene( );
        // Scenes outside the build list have a negative buildIndex, so the comparison falls back
        // to the scene name; ExitMiniGames expects "menu".
        Assert.Equal( scene, loaded.buildIndex >= 0 ? loaded.buildIndex.ToString( ) : loaded.name );
    }

    [Theory]
    [InlineData( "Menu", "MainMenu", "MainMenuClose", "mainmenu" )]
    [InlineData( "Menu", "Settings", "SettingsClose", "settings" )]
    [InlineData( "Menu", "Exit", "ExitClose", "exit" )]
    [InlineData( "Menu", "Exit2", null, "exit2" )]
    [InlineData( "Menu", "Working", "WorkingClose", "working" )]
    [InlineData( "Menu", "MiniGames", "MiniGamesClose", "MiniGame" )]
    [InlineData( "Menu", "GameOn", "GameOnClose", "Game" )]
    [InlineData( "Menu", "NewGame", "NewGameClose", "panelTren" )]
    [InlineData( "InetBrif", "ShieldBriff", "ShieldBriffClose", "ShieldBriffpanel" )]
    [InlineData( "PanelEvo", "ActivePanelEvo", "CloseActivePanelEvo", "panelEvo" )]
    [InlineData( "UltPanel", "Ult1", "Ult1Close", "tpUlt1" )]
    [InlineData( "UltPanel", "Ult2", "Ult2Close", "tpUlt2" )]
    [InlineData( "UltPanel", "Ult3", "Ult3Close", "tpUlt3" )]
    [InlineData( "UltPanel", "Ult4", "Ult4Close", "tpUlt4" )]
    [InlineData( "UltPanel", "Ult5", "Ult5Close", "tpUlt5" )]
    [InlineData( "mapmenu", "MapPanGo", "MapPanClose", "panelMap" )]
    public void PanelsShowAndHide( string script, string open, string close, string panel )
    {
        // A null close value means the row has no close button, as for Exit2, and only the opening
        // is checked.
        Build( script );
        Do( script, open );
        Assert.True( Shown( script, panel ) );
        if ( close != null )
        {
            Do( script, close );
            Assert.False( Shown( script, panel ) );
        }
    }

    [Fact]
    public void SettingsToggles( )
    {
        Build( "Menu" );
        // A second press of the same button hides the settings panel again, so Settings toggles
        // rather than only opening.
        Press( "Menu", "Settings" );
        Press( "Menu", "Settings" );
        Assert.False( Shown( "Menu", "settings" ) );
    }

    [Theory]
    [InlineData( "Quit", "quit" )]
    [InlineData( "GooglePlay", "open https://play.google.com/" )]
    [InlineData( "Facebook", "open https://www.facebook.com/" )]
    [InlineData( "Instagramm", "open https://www.instagram.com/" )]
    [InlineData( "Youtube", "open https://www.youtube.com/" )]
    public void QuitAndLinks( string button, string asked )
    {
        Build( "Menu" );
        // Only the start of the printed output is compared: "quit" or "open" followed by the link.
        Assert.StartsWith( asked, Output( ( ) => Press( "Menu", button ) ) );
    }

    [Fact]
    public void SlidersSetTheVolumes( )
    {
        Build( "Menu" );
        // The slider value arrives as a string argument and must end up in Global's static music
        // and sound levels.
        Press( "Menu", "SetMusic", "0.5" );
        Press( "Menu", "SetSound", "0.25" );
        Assert.Equal( 0.5f, Global.musicLevel );
        Assert.Equal( 0.25f, Global.soundLevel );
    }

    [Fact]
    public void MenuAds( )
    {
        Build( "Menu" );
        string shown = Output( ( ) => Press( "Menu", "UnityADS" ) );
        // One press prints three lines in this order: the first log, the ad and the second log.
        Assert.Matches( "NoADS1\\s+Unity Ads: ad shown\\s+log: ADS2", shown );

        // Click prints nothing at once, and its interstitial appears during the next frame.
        Assert.Equal( "", Output( ( ) => Press( "Menu", "Click" ) ) );
        Assert.Contains( "interstitial", Output( ( ) => Frames( 1 ) ) );
    }
}
