/*
 * Toggles the player between climbing and normal movement through the IUseable Use call, and
 * forces normal movement when the player leaves the trigger. Mounting sets gravity 0, animator
 * layer 2 weight 1 and animator speed 0, and stops the player colliding with platformCollider so
 * they can pass through it. Trigger exit restores gravity 1, weight 0, speed 1 and that collision.
 */
using UnityEngine;

public class Ladder : MonoBehaviour, IUseable
{
    [SerializeField]
    private Collider2D platformCollider;
    // Start is called before the first frame update
    void Start( )
    {

    }

    // Update is called once per frame
    void Update( )
    {

    }

    public void Use( )
    {
        if ( Player.Instance.OnLadder )
        {
            // Dismounting through Use restores movement but leaves platformCollider ignored until
            // the player exits the trigger.
            UseLadder( false, 1, 0, 1, "land" );
        }
        else
        {
            UseLadder( true, 0, 1, 0, "reset" );
            Physics2D.IgnoreCollision( Player.Instance.GetComponent<Collider2D>( ), platformCollider, true );
        }
    }

    private void UseLadder( bool onLadder, int gravity, int layerWeight, int animSpeed, string trigger )
    {
        Player.Instance.OnLadder = onLadder;
        Player.Instance.MyRigidbody.gravityScale = gravity;
        Player.Instance.MyAnimator.SetLayerWeight( 2, layerWeight );
        Player.Instance.MyAnimator.speed = animSpeed;
        Player.Instance.MyAnimator.SetTrigger( trigger );
    }

    private void OnTriggerExit2D( Collider2D other )
    {
        if ( other.tag == "Player" )
        {
            UseLadder( false, 1, 0, 1, "land" );
            Physics2D.IgnoreCollision( Player.Instance.GetComponent<Collider2D>( ), platformCollider, false );
        }
    }
}
