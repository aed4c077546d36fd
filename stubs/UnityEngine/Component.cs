// Stand-in for Unity's UnityEngine.Component: a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>( )
        {
            return gameObject.GetComponent<T>( );
        }

        public bool CompareTag( string tag )
        {
            return gameObject.CompareTag( tag );
        }

        /// <summary>
        /// Not in Unity's Component: a shallow member copy, marked not destroyed.
        /// </summary>
        internal Component Clone( )
        {
            Component clone = (Component)MemberwiseClone( );
            clone.destroyed = false;
            return clone;
        }
    }
}
