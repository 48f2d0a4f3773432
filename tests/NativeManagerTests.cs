/*
 * These tests check NativeManager's rating, alert and connection calls on the PC, iOS and Android
 * adapters. Device builds a fresh scene holding the platform's adapter, with Application.platform
 * set to match, and runs one frame so that Start has run. What went to the device is read back by
 * LastCall. Device replies are played by SendMessage to the adapter's reply methods. The assembly
 * attribute turns off parallel test runs, since these tests share static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NativeManagerTests
{
	/// <summary>
	/// Android calls are recorded as class, method and arguments. The activity argument prints as
	/// UnityPlayer's class name plus .currentActivity, the name the stub's GetStatic gives.
	/// </summary>
	const string Bridge = "com.dradefen.nativemo.UnityBridge.";
	const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";

	[DllImport("__Internal")] static extern IntPtr _lastCall();

	static string LastCall(RuntimePlatform platform)
	{
		// On iOS the last call comes back as a UTF-8 string from the native _lastCall function. On
		// Android it is the newest entry the stub recorded.
		return platform == RuntimePlatform.IPhonePlayer ? Marshal.PtrToStringUTF8(_lastCall()) : AndroidJavaClass.calls[AndroidJavaClass.calls.Count - 1];
	}

	// A scene that holds the platform's adapter, which registers itself with NativeManager in Awake.
	static GameObject Device(RuntimePlatform platform, string appID = "id")
	{
		EngineHost.NewScene();
		AndroidJavaClass.calls.Clear();
		// The flag and the recorded calls are static, so they are reset here to keep one test's
		// device from leaking into the next.
		NativeManager.initialized = false;
		Application.platform = platform;
		GameObject device = new GameObject("NativeManager");
		if (platform == RuntimePlatform.IPhonePlayer)
			device.AddComponent<IOSStandard>().appID = appID;
		else if (platform == RuntimePlatform.Android)
			device.AddComponent<AndroidStandard>().appID = appID;
		else
			device.AddComponent<PCNativeManager>();
		EngineHost.RunFrames(1);
		return device;
	}

	/// <summary>
	/// The stub's Debug.Log writes to Console.Out, so the output is captured here. The finally
	/// block restores the console even if run throws.
	/// </summary>
	static string Log(System.Action run)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Fact]
	public void RatingOnPcOnlyLogs()
	{
		Device(RuntimePlatform.LinuxPlayer);
		Assert.Contains("Kein Rating on PC", Log(() => NativeManager.StartRating()));
	}

	[Fact]
	public void RatingOnIOSSendsTheQueryWithTheTextsOrOpensTheStore()
	{
		IOSStandard ios = Device(RuntimePlatform.IPhonePlayer).GetComponent<IOSStandard>();
		NativeManager.StartRating();
		Assert.Equal("_startRateQuery(id|False|True)", LastCall(RuntimePlatform.IPhonePlayer));
		// Only the first list is expected to stick. The four-item list and the list holding an
		// empty text both leave a to e, which follow the id and the two flags.
		ios.setQueryTexts(new[] { "a", "b", "c", "d", "e" });
		ios.setQueryTexts(new[] { "v", "w", "x", "y" });
		ios.setQueryTexts(new[] { "v", "w", "", "y", "z" });
		NativeManager.StartRating();
		Assert.Equal("_startRateQuery(id|False|True|a|b|c|d|e)", LastCall(RuntimePlatform.IPhonePlayer));
		NativeManager.StartRating(true, false);
		Assert.Equal("_startStore(id)", LastCall(RuntimePlatform.IPhonePlayer));
		NativeManager.StartRating(false, false);
		Assert.Equal("_startAppStore(id)", LastCall(RuntimePlatform.IPhonePlayer));
		// With an empty appID, the call is expected to log "No AppID" and send nothing, so the
		// last call stays the earlier store call.
		ios.appID = "";
		Assert.Contains("No AppID", Log(() => NativeManager.StartRating()));
		Assert.Equal("_startAppStore(id)", LastCall(RuntimePlatform.IPhonePlayer));
	}

	[Fact]
	public void RatingOnAndroidCallsTheBridgeWithTheQueryOrTheBareID()
	{
		AndroidStandard android = Device(RuntimePlatform.Android).GetComponent<AndroidStandard>();
		NativeManager.StartRating();
		Assert.Equal(Bridge + "createMoRating(" + Activity + ", id|False)", LastCall(RuntimePlatform.Android));
		android.setQueryTexts(new[] { "a", "b", "c", "d", "e" });
		android.setQueryTexts(new[] { "v", "", "x", "y", "z" });
		NativeManager.StartRating();
		Assert.Equal(Bridge + "createMoRating(" + Activity + ", id|False|a|b|c|d|e)", LastCall(RuntimePlatform.Android));
		NativeManager.StartRating(true, false);
		// Called with (true, false), the bridge is expected to get the bare id, without flags or
		// texts.
		Assert.Equal(Bridge + "createMoRating(" + Activity + ", id)", LastCall(RuntimePlatform.Android));
	}

	[Fact]
	public void AlertOnPcIsNotShownAndNeverAnswers()
	{
		List<int> replies = new List<int>();
		Device(RuntimePlatform.LinuxPlayer);
		Assert.False(NativeManager.ShowAnAlert("T", "M", null, replies.Add));
		Assert.Empty(replies);
	}

	/// <summary>
	/// The Android dialog is expected to get three button slots after the message, with unused
	/// slots as empty strings. The stub's ", " join therefore shows "OK, , ".
	/// </summary>
	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, "alertReply", "_showAnAlert(T|M|OK)", "_showAnAlert(T|M|Yes|No)")]
	[InlineData(RuntimePlatform.Android, "_alertReply", Bridge + "createMoDialog(" + Activity + ", T, M, OK, , )", Bridge + "createMoDialog(" + Activity + ", T, M, Yes, No, )")]
	public void AlertOnDeviceIsSentAndItsReplyReachesTheReceiverOnce(RuntimePlatform platform, string reply, string sent, string sentWithTitles)
	{
		List<int> replies = new List<int>();
		GameObject device = Device(platform);
		Assert.True(NativeManager.ShowAnAlert("T", "M", null, replies.Add));
		Assert.Equal(sent, LastCall(platform));
		// Replies are expected to reach the receiver once. Of the two "1" replies only the first
		// counts, and "Yes" and "2" sent after the second alert add nothing, so replies ends as
		// [1].
		device.SendMessage(reply, "1");
		device.SendMessage(reply, "1");
		NativeManager.ShowAnAlert("T", "M", new[] { "Yes", "No" }, replies.Add);
		Assert.Equal(sentWithTitles, LastCall(platform));
		device.SendMessage(reply, "Yes");
		device.SendMessage(reply, "2");
		Assert.Equal(new[] { 1 }, replies);
	}

	[Fact]
	public void ConnectionOnPcFollowsReachability()
	{
		List<bool> answers = new List<bool>();
		Device(RuntimePlatform.LinuxPlayer);
		Application.internetReachability = NetworkReachability.NotReachable;
		NativeManager.CheckConnection(answers.Add);
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		NativeManager.CheckConnection(answers.Add);
		Assert.Equal(new[] { false, true }, answers);
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, "_checkConnection()")]
	[InlineData(RuntimePlatform.Android, Bridge + "checkConnection(" + Activity + ")")]
	public void ConnectionOnDeviceIsAskedAndOnlyTheReplyOneMeansOnline(RuntimePlatform platform, string sent)
	{
		List<bool> answers = new List<bool>();
		GameObject device = Device(platform);
		NativeManager.CheckConnection(answers.Add);
		Assert.Equal(sent, LastCall(platform));
		// Only the reply "1" is expected to mean online. Both "0" and "true" should give false.
		device.SendMessage("_reachabilityTestReply", "1");
		device.SendMessage("_reachabilityTestReply", "0");
		device.SendMessage("_reachabilityTestReply", "true");
		Assert.Equal(new[] { true, false, false }, answers);
	}
}
