/*
 * An Action that, when run, passes the current mobile platform's identifier to
 * NativeFunctionsManager.SetAchievement with a value of 100. Editor platforms only log a message
 * instead.
 */
using UnityEngine;

namespace AC
{
	[System.Serializable]
	public class GC_Achievement_Action : Action
	{
		public string identifier_iOS;
		public string identifier_Android;
		
		public GC_Achievement_Action ()
		{
			isDisplayed = true;
			category = ActionCategory.Custom;
			title = "AchievementUnlock";
			description = "Unlocks an achievement in the Game Center";
		}

		public override float Run ()
		{
			Debug.Log ("GC_Achievement_Action Run");
			switch (Application.platform) 
			{
			case RuntimePlatform.IPhonePlayer:
				Debug.Log ("Unlock Achievement: " + identifier_iOS);
				NativeFunctionsManager.SetAchievement (identifier_iOS, 100);
				break;
			case RuntimePlatform.Android:
				Debug.Log ("Unlock Achievement: " + identifier_Android);
				NativeFunctionsManager.SetAchievement (identifier_Android, 100);
				break;
			// Editors make no native call, and any platform not listed here falls through the
			// switch doing nothing.
			case RuntimePlatform.WindowsEditor:
				Debug.Log ("Unlock Achievement: " + identifier_Android + " only works on mobile");
				break;
			case RuntimePlatform.OSXEditor:
				Debug.Log ("Unlock Achievement: " + identifier_iOS + " only works on mobile");
				break;
			}
			// Zero is returned on every platform, so the action asks for no wait time.
			return 0f;
		}
	}

}
