/*
 * Shows or hides mesh renderers based on the operating system language that Unity reports at
 * Awake. When germanObj is assigned, the renderer for the matching language is enabled and the
 * other four are disabled. Without germanObj, only the renderer on this object is used, and it is
 * shown just for German.
 */
using UnityEngine;

public class CheckSystemLanguage : MonoBehaviour {
	
	public MeshRenderer germanObj;
	public MeshRenderer russianObj;
	public MeshRenderer italianObj;
	public MeshRenderer frenchObj;
	public MeshRenderer polishObj;
	 
	/// <summary>
	/// Assigning germanObj selects the five-renderer mode. The other four fields must then be
	/// assigned too, or setting their enabled flag in ReactToSystemLanguage fails.
	/// </summary>
	void Awake () {
		if (germanObj) {
			ReactToSystemLanguage();
		}
		else if (Application.systemLanguage == SystemLanguage.German) {
			// This branch needs a MeshRenderer on this same object, because GetComponent returns
			// null without one.
			gameObject.GetComponent<MeshRenderer>().enabled = true;
		}
		else {
			gameObject.GetComponent<MeshRenderer>().enabled = false;
		}
	}
	
	   public void ReactToSystemLanguage() { 
		switch (Application.systemLanguage)
		{
		case SystemLanguage.German:
			germanObj.enabled = true;
			russianObj.enabled = false;
			italianObj.enabled = false;
			frenchObj.enabled = false;
			polishObj.enabled = false;
			break;
		case SystemLanguage.Russian:
			germanObj.enabled = false;
			russianObj.enabled = true;
			italianObj.enabled = false;
			frenchObj.enabled = false;
			polishObj.enabled = false;
			break;
		case SystemLanguage.Italian:
			germanObj.enabled = false;
			russianObj.enabled = false;
			italianObj.enabled = true;
			frenchObj.enabled = false;
			polishObj.enabled = false;
			break;
		case SystemLanguage.French:
			germanObj.enabled = false;
			russianObj.enabled = false;
			italianObj.enabled = false;
			frenchObj.enabled = true;
			polishObj.enabled = false;
			break;
		case SystemLanguage.Polish:
			germanObj.enabled = false;
			russianObj.enabled = false;
			italianObj.enabled = false;
			frenchObj.enabled = false;
			polishObj.enabled = true;
			break;
		// Any other language, for example English, disables all five renderers, so none of them is
		// visible.
		default:
			germanObj.enabled = false;
			russianObj.enabled = false;
			italianObj.enabled = false;
			frenchObj.enabled = false;
			polishObj.enabled = false;
			break;
		}
	}
}
