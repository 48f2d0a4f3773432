/*
 * Acts as the iOS adapter behind NativeManager: Awake registers it and runs Init, and the
 * overrides forward rating, alert and connection requests to native functions linked through
 * DllImport("__Internal"). Arguments cross to native code as one string with fields joined by |.
 * Results come back through _getQueryReply, alertReply and _reachabilityTestReply, which act on
 * the reply text and any receiver stored by the matching request. Start clears the five query
 * texts, so setQueryTexts must run after Start for its texts to reach startRating.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;


public class IOSStandard : PlatformNativeManager
{
	//------------------------------------------
	// [APPLE IDENTIFICATION]
	//------------------------------------------
	public string appID;					// Die APPLE-APP-ID der eigenen app
	public bool showDebugAlerts;			// Zeige Debug-Meldungen an den Spieler (wenn bspw. Query benutzt wird aber keine QueryText da sind oder nicht abgesendet wurden)
	
	
	//------------------------------------------
	// [NATIVE C FUNCTIONS FOR IOS] 
	//------------------------------------------			
	[DllImport("__Internal")] private static extern void _startRateQuery(string queryTerms); 

	[DllImport("__Internal")] private static extern void _startStore( string product ); 

	[DllImport("__Internal")] private static extern void _startAppStore( string product );

	[DllImport("__Internal")] private static extern void _showAnAlert( string alertParts );

	[DllImport("__Internal")] private static extern void _checkConnection();

	
	//------------------------------------------
	// [VARIABLEN]
	//------------------------------------------
	string[] queryTexts = new string[5];
	/// <summary>
	/// Holds the last text given to _getQueryReply; until one arrives it reads noQueryStarts.
	/// </summary>
	string queryReply = "noQueryStarts";


	//------------------------------------------
	// [PUBLIC FUNKTIONEN IN UNITY]
	//------------------------------------------	
	public void setQueryTexts(string[] texts)
	{
		// Accepts only exactly five texts, all non-empty. On an empty entry it logs the index and
		// returns, keeping the previous texts, and a wrong length is only logged.
		if(texts.Length == 5)
		{
			for(int i = 0; i < texts.Length; i++)
			{
				if(texts[i].Length <= 0)
				{
					Debug.Log("The value at index "+i+" had no length");
					return;
				}
			}
			
			// Stores the caller's array itself rather than a copy, so later edits to that array
			// change the query. If this runs before Start, Start's clearing loop also empties the
			// caller's array.
			queryTexts = texts;
		}
		else
			Debug.Log("A setQueryTexts error, cause the array had not the right lenght.");
	}

	public string QueryReply
	{
		get{ return queryReply;}
	}
	
	
	
	public void Awake()
	{
		// Registers before Init so that Init can pick this instance on iPhone. Once an adapter has
		// been found, Init does nothing on later calls.
		NativeManager.iosNativeManager = this;
		NativeManager.Init();
	}
	
	public override void StartRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false)
	{
		startRating(useInAppRating, useQuery, twoButtonsUse);
	}
	
	/// <summary>
	/// Always returns true; the pressed button only arrives later through the receiver.
	/// </summary>
	public override bool ShowAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		showAnAlert(title, message, buttonTitles, _receiver);
		return true;
	}
	
	public override void CheckConnection(ConnectionReceiver receiver)
	{
		checkConnection(receiver);
	}
	
	// Beim starten des Object.
	public override void Start()
	{
		if(gameObject == null)
			return;
		
		if(appID.Length <= 0)
		{
			if(showDebugAlerts)
			{
				IOSStandard isStad = new IOSStandard();
				isStad.showAnAlert("No AppID", "No AppID is defined for the MoRateScript", null, null);
			}
			
			Debug.Log("No AppID is defined for the MoRateScript");		// LOG
		}
		
		for(int i = 0; i < queryTexts.Length; i++)		// Setzt die QueryTexts erstmalig auf "nicht vorhanden", damit falls ein Wert nicht position erhält das Log keine Exception ausgibt, wenn es einen Wert abfragt (Null Pointer)
		{
			queryTexts[i] = string.Empty;
		}
	}
	
	// Zum starten des Ratings
	public void startRating(bool useInAppRating = true, bool useQuery = true, bool twoButtonsUse = false)
	{
		if(appID.Length <= 0)
		{
			if(showDebugAlerts)
			{
				IOSStandard isStad = new IOSStandard();
				isStad.showAnAlert("No AppID", "No AppID is defined befor you call the startRating function for the MoRateScript", null, null);
			}
			
			Debug.Log("No AppID is defined befor you call the startRating function for the MoRateScript");		// LOG
		}
		else
		{
			if(useQuery)
			{
				// The payload is appID|twoButtonsUse|useInAppRating, plus the five query texts
				// when the first is non-empty, e.g. 123|False|True|a|b|c|d|e. bool.ToString yields
				// True or False.
				string sendString = appID;
				sendString += "|";
				sendString += twoButtonsUse.ToString();
				sendString += "|";
				sendString += useInAppRating.ToString();
				
				// Only the first text is tested. setQueryTexts sets all five non-empty together,
				// and Start empties all five, so the first text stands for the rest.
				if(queryTexts[0].Length > 0)
				{
					sendString += "|";
					sendString += setQueryTextsToString();
				}
				_startRateQuery(sendString);
			}
			else			// ALTERNATIV
			{
				// Without the query, only the app id is sent, either to the in-app store call or
				// to the App Store call.
				if(useInAppRating)
				{
					_startStore(appID);		// RATE IN APP
				}
				else
				{
					_startAppStore(appID);		// RATE IN APPSTORE
				}
			}
		}
	}
	
	
	
	//------------------------------------------
	// [NATIVE IOS] [UNITY FUNKTION] QUERY
	//------------------------------------------	
	public void _getQueryReply(string reply)
	{
		// Overwrites any earlier reply; the QueryReply property exposes it.
		queryReply = reply;
	}
	
	
	
	
	//------------------------------------------
	// [UNITY FUNKTION] QUERY
	//------------------------------------------	
	private string setQueryTextsToString()
	{
		// Joins the texts with | only between entries, so five texts a to e give a|b|c|d|e.
		string queryString = string.Empty;
		
		for(int i = 0; i < queryTexts.Length; i++)
		{
			if(i != 0)
				queryString += "|";
			
			
			
			queryString += queryTexts[i];
		}
		
		return queryString;
	}
	
	
	
	//------------------------------------------
	// [NATIVE IOS] [UNITY FUNKTION] ALERT
	//------------------------------------------	
	public void showAnAlert(string title = "Alert", string message = "An undefined alert received.", string[] buttonTitles = null, alertReplyReceiver _receiver = null)
	{
		// Replaces any pending receiver, so only the latest alert's receiver gets the button
		// reply.
		receiver = _receiver;
		
		// Sends title|message|button1|button2…; with no titles a single OK button is added, and an
		// empty array sends just title|message.
		string alertParts = title;
		alertParts += "|";
		alertParts += message;
		
		if(buttonTitles == null)
		{
			alertParts += "|";
			alertParts += "OK";
		}
		else		// Texte wurden zugewiesen
		{
			for(int i = 0; i < buttonTitles.Length; i++)
			{
				alertParts += "|";
				alertParts += buttonTitles[i];
			}				
		}
		
		_showAnAlert(alertParts);
	}
	
	
	alertReplyReceiver receiver;
	
	/// <summary>
	/// The pressed button index arrives as text. A non-numeric value is dropped, and the receiver
	/// is cleared either way, so it fires at most once per alert.
	/// </summary>
	private void alertReply(string buttonIndex)//lets the alert script know what button was clicked
	{
		Debug.Log(string.Format("Button {0} wurde gedrückt", buttonIndex));
		if(receiver != null)
		{
			int convIndex;
			
			if(int.TryParse(buttonIndex, out convIndex))
			{
				Debug.Log(buttonIndex + " wird an Receiver Funktion geschickt");
				receiver(convIndex);
			}
			
			receiver = null;
		}
	}	
	

	
	//------------------------------------------
	// [NATIVE IOS] [UNITY FUNKTION] INTERNETCONNECTION 
	//------------------------------------------	
	
	ConnectionReceiver connectionReceiver;
	
	public void checkConnection(ConnectionReceiver receiver)
	{
		// Only one connection receiver is kept, so a second check before the reply replaces the
		// first.
		connectionReceiver = receiver;
		_checkConnection();
	}
	
	
	private void _reachabilityTestReply(string isConnected)
	{
		if(connectionReceiver != null)
		{
			// Only the text 1 counts as connected; any other reply reports false. Unlike
			// alertReply, this keeps the receiver, so later replies call it again.
			if(isConnected == "1")
				connectionReceiver(true);
			else
				connectionReceiver(false);
		}
	}
}
