/*
 * Opens fixed web pages through Application.OpenURL. The methods are private, so they are reached
 * by name, for example through SendMessage.
 */
using UnityEngine;

public class Open_URL : MonoBehaviour {

	private void OpenFacebook () {
		Application.OpenURL ("https://www.facebook.com/pages/Example-Studio/000000000000000?v=wall");
		}

	private void OpenForum () {
		Application.OpenURL ("https://www.studio.example/en/contact/");
		}

	private void OpenPlayStore () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game01");
		}
}
