/*
 * Counts Sword-tagged hits starting from 1. At a multiple of 7 it shows warning. At a multiple of
 * 11 it hides warning and spawns circle as a child for d seconds, then waits out time before
 * restarting the count. Flags c and b block a repeat warning or spawn until that wait ends.
 */
using UnityEngine;

public class bossProtected : MonoBehaviour
{
    public GameObject circle;
    public Transform CirclePos;
     public GameObject warning;
    int b;
    public float time = 8;
    int c;
    public int d;
	int sword = 1;
    // Start is called before the first frame update
    void Start( )
    {
       
        // Overrides the inspector value, so every circle lasts 8 seconds.
        d = 8;
    }

    void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag( "Sword" ) )
        {
            sword += 1;
        }
    }

    void Update( )
    {
        // The sixth hit makes 7 and shows warning; it stays up through 8 to 10 because nothing
        // hides it until the tenth hit makes 11.
        if ( sword % 7 == 0 )
        {
            if ( c != 1 )
            {
                warning.SetActive( true );
            }
            
        }
        if ( sword % 11 == 0 )
        {
            if ( b != 1 )
            {
                warning.SetActive( false );
                GameObject newCircle = Instantiate( circle, CirclePos.transform.position, Quaternion.identity );
                newCircle.transform.parent = transform;
                Destroy( newCircle, d );
                c = 1;
                b = 1;
            }
            
        }

        // The countdown starts with the circle spawn; the first cycle uses the inspector value of
        // time, later ones 8 seconds.
        if ( c == 1 )
        {
            time -= Time.deltaTime;
        }

        // Resetting sword to 1 restarts the 6-hit/10-hit cycle; hits during the countdown only
        // raise sword, and c and b block the warning and spawn meanwhile.
        if ( time < 0 )
        {
            c = 0;
            b = 0;
            sword = 1;
            time = 8f;
        }
    }
}
