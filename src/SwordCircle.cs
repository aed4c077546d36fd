/*
 * Spins this object about -Z at a rate set once from the EvoUltRange.EvoRange level, using the
 * same triple-rotation step as CircleMagik.
 */
using UnityEngine;

public class SwordCircle : MonoBehaviour
{
    
    private Quaternion originRotation;
    private float angle;
    int speed;
    int a;

    private void Awake()
    {
        // Read in Awake and used only in Start, so level changes after this object starts leave
        // its speed unchanged.
        a = EvoUltRange.EvoRange;
    }
    void Start( )
    {
        // Levels 0 to 3 map to 5, 10, 15 and 20; any other level leaves speed at 0 unless the aaa
        // check below applies.
        if( a == 0 )
        {
            speed = 5;
        }
        if ( a == 1 )
        {
            speed = 10;
        }
        if ( a == 2 )
        {
            speed = 15;
        }
        if ( a == 3 )
        {
            speed = 20;
        }
        // RangeForMagic.aaa == 1 overrides the level with the top speed 20.
        if ( RangeForMagic.aaa == 1 )
        {
            speed = 20;
        }
        originRotation = transform.rotation;
    }


    void FixedUpdate( )
    {
        angle += 1f;

        // Net turn is 3 × speed degrees per physics step, e.g. 30 degrees for level 1.
        Quaternion q = Quaternion.AngleAxis( angle * speed, new Vector3( 0, 0, -1 ) );
        transform.rotation = originRotation * q * q;
        transform.rotation *= q;
    }
}
