/*
 * Counts ArmorTrigger contacts in a and destroys pairs of edge objects at set counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class hardenemy : MonoBehaviour {
    [SerializeField] private int a;
    public GameObject edg1;
    public GameObject edg2;
    public GameObject edg3;
    public GameObject edg4;
    public GameObject edg5;
    public GameObject edg6;
    public GameObject edg7;
    public GameObject edg8;

    void Start () {
        // Resets the counter, so a value set in the Inspector does not carry into play.
        a = 0;
	}
	
	/// <summary>
	/// Equality checks fire every frame while a holds a threshold. For example, the tenth contact
	/// makes a equal 10, and the next Update destroys edg1 and edg2.
	/// </summary>
	void Update () {
        if (a == 10)
        {
            Destroy(edg1);
            Destroy(edg2);
        }
        if (a == 30)
        {
            Destroy(edg3);
            Destroy(edg4);
        }
        if (a == 50)
        {
            Destroy(edg5);
            Destroy(edg6);
        }
        if (a == 75)
        {
            Destroy(edg7);
            Destroy(edg8);
        }
    }
    /// <summary>
    /// Each ArmorTrigger entry raises the count by exactly one.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("ArmorTrigger"))
        {
            a++;
        }
    }
}
