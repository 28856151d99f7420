// Stand-in for Unity's assets, sound, vectors, input device, log and WWW. There is no sound device:
// a playing AudioSource prints its clip's name.
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		// The Resources folder is copied beside the built assemblies.
		public static Object Load( string path, System.Type type )
		{
			string folder = Path.Combine( System.AppContext.BaseDirectory, "Resources" );
			string file = Directory.EnumerateFiles( folder, "*", SearchOption.AllDirectories )
				.FirstOrDefault( f => Path.ChangeExtension( Path.GetRelativePath( folder, f ), null ) == path );
			if( file == null )
				return null;
			if( type == typeof( TextAsset ) )
				return new TextAsset { text = File.ReadAllText( file ) };
			return new AudioClip { name = Path.GetFileName( path ) };
		}

		public static T Load<T>( string path ) where T : Object
		{
			return (T)Load( path, typeof( T ) );
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log( "Play " + clip.name );
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public record struct Vector2( float x, float y )
	{
		public static Vector2 zero { get { return default; } }

		public static Vector2 operator -( Vector2 a, Vector2 b )
		{
			return new Vector2( a.x - b.x, a.y - b.y );
		}

		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y );
		}
	}

	public record struct Vector3( float x, float y, float z )
	{
		public static implicit operator Vector2( Vector3 v )
		{
			return new Vector2( v.x, v.y );
		}
	}

	public record struct Vector3Int( int x, int y, int z );

	// The host sets where the mouse is and whether its button is down.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;

		public static bool GetMouseButton( int button )
		{
			return button == 0 && mouseDown;
		}
	}

	public static class Debug
	{
		public static void Log( object message )
		{
			System.Console.WriteLine( message );
		}
	}

	// A real HTTP GET, made at once; text is empty where it failed.
	public class WWW : System.IDisposable
	{
		static System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();

		public string text { get; private set; }

		public WWW( string url )
		{
			try
			{
				text = client.GetStringAsync( url ).Result;
			}
			catch( System.Exception )
			{
				text = "";
			}
		}

		public void Dispose() { }
	}
}
