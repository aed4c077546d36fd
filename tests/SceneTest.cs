using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Engine;
using UnityEngine;
using Xunit;

// The tests share the game's statics, PlayerPrefs and Time, so they run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts as a fresh install: a new launch with no saved keys. The helpers reach the scene as
/// the example does.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest( )
    {
        Stage.Launch( typeof( Menu ).Assembly );
        PlayerPrefs.DeleteAll( );
    }

    protected static void Build( params string[] spec )
    {
        Stage.Build( typeof( Menu ).Assembly, spec );
    }

    protected static int Coins
    {
        get { return GameManager.Instance.CollectedCoins; }
        set { GameManager.Instance.CollectedCoins = value; }
    }

    /// <summary>
    /// A serialized field of the scene's named script, private ones too.
    /// </summary>
    protected static T Field<T>( string script, string name )
    {
        Component c = Stage.Find( script );
        return (T)c.GetType( ).GetField( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).GetValue( c );
    }

    protected static GameObject Obj( string script, string name )
    {
        return Field<GameObject>( script, name );
    }

    protected static bool Shown( string script, string name )
    {
        return Obj( script, name ).activeSelf;
    }

    protected static GameObject Named( string name )
    {
        return Stage.Objects.FirstOrDefault( o => o.name == name );
    }

    protected static object Static( string type, string field )
    {
        return typeof( Menu ).Assembly.GetType( type ).GetField( field ).GetValue( null );
    }

    protected static void SetStatic( string type, string field, int value )
    {
        typeof( Menu ).Assembly.GetType( type ).GetField( field ).SetValue( null, value );
    }

    /// <summary>
    /// "enter tag", "exit tag" and "hit tag" send those messages; anything else presses that method.
    /// </summary>
    protected static void Do( string script, string command )
    {
        string[] w = command.Split( ' ' );
        switch ( w[0] )
        {
            case "enter": Stage.Enter( script, w[1] ); break;
            case "exit": Stage.Exit( script, w[1] ); break;
            case "hit": Stage.Hit( script, w[1] ); break;
            default: Stage.Press( script, command ); break;
        }
    }

    /// <summary>
    /// What the action printed: the log, the ads, the store, the scenes loaded.
    /// </summary>
    protected static string Output( Action action )
    {
        TextWriter was = Console.Out;
        StringWriter output = new StringWriter( );
        Console.SetOut( output );
        try
        {
            action( );
        }
        finally
        {
            Console.SetOut( was );
        }
        return output.ToString( );
    }
}
