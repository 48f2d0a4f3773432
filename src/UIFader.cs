/*
 * Fades this object's CanvasGroup alpha in or out over 0.5 s, 2.5 s or about 0.01 s, with one
 * coroutine per speed. Each start method first stops every running coroutine, so a new fade
 * replaces the old one instead of competing with it. canvasGroup is fetched once in Awake, so a
 * CanvasGroup must already be on this object then.
 */
using UnityEngine;
using System.Collections;

public class UIFader : MonoBehaviour {

	CanvasGroup canvasGroup;

	void Awake () {
		canvasGroup = GetComponent<CanvasGroup>();
	}

	void StartFadeOut () {
		StopAllCoroutines();
		StartCoroutine("FadeOut");
	}

	IEnumerator FadeOut () {
		float time = 0.5f;
		while (canvasGroup.alpha > 0) {
			// Alpha drops by deltaTime/0.5 each frame; at 60 fps that is about 0.033, so a full
			// fade takes about 30 frames.
			canvasGroup.alpha -= Time.deltaTime / time;
			yield return null;
		}
	}

	void StartFadeIn () {

		StopAllCoroutines();
		StartCoroutine("FadeIn");
	}

	IEnumerator FadeIn () {
		float time = 0.5f;		
		
		while (canvasGroup.alpha < 1) {
			canvasGroup.alpha += Time.deltaTime / time;
			yield return null;
		}
	}

	void StartFadeOutLong () {
		StopAllCoroutines();
		StartCoroutine("FadeOutLong");
	}
	
	IEnumerator FadeOutLong () {
		float time = 2.5f;
		while (canvasGroup.alpha > 0) {
			// At 2.5 s, a 60 fps frame subtracts about 0.0067, so a full fade takes about 150
			// frames.
			canvasGroup.alpha -= Time.deltaTime / time;
			yield return null;
		}
	}
	
	void StartFadeInLong () {

		StopAllCoroutines();
		StartCoroutine("FadeInLong");
	}

	IEnumerator FadeInLong () {
		float time = 2.5f;		
		
		while (canvasGroup.alpha < 1) {
			canvasGroup.alpha += Time.deltaTime / time;
			yield return null;
		}
	}

	// No animation
	void InstantOff () {

		StopAllCoroutines();
		StartCoroutine("SetInstantOff");
	}

	IEnumerator SetInstantOff () {
		// At 0.01 s, a single 60 fps step subtracts about 1.67, so one step clears full alpha.
		float time = 0.01f;
		while (canvasGroup.alpha > 0) {
			canvasGroup.alpha -= Time.deltaTime / time;
			yield return null;
		}
	}
	
	// No animation
	void InstantOn () {

		StopAllCoroutines();
		StartCoroutine("SetInstantOn");
	}

	IEnumerator SetInstantOn () {
		float time = 0.01f;		
		
		while (canvasGroup.alpha < 1) {
			// The same single-step scale applies upward, so one frame takes alpha from 0 to full.
			canvasGroup.alpha += Time.deltaTime / time;
			yield return null;
		}
	}

}
