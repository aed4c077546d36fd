// Stand-in for Unity's UnityEngine.Object: the base of every scene object and component.
// As in Unity, a destroyed object compares equal to null.
using Engine;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal bool destroyed;

        /// <summary>
        /// Takes effect once t seconds of frames have passed; t = 0 at the end of the current frame.
        /// </summary>
        public static void Destroy( Object obj, float t = 0f )
        {
            if ( obj != null )
            {
                Stage.Schedule( obj, t );
            }
        }

        /// <summary>
        /// Copies a GameObject with its components to the given position and rotation.
        /// </summary>
        public static T Instantiate<T>( T original, Vector3 position, Quaternion rotation ) where T : Object
        {
            GameObject copy = ( (GameObject)(Object)original ).Copy( );
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)(Object)copy;
        }

        public static bool operator ==( Object a, Object b )
        {
            bool aNull = ReferenceEquals( a, null ) || a.destroyed;
            bool bNull = ReferenceEquals( b, null ) || b.destroyed;
            if ( aNull || bNull )
            {
                return aNull && bNull;
            }
            return ReferenceEquals( a, b );
        }

        public static bool operator !=( Object a, Object b )
        {
            return !( a == b );
        }

        public static implicit operator bool( Object obj )
        {
            return obj != null;
        }

        public override bool Equals( object other )
        {
            return other is Object o ? this == o : other == null && this == null;
        }

        public override int GetHashCode( )
        {
            return base.GetHashCode( );
        }

        public override string ToString( )
        {
            return name;
        }
    }
}
