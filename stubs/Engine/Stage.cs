// The engine's part, in place of Unity's player: builds a scene from script names, runs its frames and sends
// it the messages the player's input would. Used by the example and the tests alike.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CnControls;
using Stores;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace Engine
{
    public static class Stage
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>( );
        static readonly List<(UnityEngine.Object obj, float left)> dying = new List<(UnityEngine.Object, float)>( );
        static readonly List<Action> later = new List<Action>( );
        static Assembly game;

        public static IEnumerable<GameObject> Objects => objects.ToArray( );

        /// <summary>
        /// A fresh start of the game, as a new process has it: the engine's, the stand-ins' and the game's
        /// statics back to their first values, and an empty scene. PlayerPrefs stay, as on a device.
        /// </summary>
        public static void Launch( Assembly game )
        {
            Build( game );
            later.Clear( );
            Time.time = 0f;
            Time.timeScale = 1f;
            Advertisement.initialized = false;
            AppStore.paid = false;
            AppStore.owned.Clear( );
            CnInputManager.axes.Clear( );
            Physics2D.colliders.Clear( );
            Physics2D.layers.Clear( );
            SceneManager.Reset( );
            foreach ( Type t in game.GetTypes( ) )
            {
                foreach ( FieldInfo f in t.GetFields( BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic ) )
                {
                    if ( !f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters )
                    {
                        f.SetValue( null, f.FieldType.IsValueType ? Activator.CreateInstance( f.FieldType ) : null );
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the scene with one object per entry, "Script+Component+...", each named after its first
        /// script. Their fields are filled as the scene would, then Awake runs on all, then Start.
        /// </summary>
        public static void Build( Assembly game, params string[] spec )
        {
            Stage.game = game;
            objects.ToList( ).ForEach( Kill );
            dying.Clear( );
            List<GameObject> built = new List<GameObject>( );
            foreach ( string entry in spec )
            {
                string[] names = entry.Split( '+' );
                GameObject go = new GameObject( names[0] );
                foreach ( string name in names )
                {
                    go.AddComponent( Type( name ) );
                }
                built.Add( go );
            }
            foreach ( GameObject go in built )
            {
                Dictionary<string, GameObject> shared = new Dictionary<string, GameObject>( );
                go.components.ForEach( c => Serializer.Fill( c, shared ) );
            }
            foreach ( MonoBehaviour s in Live( ) )
            {
                s.awoken = true;
                Call( s, "Awake" );
            }
            Begin( );
        }

        public static T Get<T>( ) where T : Component
        {
            return (T)Find( typeof( T ).Name );
        }

        /// <summary>
        /// The scene's component of the named type.
        /// </summary>
        public static Component Find( string name )
        {
            foreach ( GameObject o in objects )
            {
                foreach ( Component c in o.components )
                {
                    if ( c.GetType( ).Name == name )
                    {
                        return c;
                    }
                }
            }
            throw new ArgumentException( "nothing in the scene is a " + name );
        }

        /// <summary>
        /// Presses a button, slider or toggle wired to the method, or fires an animation event; private
        /// methods are reached too.
        /// </summary>
        public static void Press( string script, string method, string arg = null )
        {
            Component target = Find( script );
            MethodInfo m = target.GetType( ).GetMethod( method, Members )
                ?? throw new ArgumentException( script + " has no method " + method );
            ParameterInfo[] parameters = m.GetParameters( );
            object[] args = parameters.Length == 0 ? null : new[] { Serializer.Convert( arg, parameters[0].ParameterType ) };
            m.Invoke( target, BindingFlags.DoNotWrapExceptions, null, args, null );
            Reap( 0f );
        }

        public static void Set( string script, string path, string value )
        {
            Serializer.Set( Find( script ), path, value );
        }

        public static void Enter( string script, string tag )
        {
            Touch( script, tag, "OnTriggerEnter2D" );
        }

        public static void Exit( string script, string tag )
        {
            Touch( script, tag, "OnTriggerExit2D" );
        }

        public static void Hit( string script, string tag )
        {
            Touch( script, tag, "OnCollisionEnter2D" );
        }

        /// <summary>
        /// Each frame: ads loaded since the last frame, Awake and Start for new scripts, then FixedUpdate,
        /// Update and LateUpdate on active objects and enabled scripts, then the destroys that are due.
        /// </summary>
        public static void Frames( int count, float seconds = 0.02f )
        {
            for ( int i = 0; i < count; i++ )
            {
                Time.deltaTime = seconds * Time.timeScale;
                Time.time += Time.deltaTime;
                Action[] due = later.ToArray( );
                later.Clear( );
                foreach ( Action a in due )
                {
                    a( );
                }
                Begin( );
                foreach ( string message in new[] { "FixedUpdate", "Update", "LateUpdate" } )
                {
                    foreach ( MonoBehaviour s in Live( ) )
                    {
                        if ( s.started && s.enabled && s.gameObject.activeSelf && !s.destroyed )
                        {
                            Call( s, message );
                        }
                    }
                }
                Reap( Time.deltaTime );
            }
        }

        internal static void Schedule( UnityEngine.Object obj, float t )
        {
            dying.Add( ( obj, t ) );
        }

        internal static void NextFrame( Action action )
        {
            later.Add( action );
        }

        /// <summary>
        /// Awake for the scripts of a copy made while running, which is always shown; Start comes before its
        /// first frame.
        /// </summary>
        internal static void Wake( GameObject go )
        {
            foreach ( MonoBehaviour s in go.components.OfType<MonoBehaviour>( ) )
            {
                s.started = false;
                s.awoken = true;
                Call( s, "Awake" );
            }
        }

        static void Begin( )
        {
            foreach ( MonoBehaviour s in Live( ) )
            {
                if ( !s.awoken )
                {
                    s.awoken = true;
                    Call( s, "Awake" );
                }
                if ( !s.started )
                {
                    s.started = true;
                    Call( s, "Start" );
                }
            }
        }

        static List<MonoBehaviour> Live( )
        {
            return objects.Where( o => o.activeSelf ).SelectMany( o => o.components.OfType<MonoBehaviour>( ) ).Where( s => s.enabled ).ToList( );
        }

        static void Call( object target, string message, object arg = null )
        {
            MethodInfo m = target.GetType( ).GetMethod( message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
            if ( m != null )
            {
                m.Invoke( target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters( ).Length == 0 ? null : new[] { arg }, null );
            }
        }

        /// <summary>
        /// A message from an object with the tag, which passes by and stays out of the scene.
        /// </summary>
        static void Touch( string script, string tag, string message )
        {
            GameObject other = new GameObject( tag ) { tag = tag };
            Collider2D collider = other.AddComponent<Collider2D>( );
            objects.Remove( other );
            object arg = message == "OnCollisionEnter2D" ? new Collision2D( other ) : (object)collider;
            GameObject target = Find( script ).gameObject;
            foreach ( MonoBehaviour s in target.components.OfType<MonoBehaviour>( ).ToArray( ) )
            {
                Call( s, message, arg );
            }
            Reap( 0f );
        }

        static void Reap( float elapsed )
        {
            var due = dying.ToArray( );
            dying.Clear( );
            foreach ( var ( obj, left ) in due )
            {
                if ( left - elapsed > 0f )
                {
                    dying.Add( ( obj, left - elapsed ) );
                }
                else if ( obj is GameObject go )
                {
                    Kill( go );
                }
                else if ( obj is Component c )
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove( c );
                }
            }
        }

        static void Kill( GameObject go )
        {
            go.destroyed = true;
            go.components.ForEach( c => c.destroyed = true );
            objects.Remove( go );
        }

        static Type Type( string name )
        {
            foreach ( Assembly a in new[] { game, typeof( Stage ).Assembly } )
            {
                foreach ( Type t in a.GetTypes( ) )
                {
                    if ( t.Name == name && typeof( Component ).IsAssignableFrom( t ) )
                    {
                        return t;
                    }
                }
            }
            throw new ArgumentException( "no script or component named " + name );
        }
    }
}
