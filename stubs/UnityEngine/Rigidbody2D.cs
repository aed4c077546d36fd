// Stand-in for Unity's UnityEngine.Rigidbody2D: keeps what is set on it; no physics runs.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;
    }
}
