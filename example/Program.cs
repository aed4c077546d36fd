// The start: does the engine's part in a console. Builds one scene of the scripts named on the command line,
// then reads the player's input from standard input, one command a line, and prints what a player would see
// change. The commands are listed in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CnControls;
using Engine;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main( string[] args )
    {
        Stage.Build( typeof( Menu ).Assembly, args );
        Show( );
        string line;
        while ( ( line = Console.ReadLine( ) ) != null )
        {
            line = line.Trim( );
            if ( line.Length == 0 || line.StartsWith( "#" ) )
            {
                continue;
            }
            Console.WriteLine( "> " + line );
            var before = Look( );
            try
            {
                if ( Run( line.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) ) )
                {
                    Tell( before, Look( ) );
                }
            }
            catch ( Exception e )
            {
                Console.WriteLine( "error: " + e.Message );
            }
        }
    }

    /// <summary>
    /// Runs one command; false where a new scene was built and shown instead of a change.
    /// </summary>
    static bool Run( string[] w )
    {
        switch ( w[0] )
        {
            case "scene":
                Stage.Build( typeof( Menu ).Assembly, w.Skip( 1 ).ToArray( ) );
                Show( );
                return false;
            case "enter":
                Stage.Enter( w[1], w[2] );
                break;
            case "exit":
                Stage.Exit( w[1], w[2] );
                break;
            case "hit":
                Stage.Hit( w[1], w[2] );
                break;
            case "frames":
                Stage.Frames( int.Parse( w[1] ), w.Length > 2 ? float.Parse( w[2], CultureInfo.InvariantCulture ) : 0.02f );
                break;
            case "axis":
                CnInputManager.SetAxis( w[1], float.Parse( w[2], CultureInfo.InvariantCulture ) );
                break;
            default:
                int dot = w[0].IndexOf( '.' );
                if ( dot < 0 )
                {
                    throw new ArgumentException( "unknown command " + w[0] );
                }
                string script = w[0].Substring( 0, dot );
                string member = w[0].Substring( dot + 1 );
                if ( w.Length > 1 && w[1] == "=" )
                {
                    Stage.Set( script, member, string.Join( " ", w.Skip( 2 ) ) );
                }
                else
                {
                    Stage.Press( script, member, w.Length > 1 ? string.Join( " ", w.Skip( 1 ) ) : null );
                }
                break;
        }
        return true;
    }

    static void Show( )
    {
        var now = Look( );
        Print( "shown: ", now.shown.Where( o => o.Value ).Select( o => o.Key.name ) );
        Print( "buttons enabled: ", now.buttons.Where( b => b.Value ).Select( b => b.Key.gameObject.name ) );
        Print( "buttons disabled: ", now.buttons.Where( b => !b.Value ).Select( b => b.Key.gameObject.name ) );
    }

    static void Print( string label, IEnumerable<string> names )
    {
        if ( names.Any( ) )
        {
            Console.WriteLine( label + string.Join( ", ", names ) );
        }
    }

    static (Dictionary<GameObject, bool> shown, Dictionary<Button, bool> buttons, int? coins) Look( )
    {
        GameObject[] objects = Stage.Objects.ToArray( );
        return (
            objects.ToDictionary( o => o, o => o.activeSelf ),
            objects.Select( o => o.GetComponent<Button>( ) ).Where( b => b != null ).ToDictionary( b => b, b => b.interactable ),
            GameManager.Instance != null ? GameManager.Instance.CollectedCoins : null );
    }

    static void Tell( (Dictionary<GameObject, bool> shown, Dictionary<Button, bool> buttons, int? coins) before,
                      (Dictionary<GameObject, bool> shown, Dictionary<Button, bool> buttons, int? coins) after )
    {
        foreach ( var o in after.shown )
        {
            if ( !before.shown.TryGetValue( o.Key, out bool was ) )
            {
                Console.WriteLine( "made " + o.Key.name + ( o.Value ? "" : " (hidden)" ) );
            }
            else if ( was != o.Value )
            {
                Console.WriteLine( ( o.Value ? "shown " : "hidden " ) + o.Key.name );
            }
        }
        foreach ( var o in before.shown.Keys.Where( o => !after.shown.ContainsKey( o ) ) )
        {
            Console.WriteLine( "destroyed " + o.name );
        }
        foreach ( var b in after.buttons )
        {
            if ( before.buttons.TryGetValue( b.Key, out bool was ) && was != b.Value )
            {
                Console.WriteLine( ( b.Value ? "enabled " : "disabled " ) + b.Key.gameObject.name );
            }
        }
        if ( after.coins != before.coins )
        {
            Console.WriteLine( "coins: " + after.coins );
        }
    }
}
