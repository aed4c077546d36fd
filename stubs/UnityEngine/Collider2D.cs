// Stand-in for Unity's UnityEngine.Collider2D: a 2D collider, which the stage uses to send trigger messages.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}
