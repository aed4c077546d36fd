/*
 * Destroys its own GameObject once its renderer is no longer seen by any camera.
 */
using UnityEngine;

public class NoCameraVis : MonoBehaviour
{
    void OnBecameInvisible()
    {
        Destroy(this.gameObject);
    }
}
