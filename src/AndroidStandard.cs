/*
 * Connects the shared native-manager interface to Android Java code by passing strings. Each
 * request looks up the current activity through the player class and calls a static method on a
 * bridge class. The underscore methods take string replies: one stores the rating query reply, the
 * others pass an alert or connection result to a delegate. Alert and connection receivers sit in
 * fields between the request and its reply, so a second request before the reply replaces the
 * first receiver. Awake registers this instance with NativeManager before calling
 * NativeManager.Init.
 */
using UnityEngine;

public class AndroidStandard : PlatformNativeManager {
	
	#region vars
	
	public string appID;
	
	public bool showDebugAlerts;
	
	/// <summary>
	/// Holds exactly five texts, and starts as five nulls, so startRating sends no query texts
	/// until setQueryTexts has stored a full set.
	/// </summary>
	private string[] queryTexts = new string[5];
	
	/// <summary>
	/// QueryReply returns this placeholder until _getQueryReply stores a reply.
	/// </summary>
	private string queryReply = "noQueryStarts";
	
	#endregion vars
	
#region default unity
	public void Awake () {
		NativeManager.androidNativeManager = this;
		NativeManager.Init();
	}
	
	// Use this for initialization
	public override void Start () {
	
	}
	
	// Update is called once per frame
	public override void Update () {
	
	}
	#endregion
	
	private alertReplyReceiver receiver;
	
	public void setQueryTexts(string[] texts)
	{
		// The array replaces queryTexts only if it has five elements and none is empty; otherwise
		// the earlier texts stay and a message is logged.
		if(texts.Length == 5)
		{
			for (int i = 0; i < texts.Length; i++) {
				if(texts[i].Length <= 0)
				{
					Debug.Log("The value at index "+i+ " had no length");
					return;
				}
			}
			// The caller's array is stored by reference, so later changes to it also change what
			// is sent.
			queryTexts = texts;
		}
		else
		{
			Debug.Log("A setQueryTexts error, cause the array had not the right lenght.");
		}
	}
	
	public string QueryReply{
		
		get{
			return queryReply;
		}
	}
	
	public override void StartRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false)
	{
		startRating(useInAppRating, useQuery, twoButtonsUse);
	}
	
	public override bool ShowAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		showAnAlert(title, message, buttonTitles, _receiver);
		return true;
	}
	
	public override void CheckConnection(ConnectionReceiver receiver)
	{
		checkConnection(receiver);
	}
	
	
public void startRating(bool useInAppRating = false, bool useQuery = true, bool twoButtonsUse = false)
	{
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		jc = new AndroidJavaClass("com.dradefen.nativemo.UnityBridge");
		
		//build our string to transfer all needed parameters.
		if (useQuery)
		{
			// For example, appID "123", twoButtonsUse false and texts a to e give
			// "123|False|a|b|c|d|e".
			string sendingParameters = appID;
			sendingParameters += "|";
			sendingParameters += twoButtonsUse.ToString();
			//setup the query texts, when there are some text in it.
			if(!string.IsNullOrEmpty(queryTexts[0]))
			{
				sendingParameters += "|";
				sendingParameters += setQueryTextsToString();
			}
			
			jc.CallStatic("createMoRating", jo, sendingParameters);
		}
		else
		{
			// Without the query only the appID is sent, so twoButtonsUse has no effect here.
			jc.CallStatic("createMoRating", jo, appID);
		}
	}
	
	public void _getQueryReply(string reply)
	{
		queryReply = reply;
	}
	
	private string setQueryTextsToString()
	{
		string queryTextsString = string.Empty;
		for (int i = 0; i < queryTexts.Length; i++) {
			if(i != 0)
			{
				queryTextsString += "|";
			}
			queryTextsString += queryTexts[i];
		}
		return queryTextsString;
	}
	
	public void showAnAlert(string title = "Alert", string message = "An undefined alert received.",string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		jc = new AndroidJavaClass("com.dradefen.nativemo.UnityBridge");
		
		receiver = _receiver;
		// A missing first title becomes "OK", and missing second and third titles become empty
		// strings. Titles after the third are not sent.
		jc.CallStatic("createMoDialog", jo, title, message, (buttonTitles!=null && buttonTitles.Length>0) ? buttonTitles[0] : "OK" , (buttonTitles!=null && buttonTitles.Length>1) ? buttonTitles[1] : string.Empty, (buttonTitles!=null && buttonTitles.Length>2) ? buttonTitles[2] : string.Empty);
		
	}
	
	/// <summary>
	/// The receiver gets only a reply that parses as an integer. It is cleared either way, so each
	/// alert gives it at most one reply.
	/// </summary>
	private void _alertReply(string buttonIndex)
	{
		Debug.Log(string.Format("Button {0} wurde gedrückt",buttonIndex));
		if(receiver != null)
		{
			int index;
			if (int.TryParse (buttonIndex, out index)) 
			{
				Debug.Log(buttonIndex+" wird an Receiver Funktion geschickt");
				receiver(index);
			}
			receiver = null; //nach jeder übergabe delegate wieder auf null setzen
		}
	}
	
	//--------------Check conncetion
	private ConnectionReceiver connectionReceiver;
	public void checkConnection(ConnectionReceiver receiver)
	{
		connectionReceiver = receiver;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		jc = new AndroidJavaClass("com.dradefen.nativemo.UnityBridge");
		
		jc.CallStatic("checkConnection", jo);
	}
	
	/// <summary>
	/// Only the exact string "1" counts as connected. The receiver is not cleared, so later replies
	/// reach it too.
	/// </summary>
	private void _reachabilityTestReply(string isConnected)
	{
		if(connectionReceiver != null)
		{
			if(isConnected == "1")
			{
				connectionReceiver(true);
			}
			else
			{
				connectionReceiver(false);
			}
		}
	}
	

	
}
