// Stand-in for Unity's UnityEngine.Quaternion: a rotation with real quaternion math.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion( float x, float y, float z, float w )
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion( 0, 0, 0, 1 );

        /// <summary>
        /// A rotation of angle degrees about axis.
        /// </summary>
        public static Quaternion AngleAxis( float angle, Vector3 axis )
        {
            float length = MathF.Sqrt( axis.x * axis.x + axis.y * axis.y + axis.z * axis.z );
            float half = angle * MathF.PI / 360f;
            // A zero axis divides by zero and gives NaN components here; Unity returns identity.
            float s = MathF.Sin( half ) / length;
            return new Quaternion( axis.x * s, axis.y * s, axis.z * s, MathF.Cos( half ) );
        }

        /// <summary>
        /// The angle in degrees between two rotations.
        /// </summary>
        public static float Angle( Quaternion a, Quaternion b )
        {
            float dot = Math.Abs( a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w );
            // Unlike Unity, nearly equal rotations aren't snapped to 0 degrees.
            return MathF.Acos( Math.Min( dot, 1f ) ) * 2f * 180f / MathF.PI;
        }

        public static Quaternion operator *( Quaternion a, Quaternion b )
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z );
        }
    }
}
