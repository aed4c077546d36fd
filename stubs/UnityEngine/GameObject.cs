// Stand-in for Unity's UnityEngine.GameObject: a named, tagged object in the scene holding components.
using System;
using System.Collections.Generic;
using Engine;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>( );

        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        public GameObject( string name )
        {
            this.name = name;
            transform = AddComponent<Transform>( );
            Stage.objects.Add( this );
        }

        /// <summary>
        /// Only stores the flag; unlike Unity, no OnEnable or OnDisable messages reach scripts.
        /// </summary>
        public void SetActive( bool value )
        {
            activeSelf = value;
        }

        public bool CompareTag( string tag )
        {
            return this.tag == tag;
        }

        public T GetComponent<T>( )
        {
            foreach ( Component c in components )
            {
                if ( c is T found && !c.destroyed )
                {
                    return found;
                }
            }
            return default;
        }

        public T AddComponent<T>( ) where T : Component
        {
            return (T)AddComponent( typeof( T ) );
        }

        public Component AddComponent( Type type )
        {
            Component c = (Component)Activator.CreateInstance( type );
            c.gameObject = this;
            c.name = name;
            components.Add( c );
            return c;
        }

        /// <summary>
        /// A copy stands in the scene, so it is shown even where its original is a hidden placeholder.
        /// </summary>
        internal GameObject Copy( )
        {
            GameObject copy = new GameObject( name + "(Clone)" ) { tag = tag };
            // Unlike Unity's Instantiate, child objects are not copied, only this object's
            // components other than its Transform.
            foreach ( Component c in components )
            {
                if ( c is Transform )
                {
                    continue;
                }
                Component clone = c.Clone( );
                clone.gameObject = copy;
                copy.components.Add( clone );
            }
            Stage.Wake( copy );
            return copy;
        }
    }
}
