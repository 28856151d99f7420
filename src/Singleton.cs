using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	/// <summary>
	/// The live T, created on a new GameObject the first time it is asked for.
	/// </summary>
	public static T Instance
	{
		get
		{
			if( instance == null )
				instance = new GameObject( typeof( T ).Name ).AddComponent<T>();

			return instance;
		}
	}
}
