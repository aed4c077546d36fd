// Stand-in for Unity's UnityEngine.PlayerPrefs: saved keys kept in a JSON file, so a later run sees them.
// The file is PLAYERPREFS_PATH, or playerprefs.json in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> keys;

        static string Path => Environment.GetEnvironmentVariable( "PLAYERPREFS_PATH" ) ?? "playerprefs.json";

        static Dictionary<string, string> Keys
        {
            get
            {
                if ( keys == null )
                {
                    keys = File.Exists( Path )
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>( File.ReadAllText( Path ) )
                        : new Dictionary<string, string>( );
                }
                return keys;
            }
        }

        public static bool HasKey( string key )
        {
            return Keys.ContainsKey( key );
        }

        public static int GetInt( string key )
        {
            // Values share one string store, so GetInt on a SetString key is parsed and may throw,
            // where Unity returns 0.
            return Keys.TryGetValue( key, out string value ) ? int.Parse( value, CultureInfo.InvariantCulture ) : 0;
        }

        public static string GetString( string key )
        {
            return Keys.TryGetValue( key, out string value ) ? value : "";
        }

        public static void SetInt( string key, int value )
        {
            Set( key, value.ToString( CultureInfo.InvariantCulture ) );
        }

        public static void SetString( string key, string value )
        {
            Set( key, value );
        }

        public static void DeleteAll( )
        {
            Keys.Clear( );
            File.WriteAllText( Path, JsonSerializer.Serialize( Keys ) );
        }

        static void Set( string key, string value )
        {
            Keys[key] = value;
            // Written at once; Unity saves on quit or Save.
            File.WriteAllText( Path, JsonSerializer.Serialize( Keys ) );
            Console.WriteLine( "saved " + key + " = " + value );
        }
    }
}
