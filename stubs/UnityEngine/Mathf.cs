// Stand-in for Unity's UnityEngine.Mathf: the float helpers the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp( float value, float min, float max )
        {
            return Math.Min( Math.Max( value, min ), max );
        }

        /// <summary>
        /// Goes from 0 up to length and back down as t grows.
        /// </summary>
        public static float PingPong( float t, float length )
        {
            float cycle = length * 2f;
            float r = t - MathF.Floor( t / cycle ) * cycle;
            return length - Math.Abs( r - length );
        }
    }
}
