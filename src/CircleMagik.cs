/*
 * Spins this object about the -Z axis from its starting rotation, advancing once per physics step.
 */
using UnityEngine;

public class CircleMagik : MonoBehaviour
{
    private Quaternion originRotation;
    private float angle;
    // Start is called before the first frame update
    void Start( )
    {
        originRotation = transform.rotation;
    }

    void FixedUpdate( )
    {
        angle += 1f;

        // q is applied three times (q * q, then *= q), so the net turn is 15 degrees per unit of
        // angle: after 4 steps the object sits 60 degrees from originRotation.
        Quaternion q = Quaternion.AngleAxis( angle * 5, new Vector3( 0, 0, -1 ) );
        transform.rotation = originRotation * q * q;
        transform.rotation *= q;
    }
}
