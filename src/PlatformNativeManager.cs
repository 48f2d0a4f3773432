using UnityEngine;
using AC;

#if UNITY_IPHONE
using UnityEngine.iOS;
#endif


/*
 *  PlatformNativeManagers must be included into scene! 
 * 
 * 
 * IMPORTANT:
 * Initialize/Set Reference with Init method 
 */

public class NoDestroy : MonoBehaviour
{
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    {
    }
}

public abstract class PlatformNativeManager : MonoBehaviour
{

    public virtual string[] Data
    {
		get { return new string[]{"BAM"}; }	
	}
    
    public abstract void StartRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false);

    // call alert receiver.
    public abstract bool ShowAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null);

   	// call connection receiver.
	public abstract void CheckConnection(ConnectionReceiver receiver);

    public virtual void Start()
    {
        NativeManager.Init();
    }
	
    public virtual void Update()
    {
    }
}


public delegate void alertReplyReceiver(int buttonIndex);
public delegate void ConnectionReceiver(bool connection);
