/*
 * Handles native-feature requests on PC: rating and alert requests only write a log, and the
 * connection check answers at once from Unity's reachability.
 */
using AC;
using UnityEngine;

public class PCNativeManager : PlatformNativeManager
{
    public void Awake()
	{
		// Stored on NativeManager first, ahead of the Init call.
		NativeManager.pcNativeManager = this;
		NativeManager.Init();
    }

	public override void StartRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false)
	{
		Debug.Log("Kein Rating on PC");
	}

	public override bool ShowAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		Debug.Log("Kein Alert on PC");
		return false;
	}

   	// call connection receiver.
	public override void CheckConnection(ConnectionReceiver receiver)
	{
		// if its 0 on PC that we are offline
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			receiver(false);
		}
		else
		{
			// Carrier data and local network reachability both count as connected, and the
			// receiver is called before the log line.
			receiver(true);	
		}
		
		Debug.Log("Kein CheckConnection on PC");
	}	

}
