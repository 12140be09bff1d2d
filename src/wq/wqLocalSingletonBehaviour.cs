using UnityEngine;

// The base of a scene's singletons: its Instance, also called I, is the one awake in the loaded scene.
public class wqLocalSingletonBehaviour<T> : MonoBehaviour where T : wqLocalSingletonBehaviour<T>
{
	public static T Instance { get; private set; }

	public static T I
	{
		get { return Instance; }
	}

	protected void Awake()
	{
		Instance = (T)this;
	}
}
