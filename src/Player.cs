using UnityEngine;

/// <summary>
/// The scene's player; Ladder switches its climbing state.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player Instance;

    public bool OnLadder { get; set; }

    public Rigidbody2D MyRigidbody { get; private set; }

    public Animator MyAnimator { get; private set; }

    private void Awake()
    {
        Instance = this;
        MyRigidbody = GetComponent<Rigidbody2D>();
        MyAnimator = GetComponent<Animator>();
    }
}
