/*
 * Each frame moves a speed fraction of the remaining gap toward player, so 0.1 closes a tenth per
 * frame.
 */
using UnityEngine;

public class RuningObject : MonoBehaviour
{
    public Transform player;
    public float speed;
    void Update( )
    {
        transform.position = Vector2.Lerp( transform.position, player.transform.position, speed );
    }
}
