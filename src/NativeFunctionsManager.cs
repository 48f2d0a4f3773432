using UnityEngine;

/// <summary>
/// The game service of the platform (Game Center on iOS, Play Games on Android), reached through
/// the engine's Social API.
/// </summary>
public static class NativeFunctionsManager
{
	public static void ConnectToGameCenter ()
	{
		Social.localUser.Authenticate (success => Debug.Log ("Game service sign-in: " + success));
	}

	public static void SetAchievement (string identifier, double percent)
	{
		Social.ReportProgress (identifier, percent, success => Debug.Log ("Achievement " + identifier + " reported: " + success));
	}
}
