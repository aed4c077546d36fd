// The engine's part, in place of Unity's serializer: fills a script's serialized fields as a scene would,
// and sets one as the inspector would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace Engine
{
    public static class Serializer
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Gives every empty serialized field a value: strings "", [Serializable] classes an instance, and
        /// reference fields a hidden placeholder object named after the field, whose own fields are filled too.
        /// The scripts of one object share the placeholders of one name, as one scene object wired to both.
        /// </summary>
        public static void Fill( object target, Dictionary<string, GameObject> shared = null )
        {
            shared ??= new Dictionary<string, GameObject>( );
            foreach ( FieldInfo f in target.GetType( ).GetFields( Fields ) )
            {
                if ( !( f.IsPublic || f.IsDefined( typeof( SerializeField ) ) ) || f.IsInitOnly || f.GetValue( target ) != null )
                {
                    continue;
                }
                Type t = f.FieldType;
                if ( t == typeof( string ) )
                {
                    f.SetValue( target, "" );
                }
                else if ( t == typeof( GameObject ) )
                {
                    f.SetValue( target, Placeholder( f.Name, shared ) );
                }
                else if ( t == typeof( Transform ) )
                {
                    f.SetValue( target, Placeholder( f.Name, shared ).transform );
                }
                else if ( typeof( Component ).IsAssignableFrom( t ) )
                {
                    GameObject go = Placeholder( f.Name, shared );
                    Component c = go.components.Find( t.IsInstanceOfType );
                    if ( c == null )
                    {
                        c = go.AddComponent( t );
                        Fill( c );
                    }
                    f.SetValue( target, c );
                }
                else if ( t.IsClass && t.IsDefined( typeof( SerializableAttribute ), false ) )
                {
                    object o = Activator.CreateInstance( t );
                    Fill( o, shared );
                    f.SetValue( target, o );
                }
            }
        }

        /// <summary>
        /// Sets a field; a dotted path reaches a field of a field. "null" empties a reference.
        /// </summary>
        public static void Set( object target, string path, string value )
        {
            string[] names = path.Split( '.' );
            for ( int i = 0; i < names.Length - 1; i++ )
            {
                target = Field( target, names[i] ).GetValue( target );
            }
            FieldInfo f = Field( target, names[names.Length - 1] );
            f.SetValue( target, Convert( value, f.FieldType ) );
        }

        public static object Convert( string value, Type type )
        {
            if ( value == "null" && !type.IsValueType )
            {
                return null;
            }
            return type == typeof( string ) ? value : System.Convert.ChangeType( value, type, CultureInfo.InvariantCulture );
        }

        static FieldInfo Field( object target, string name )
        {
            return target.GetType( ).GetField( name, Fields ) ?? throw new ArgumentException( target.GetType( ).Name + " has no field " + name );
        }

        static GameObject Placeholder( string name, Dictionary<string, GameObject> shared )
        {
            if ( !shared.TryGetValue( name, out GameObject go ) )
            {
                go = new GameObject( name );
                go.SetActive( false );
                shared[name] = go;
            }
            return go;
        }
    }
}
