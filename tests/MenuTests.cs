using Engine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void ContinueResumesTheSavedLevel( )
    {
        Build( "ActiveMimiGames", "GameManager" );
        Stage.Set( "ActiveMimiGames", "level", "forest" );
        Stage.Press( "ActiveMimiGames", "GoMini" );
        Build( "GameMenedjer" );
        Assert.Equal( "forest", SceneManager.GetActiveScene( ).name );

        Stage.Launch( typeof( Menu ).Assembly );
        Build( "Menu", "GameManager" );
        Assert.True( Stage.Get<Menu>( ).prodolgit.interactable );
        Stage.Press( "Menu", "Prodolgite" );
        Assert.Equal( "LOADING", SceneManager.GetActiveScene( ).name );
        Build( "GameMenedjer" );
        Assert.Equal( "forest", SceneManager.GetActiveScene( ).name );
    }
}
