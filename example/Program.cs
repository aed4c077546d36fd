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
using View = (System.Collections.Generic.Dictionary<UnityEngine.GameObject, bool> shown,
    System.Collections.Generic.Dictionary<UnityEngine.UI.Button, bool> buttons,
    System.Collections.Generic.Dictionary<(UnityEngine.GameObject, string), string> states, int? coins);

public static class Program
{
    /// <summary>
    /// Builds the first scene from the command-line entries and prints it. It then runs one command
    /// per input line until standard input ends, taking a snapshot before and after each command so
    /// that only what the command changed is printed.
    /// </summary>
    public static void Main( string[] args )
    {
        Stage.Build( typeof( Menu ).Assembly, args );
        Show( );
        string line;
        while ( ( line = Console.ReadLine( ) ) != null )
        {
            line = line.Trim( );
            // Blank lines and lines starting with # are skipped without an echo, so a command
            // script can carry notes.
            if ( line.Length == 0 || line.StartsWith( "#" ) )
            {
                continue;
            }
            Console.WriteLine( "> " + line );
            var before = Look( );
            try
            {
                // The line is trimmed and non-empty here, so the split always yields at least one
                // word and w[0] in Run exists.
                if ( Run( line.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) ) )
                {
                    Tell( before, Look( ) );
                }
            }
            catch ( Exception e )
            {
                // A failing command prints only its message, and the loop goes on with the next
                // line; Tell is not reached for it.
                Console.WriteLine( "error: " + e.Message );
            }
        }
    }

    /// <summary>
    /// Runs one command; false where a new scene was built and shown instead of a change.
    /// </summary>
    static bool Run( string[] w )
    {
        // The first word picks the command. A missing argument word throws
        // IndexOutOfRangeException, which Main reports.
        switch ( w[0] )
        {
            case "scene":
                // A diff against the old scene's snapshot would list every object as destroyed and
                // made, so Show prints the new scene whole instead.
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
                // Without a second number each frame lasts 0.02 seconds, so "frames 50" advances
                // Time.time by 1 at a time scale of 1.
                Stage.Frames( int.Parse( w[1] ), w.Length > 2 ? Number( w[2] ) : 0.02f );
                break;
            case "move":
                // Build names each object after its first script, so names can repeat; only the
                // first match is moved.
                GameObject moved = Stage.Objects.FirstOrDefault( o => o.name == w[1] )
                    ?? throw new ArgumentException( "nothing in the scene is named " + w[1] );
                // z defaults to 0, so "move Player 1.5 -2" puts Player at (1.5, -2, 0).
                moved.transform.position = new Vector3( Number( w[2] ), Number( w[3] ), w.Length > 4 ? Number( w[4] ) : 0f );
                break;
            case "axis":
                CnInputManager.SetAxis( w[1], Number( w[2] ) );
                break;
            default:
                // Any other word must have the form Script.member, split at the first dot. "A.b.c"
                // gives script A and the field path b.c, which Serializer.Set follows field by
                // field.
                int dot = w[0].IndexOf( '.' );
                if ( dot < 0 )
                {
                    throw new ArgumentException( "unknown command " + w[0] );
                }
                string script = w[0].Substring( 0, dot );
                string member = w[0].Substring( dot + 1 );
                // "GameManager.CollectedCoins = 5" sets that field from "5". The value words are
                // rejoined, so inner spaces survive as single spaces.
                if ( w.Length > 1 && w[1] == "=" )
                {
                    Stage.Set( script, member, string.Join( " ", w.Skip( 2 ) ) );
                }
                else
                {
                    // "PurchaseManager.BuyNonConsumable hp" calls the method with "hp" as its one
                    // argument. With no further words, null is passed.
                    Stage.Press( script, member, w.Length > 1 ? string.Join( " ", w.Skip( 1 ) ) : null );
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// Empty groups print no line, so a scene without buttons shows only the "shown:" line.
    /// </summary>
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

    /// <summary>
    /// Snapshot of activeSelf per object, interactable per Button, every state line, and the coin
    /// count, which is null while GameManager.Instance is unset.
    /// </summary>
    static View Look( )
    {
        // Copied once so all four parts describe the same set of objects.
        GameObject[] objects = Stage.Objects.ToArray( );
        return (
            objects.ToDictionary( o => o, o => o.activeSelf ),
            objects.Select( o => o.GetComponent<Button>( ) ).Where( b => b != null ).ToDictionary( b => b, b => b.interactable ),
            States( objects ),
            GameManager.Instance != null ? GameManager.Instance.CollectedCoins : null );
    }

    /// <summary>
    /// One line for each state a player sees or hears of an object besides its showing, and one for the pause,
    /// keyed by the object and what the line tells; Tell prints those that change.
    /// </summary>
    static Dictionary<(GameObject, string), string> States( GameObject[] objects )
    {
        // The pause line's key has a null object, so Tell compares it on every command, never
        // treating it as part of a new object.
        var lines = new Dictionary<(GameObject, string), string> { [( null, "time" )] = Time.timeScale == 0f ? "paused" : "resumed" };
        foreach ( GameObject o in objects )
        {
            // Each line is keyed by its object plus a label, so Tell matches it to the same label
            // of the same object in the earlier snapshot.
            void Add( string what, string line ) => lines[( o, what )] = line;
            Vector3 at = o.transform.position;
            Add( "position", "moved " + o.name + " to (" + Round( at.x ) + ", " + Round( at.y ) + ", " + Round( at.z ) + ")" );
            Add( "rotation", "turned " + o.name + " to " + Round( Turn( o.transform.rotation ) ) + "°" );
            Add( "tag", o.name + " tag " + o.tag );
            if ( o.GetComponent<AudioSource>( ) is AudioSource sound )
            {
                Add( "sound", ( sound.isPlaying ? "playing " : "paused " ) + o.name );
            }
            if ( o.GetComponent<Image>( ) is Image image )
            {
                Add( "fill", o.name + " fill " + Round( image.fillAmount ) );
            }
            if ( o.GetComponent<Text>( ) is Text text )
            {
                Add( "alpha", o.name + " alpha " + Round( text.color.a ) );
            }
            if ( o.GetComponent<Outline>( ) is Outline outline )
            {
                Add( "outline", o.name + " outline alpha " + Round( outline.effectColor.a ) );
            }
            if ( o.GetComponent<Rigidbody2D>( ) is Rigidbody2D body )
            {
                Add( "gravity", o.name + " gravity " + Round( body.gravityScale ) );
            }
            if ( o.GetComponent<Collider2D>( ) is Collider2D collider )
            {
                Add( "collider", o.name + " collider " + ( collider.enabled ? "on" : "off" ) );
            }
            if ( o.GetComponent<Animator>( ) is Animator animator )
            {
                Add( "speed", o.name + " animation speed " + Round( animator.speed ) );
                foreach ( int layer in animator.weightedLayers )
                {
                    Add( "layer " + layer, o.name + " layer " + layer + " weight " + Round( animator.GetLayerWeight( layer ) ) );
                }
                // Triggers are keyed by position, so a new trigger, or a different one at an
                // index, prints a line.
                for ( int i = 0; i < animator.triggersSet.Count; i++ )
                {
                    Add( "trigger " + i, o.name + " trigger " + animator.triggersSet[i] );
                }
            }
        }
        return lines;
    }

    /// <summary>
    /// The rotation about z in degrees, signed, as a 2D object turns.
    /// </summary>
    static float Turn( Quaternion q )
    {
        // A pure z rotation by θ has q.z = sin(θ/2) and q.w = cos(θ/2), so doubling atan2 gives θ
        // within (-360, 360].
        float angle = 2f * MathF.Atan2( q.z, q.w ) * 180f / MathF.PI;
        // Folds the angle into (-180, 180]: q = (0, 0, -0.7071, -0.7071) gives 2·(-135) = -270,
        // then adds 360 to get 90.
        return angle > 180f ? angle - 360f : angle <= -180f ? angle + 360f : angle;
    }

    static string Round( float value )
    {
        // Adding 0.0 turns -0 into 0, and the invariant culture always writes a dot: -0.004f
        // prints "0" and 1.236f prints "1.24".
        return ( Math.Round( value, 2 ) + 0.0 ).ToString( CultureInfo.InvariantCulture );
    }

    static float Number( string text )
    {
        // A malformed number throws FormatException, which Main prints.
        return float.Parse( text, CultureInfo.InvariantCulture );
    }

    static void Tell( View before, View after )
    {
        // An object absent before is announced once as made, with a note if it starts hidden; for
        // other objects only a flip of activeSelf prints.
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
        // Objects only in the earlier snapshot have left Stage's object list.
        foreach ( var o in before.shown.Keys.Where( o => !after.shown.ContainsKey( o ) ) )
        {
            Console.WriteLine( "destroyed " + o.name );
        }
        foreach ( var b in after.buttons )
        {
            // Only buttons present in both snapshots are compared, so a new button's state is not
            // printed.
            if ( before.buttons.TryGetValue( b.Key, out bool was ) && was != b.Value )
            {
                Console.WriteLine( ( b.Value ? "enabled " : "disabled " ) + b.Key.gameObject.name );
            }
        }
        foreach ( var s in after.states )
        {
            // Lines of an object that joined during the command are skipped, since "made" already
            // announced it.
            bool made = s.Key.Item1 != null && !before.shown.ContainsKey( s.Key.Item1 );
            if ( !made && ( !before.states.TryGetValue( s.Key, out string was ) || was != s.Value ) )
            {
                Console.WriteLine( s.Value );
            }
        }
        // The values are nullable, so a GameManager appearing or going away counts as a change; a
        // missing one prints "coins: " with nothing after.
        if ( after.coins != before.coins )
        {
            Console.WriteLine( "coins: " + after.coins );
        }
    }
}
