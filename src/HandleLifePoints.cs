/*
 * Drives the LifePointsSlider slider: PointDown subtracts 0.2 and FullPoints adds one to its
 * value.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandleLifePoints : MonoBehaviour
{
	public Slider slider;
	
	void Awake(){
		slider = GameObject.Find("LifePointsSlider").GetComponent<Slider>();
	}
	
	void PointDown(){
		slider.value -= 0.2f;
	}

	void FullPoints()
	{
		slider.value++;
	}
}
