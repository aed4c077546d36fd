// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of the game's scripts; the stage sends them their messages.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }
}
