// Stand-in for the Unity engine's objects, scripts and frame loop, so the game's scripts run
// without Unity. The host (example, tests) calls Engine.RunFrame for each frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, kept;

		public static void Destroy( Object obj )
		{
			obj.destroyed = true;
			( obj as GameObject )?.components.ForEach( component => component.destroyed = true );
		}

		public static void DontDestroyOnLoad( Object target )
		{
			target.kept = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==( Object a, Object b )
		{
			return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals( a, b );
		}

		public static bool operator !=( Object a, Object b )
		{
			return !( a == b );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine( string methodName )
		{
			Engine.Run( this, (IEnumerator)Call( methodName ) );
		}

		// Unity calls these methods though they are private, and finds them on base classes too.
		internal MethodInfo Find( string methodName )
		{
			for( System.Type type = GetType(); type != null; type = type.BaseType )
			{
				MethodInfo method = type.GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
				if( method != null )
					return method;
			}
			return null;
		}

		internal object Call( string methodName, params object[] args )
		{
			return Find( methodName )?.Invoke( this, args );
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class AddComponentMenuAttribute : System.Attribute
	{
		public AddComponentMenuAttribute( string menuName ) { }
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public GameObject( string name )
		{
			this.name = name;
			all.Add( this );
		}

		public T AddComponent<T>() where T : Component
		{
			T component = System.Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add( component );
			if( component is MonoBehaviour script )
			{
				Engine.scripts.Add( script );
				script.Call( "Awake" );
			}
			return component;
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage( string methodName, object value, SendMessageOptions options )
		{
			foreach( MonoBehaviour script in GetComponents<MonoBehaviour>() )
				script.Call( methodName, value );
		}
	}

	public static class Engine
	{
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		internal static void Run( MonoBehaviour owner, IEnumerator routine )
		{
			if( routine.MoveNext() )
				routines.Add( ( owner, routine ) );
		}

		// One frame: Start once on each new script, Update on each live one, then one step of each
		// coroutine that was running before the frame.
		public static void RunFrame()
		{
			var steps = routines.ToArray();
			scripts.RemoveAll( script => script == null );
			foreach( MonoBehaviour script in scripts.ToArray() )
				if( script != null && !script.started )
				{
					script.started = true;
					if( script.Call( "Start" ) is IEnumerator routine )
						Run( script, routine );
				}
			foreach( MonoBehaviour script in scripts.ToArray() )
				if( script != null )
					script.Call( "Update" );
			foreach( var step in steps )
				if( step.owner == null || !step.routine.MoveNext() )
					routines.Remove( step );
		}
	}
}
