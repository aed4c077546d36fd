/*
 * Each time a Sillent-tagged collider enters, spawns PanelSillentKill at this object's position
 * and removes it after two seconds.
 */
using UnityEngine;

public class SwordSillentKIll : MonoBehaviour
{
    public GameObject PanelSillentKill;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Sillent") )
        {
            GameObject sillenttxt = Instantiate( PanelSillentKill, gameObject.transform.position, Quaternion.identity );
            Destroy( sillenttxt, 2f );
        }
    }
}
