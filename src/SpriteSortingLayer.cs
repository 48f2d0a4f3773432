/*
 * Switches this object's SpriteRenderer sorting order between 1 (SortUp) and 0 (SortDown).
 */
using UnityEngine;

public class SpriteSortingLayer : MonoBehaviour
{
	void SortUp()
	{
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
	}

	void SortDown()
	{
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
	}
}
