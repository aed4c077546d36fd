using UnityEngine;

public class PrefEnemy : MonoBehaviour
{
    public GameObject enemy1;
    public Transform pos1;
    public Transform pos2;
    [SerializeField]
    private int a;
    // Start is called before the first frame update
    void Start( )
    {
        a = 0;
    }

    // Update is called once per frame
    void Update( )
    {
        // Six ArmorTrigger hits spawn two enemies; a drops back to 2, so each later wave needs
        // four more hits.
        if ( a == 6 )
        {
            Instantiate( enemy1, pos1.transform.position, Quaternion.identity );
            Instantiate( enemy1, pos2.transform.position, Quaternion.identity );
            a = 2;
        } 
    }
    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag("ArmorTrigger") )
        {
            a++;
        } 
    }
}
