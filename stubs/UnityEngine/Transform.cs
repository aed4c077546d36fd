// Stand-in for Unity's UnityEngine.Transform: position, rotation and parent of a GameObject.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent { get; set; }
    }
}
