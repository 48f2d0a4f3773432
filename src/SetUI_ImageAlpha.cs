/*
 * Tints this object's UI Image white at alpha 0.75 or 1, replacing any earlier tint.
 */
using UnityEngine;

public class SetUI_ImageAlpha : MonoBehaviour {

	void Transparent () {
		GetComponent<UnityEngine.UI.Image>().color = new Color (1, 1, 1, 0.75f);
	}

	void Opaque () {
		GetComponent<UnityEngine.UI.Image>().color = new Color (1, 1, 1, 1);
	}
}
