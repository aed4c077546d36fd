// Stand-in for Unity's UnityEngine.Vector2: a 2D vector with real interpolation.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2( float x, float y )
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// t is clamped to 0..1.
        /// </summary>
        public static Vector2 Lerp( Vector2 a, Vector2 b, float t )
        {
            t = Mathf.Clamp( t, 0f, 1f );
            return new Vector2( a.x + ( b.x - a.x ) * t, a.y + ( b.y - a.y ) * t );
        }
    }
}
