/*
 * Destroys the referenced obj1, obj2 and obj3 when a collider tagged "Knife" enters this trigger.
 */
using UnityEngine;

public class PADENIE : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Knife"))
        {
            Destroy(obj1);
            Destroy(obj2);
            Destroy(obj3);
        }
    }
}
