/*
 * Checks player movement: the joystick axes moving Contrrooll, the Ladder's Use button and trigger
 * exit switching the Player singleton's climbing state, and RuningObject moving toward its player
 * transform.
 */
using CnControls;
using UnityEngine;
using Xunit;
using static Engine.Stage;

public class PlayerTests : SceneTest
{
    [Fact]
    public void JoystickMovesTheObject( )
    {
        Build( "Contrrooll" );
        CnInputManager.SetAxis( "Horizontal", 1f );
        CnInputManager.SetAxis( "Vertical", -2f );
        // Two frames of 0.5 add up to one unit of time, so the position equals the axis values
        // times 1: (1, -2, 0).
        Frames( 2, 0.5f );
        Vector3 at = Get<Contrrooll>( ).transform.position;
        Assert.Equal( ( 1f, -2f, 0f ), ( at.x, at.y, at.z ) );
    }

    [Fact]
    public void LadderIsClimbedAndLeft( )
    {
        Build( "Ladder", "Player+Rigidbody2D+Animator+Collider2D" );
        Player player = Player.Instance;
        Collider2D platform = Field<Collider2D>( "Ladder", "platformCollider" );
        // The first Use puts the player on the ladder. It sets gravity to 0 and animator layer 2's
        // weight to 1, sets "reset", and makes the player's collider ignore the platform.
        Press( "Ladder", "Use" );
        Assert.True( player.OnLadder );
        Assert.Equal( ( 0f, 1f, 0f ), ( player.MyRigidbody.gravityScale, player.MyAnimator.GetLayerWeight( 2 ), player.MyAnimator.speed ) );
        Assert.True( player.MyAnimator.GetBool( "reset" ) );
        Assert.True( Physics2D.GetIgnoreCollision( player.GetComponent<Collider2D>( ), platform ) );

        // A second Use leaves the ladder, restores gravity to 1 and clears layer 2's weight, and
        // sets "land".
        Press( "Ladder", "Use" );
        Assert.False( player.OnLadder );
        Assert.Equal( ( 1f, 0f, 1f ), ( player.MyRigidbody.gravityScale, player.MyAnimator.GetLayerWeight( 2 ), player.MyAnimator.speed ) );
        Assert.True( player.MyAnimator.GetBool( "land" ) );

        Press( "Ladder", "Use" );
        // Only a Player exit takes the player off the ladder. It also restores gravity and
        // collision with the platform, while an Enemy exit changes nothing.
        Exit( "Ladder", "Enemy" );
        Assert.True( player.OnLadder );
        Exit( "Ladder", "Player" );
        Assert.False( player.OnLadder );
        Assert.Equal( 1f, player.MyRigidbody.gravityScale );
        Assert.False( Physics2D.GetIgnoreCollision( player.GetComponent<Collider2D>( ), platform ) );
    }

    [Fact]
    public void FollowerClosesInOnThePlayer( )
    {
        Build( "RuningObject" );
        Set( "RuningObject", "speed", "0.5" );
        Get<RuningObject>( ).player.position = new Vector3( 8f, -4f, 0f );
        Frames( 2 );
        Vector3 at = Get<RuningObject>( ).transform.position;
        // (6, -3) is what two steps closing half of the remaining gap from the origin give: (4,
        // -2), then (6, -3).
        Assert.Equal( ( 6f, -3f ), ( at.x, at.y ) );
    }
}
