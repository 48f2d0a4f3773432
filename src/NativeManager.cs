/*
 * Routes rating, alert and connection calls to the platform adapter chosen by Init. Adapters put
 * themselves in the three platform fields before calling Init, as IOSStandard does in Awake. Init
 * maps iPhone, Android and every other platform to one of those fields. Calls made before a
 * successful Init, or on a platform whose adapter is unset, find activeNativeManager null.
 */
using UnityEngine;

public static class NativeManager 
{
	public static PlatformNativeManager iosNativeManager = null;		// IOS ADAPTER INSTANCE
	public static PlatformNativeManager androidNativeManager;			// ANDROID ADAPTER INSTANCE
	public static PlatformNativeManager pcNativeManager;				// PC ADAPTER INSTANCE
	
	public static PlatformNativeManager activeNativeManager;			// FOR THE CURRENT WORKING WINDOW (ANDROID WINDOW, iOS WINDOW, PC WINDOW)
																		// AND MAKE SURE THAT ONLY THIS WINDOW IS REPLYING
	public static bool initialized = false;

	//--------------------------------------------------
	// [INITIALIZE] [NATIVE MANAGER]
	//--------------------------------------------------
	public static void Init()
	{
		// Init keeps retrying on each call until the current platform's adapter is registered,
		// then sets initialized and stops choosing.
		if (!initialized) {
				Debug.Log("Initialize NativeManager");

				switch(Application.platform) {
			case RuntimePlatform.IPhonePlayer:
				Debug.Log("IPHONE");
				activeNativeManager = iosNativeManager;

				break;

			case RuntimePlatform.Android:
				activeNativeManager = androidNativeManager;
				break;
				
			default:			// PC
				activeNativeManager = pcNativeManager;
				break;
			  }

			if (activeNativeManager != null) {
				Debug.Log ("Initialize NativeManager SUCCESS");
				initialized = true;
			}
		}
	}
	
	public static void StartRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false)
	{
		activeNativeManager.StartRating(useInAppRating, useQuery, twoButtonsUse);
	}
	
	public static bool ShowAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		return activeNativeManager.ShowAnAlert(title, message, buttonTitles, _receiver);
	}
	
	public static void CheckConnection(ConnectionReceiver receiver)
	{
		activeNativeManager.CheckConnection(receiver);
	}
}
