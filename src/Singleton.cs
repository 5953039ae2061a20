using UnityEngine;

/// <summary>
/// Gives the one live object of type T in the scene. Once applicationIsQuitting is set, Instance
/// gives nothing more, so nothing torn down after the manager brings it back.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;
	public static bool applicationIsQuitting;

	public static T Instance
	{
		get
		{
			if(applicationIsQuitting)
				return null;
			if(instance == null)
				instance = (T)FindObjectOfType(typeof(T));
			return instance;
		}
	}
}
