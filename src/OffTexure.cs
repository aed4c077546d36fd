/*
 * When an object tagged "Player" enters this trigger, hides obj1 and shows obj2; OnTexture does
 * the reverse.
 */
using UnityEngine;

public class OffTexure : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;



    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            obj1.SetActive(false);
            obj2.SetActive(true);

            
            
        }
    }
}
