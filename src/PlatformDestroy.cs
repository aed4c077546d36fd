/*
 * On contact with the Player, removes this platform half a second later and plays BoomAnima at
 * posBoom for 2 seconds.
 */
using UnityEngine;

public class PlatformDestroy : MonoBehaviour
{
    public GameObject BoomAnima;
    public Transform posBoom;
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Destruction is delayed, so the object still exists on the next line. Each further
            // contact within 0.5 s spawns another effect.
            Destroy(this.gameObject, 0.5f);
            if (this.gameObject != null)
            {
                GameObject BoomPrefab = Instantiate(BoomAnima, posBoom.transform.position, Quaternion.identity);
                Destroy(BoomPrefab, 2f);
            }
        }
    }
}
