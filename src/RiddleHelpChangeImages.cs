/*
 * Replaces the sprite of this object's UI Image with one of 25 diary help pictures loaded from
 * Resources/DiaryImages. Each method, Img01 through Img25, takes no parameters and loads one fixed
 * asset. Because they are private and parameterless, they are reached by name, for example through
 * SendMessage or an animation event. Nothing is cached: every call loads through Resources.Load
 * again and reassigns the sprite.
 */
using UnityEngine;

public class RiddleHelpChangeImages : MonoBehaviour {

	void Img01 () {
		// Resources.Load returns null when no sprite exists at the path, and the as cast keeps
		// that null, so the Image ends up with no sprite. An Image component must be on this
		// object.
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/loesung_start", typeof (Sprite)) as Sprite;
	 }
	 
	/// <summary>
	/// Img02 onward repeat this pattern; only the asset name under DiaryImages changes.
	/// </summary>
	void Img02 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_ufo", typeof (Sprite)) as Sprite;
		
	}
	void Img03 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_ship", typeof (Sprite)) as Sprite;
	}
	void Img04 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_bell", typeof (Sprite)) as Sprite;
	}
	void Img05 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_disguise", typeof (Sprite)) as Sprite;
	}
	void Img06 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_cabin5", typeof (Sprite)) as Sprite;
	}

	void Img07 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_skyrocket", typeof (Sprite)) as Sprite;
	}
	void Img08 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_jungleape", typeof (Sprite)) as Sprite;
	}
	void Img09 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_templeniches", typeof (Sprite)) as Sprite;
	}
	void Img10 () {
		// help_templeniches2 is a separate asset from the help_templeniches loaded by Img09.
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_templeniches2", typeof (Sprite)) as Sprite;
	}
	void Img11 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_cabinet", typeof (Sprite)) as Sprite;
	}
	void Img12 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_symbols", typeof (Sprite)) as Sprite;
	}
	
	void Img13 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_idol", typeof (Sprite)) as Sprite;
	}
	void Img14 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_wheels", typeof (Sprite)) as Sprite;
	}
	void Img15 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_caretaker", typeof (Sprite)) as Sprite;
	}
	void Img16 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_emblem", typeof (Sprite)) as Sprite;
	}
	void Img17 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_mosaic", typeof (Sprite)) as Sprite;
	}
	void Img18 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_ducks", typeof (Sprite)) as Sprite;
	}
	
	void Img19 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_ape", typeof (Sprite)) as Sprite;
	}
	void Img20 () {
		// Img20 to Img22 load help_prison1, help_prison2 and help_prison3 in that order.
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_prison1", typeof (Sprite)) as Sprite;
	}
	void Img21 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_prison2", typeof (Sprite)) as Sprite;
	}
	void Img22 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_prison3", typeof (Sprite)) as Sprite;
	}
	void Img23 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_distraction", typeof (Sprite)) as Sprite;
	}
	void Img24 () {
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_prisoncode", typeof (Sprite)) as Sprite;
	}
	void Img25 () {
		// The last method loads help_NoEntries under the same DiaryImages path.
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("DiaryImages/help_NoEntries", typeof (Sprite)) as Sprite;
	}
}
