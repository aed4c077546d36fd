/*
 * Runs a meter that switches on RangeBg and SwordCircle when enemy contacts drain it, then refills
 * it to switch them off, while RangeForMagic.aaa is 1. Awake initializes hit; OnTriggerEnter2D
 * subtracts from it, LateUpdate flips a at the thresholds, and Update refills while a is 1.
 */
using UnityEngine;

public class UseRangeForMagic : MonoBehaviour
{
    public GameObject RangeBg;
    public GameObject SwordCircle;
    private int a;

    [SerializeField]
    private StatRange hit;

    private void Awake()
    {
        hit.Initialize( );
    }

    // Start is called before the first frame update
    void Start( )
    {

    }

    // Update is called once per frame
    void Update( )
    {
        if ( a == 1 )
        {
            // The refill is per frame, not per second: passing from 0 to above 100 takes about
            // 1112 frames (100 / 0.09). This step does not check aaa.
            hit.CurentVal += 0.09f;
        }
    }
    private void LateUpdate( )
    {
        if ( RangeForMagic.aaa == 1 ) {
            // Strictly below 0 starts the active phase and strictly above 100 ends it, so the
            // value must cross each bound, not just reach it.
            if ( hit.CurentVal < 0f )
            {
                RangeBg.SetActive( true );
                SwordCircle.SetActive( true );
                a = 1;
            }

            if ( hit.CurentVal > 100f )
            {
                RangeBg.SetActive( false );
                SwordCircle.SetActive( false );
                a = 0;
            }
        }
    }
    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( RangeForMagic.aaa == 1 )
        {
            if ( other.gameObject.tag == "Enemy" )
            {
                // Contacts cost 15 while the circle is off and only 5 while it is on.
                if ( a == 0 )
                {
                    hit.CurentVal -= 15f;
                }
                else
                {
                    hit.CurentVal -= 5f;
                }
            }
        }
    }
}
