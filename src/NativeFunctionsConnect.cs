/*
 * Keeps its GameObject across scene loads and calls ConnectToGameCenter once, on Start.
 */
using UnityEngine;

public class NativeFunctionsConnect : MonoBehaviour 
{
	void Start ()
	{
		DontDestroyOnLoad (gameObject);
		NativeFunctionsManager.ConnectToGameCenter ();
	}

}
