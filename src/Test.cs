/*
 * Counts Knife-tagged hits onto gat and, whenever gat reaches a multiple of 4, resets it to 1 and
 * spawns weapon at PosWeapon; from the default 1, the third hit triggers a spawn.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public GameObject weapon;
    public Transform PosWeapon;
    public int gat = 1;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if (other.CompareTag("Knife") )
        {
            gat++;
        }
    }
    void Update()
    {
        if(gat%4 == 0 )
        {
            gat = 1;
            Instantiate(weapon, PosWeapon.transform.position, Quaternion.identity );
        }
    }
}
