// Stand-in for Unity's scene manager: loading a scene destroys what was not kept by DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active;

		public static event System.Action<Scene, Scene> activeSceneChanged;

		public static void LoadScene( string sceneName )
		{
			foreach( GameObject gameObject in GameObject.all.ToArray() )
				if( !gameObject.kept )
					Object.Destroy( gameObject );
			GameObject.all.RemoveAll( gameObject => gameObject == null );

			Scene previous = active;
			active = new Scene { name = sceneName };
			activeSceneChanged?.Invoke( previous, active );
		}
	}
}
