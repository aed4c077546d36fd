// Stand-in for Unity's UnityEngine.Physics2D: keeps and prints the ignored collider and layer pairs; no physics runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> colliders = new HashSet<(Collider2D, Collider2D)>( );
        internal static readonly HashSet<(int, int)> layers = new HashSet<(int, int)>( );

        public static void IgnoreCollision( Collider2D collider1, Collider2D collider2, bool ignore = true )
        {
            Keep( colliders, ( collider1, collider2 ), ( collider2, collider1 ), ignore );
            Console.WriteLine( ( ignore ? "ignored" : "restored" ) + " collision between " + Name( collider1 ) + " and " + Name( collider2 ) );
        }

        public static bool GetIgnoreCollision( Collider2D collider1, Collider2D collider2 )
        {
            return colliders.Contains( ( collider1, collider2 ) );
        }

        /// <summary>
        /// Any int is kept as a layer here; Unity accepts only layers 0 to 31.
        /// </summary>
        public static void IgnoreLayerCollision( int layer1, int layer2, bool ignore = true )
        {
            Keep( layers, ( layer1, layer2 ), ( layer2, layer1 ), ignore );
            Console.WriteLine( ( ignore ? "ignored" : "restored" ) + " collision between layers " + layer1 + " and " + layer2 );
        }

        public static bool GetIgnoreLayerCollision( int layer1, int layer2 )
        {
            return layers.Contains( ( layer1, layer2 ) );
        }

        static string Name( Collider2D collider )
        {
            return collider == null ? "nothing" : collider.name;
        }

        static void Keep<T>( HashSet<T> pairs, T pair, T reversed, bool ignore )
        {
            if ( ignore )
            {
                pairs.Add( pair );
                pairs.Add( reversed );
            }
            else
            {
                pairs.Remove( pair );
                pairs.Remove( reversed );
            }
        }
    }
}
