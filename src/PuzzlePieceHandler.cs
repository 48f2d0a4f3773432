/*
 * Lets the player drag a puzzle piece by its parent transform, rotate it by 90 degrees with a
 * short click, and lock it at its goal. A press no longer than mouseWait starts an eased rotation
 * that Update drives; a longer press drags instead. While the piece is movable, every Update
 * compares the parent's position with goalX and goalY. At the goal with a z angle of 0, it
 * disables the collider and runs the action list pieceList.
 */
using UnityEngine;
using AC;

[RequireComponent(typeof(PolygonCollider2D))] 
public class PuzzlePieceHandler : MonoBehaviour
{

	Vector3 screenPoint;
	Vector3 offset;

	bool isRotating;
	bool mouseIsDown;
	Vector3 currentAngle;
	Vector3 oldAngle;
	/// <summary>
	/// The longest press in seconds, 0.2, that still counts as a rotating click rather than a drag.
	/// </summary>
	double mouseWait = 0.2f;

	double mouseDownTime;

	bool isMovable = true;

	public float goalX;
	public float goalY;
	public AC.ActionListAsset pieceList;

	float errorMargin = 0.1f;


	void Start ()
	{

	}

	void Update ()
	{
		if(isRotating) {
			// Each frame eases z by a Time.deltaTime*10 fraction of 90 degrees, and the target
			// moves along with it; x and y lerp to themselves and stay put. At 60 fps, z grows
			// about 15 degrees per frame.
			currentAngle = new Vector3(Mathf.LerpAngle(currentAngle.x, currentAngle.x, Time.deltaTime * 10), Mathf.LerpAngle(currentAngle.y, currentAngle.y, Time.deltaTime * 10), Mathf.LerpAngle(currentAngle.z, currentAngle.z + 90, Time.deltaTime * 10));
			transform.parent.transform.eulerAngles = currentAngle;
			checkRotation();
		}

		if(mouseIsDown) {
			mouseDownTime += Time.deltaTime;
		}

		if(isMovable) {
			checkGameState();
		}
	}

	void OnMouseDown() {
		if(isMovable) {
			// Records the gap between the cursor's world point and the parent, so dragging keeps
			// the grab point under the cursor.
			offset = gameObject.transform.parent.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
			
			currentAngle = transform.parent.transform.eulerAngles;
			oldAngle = transform.parent.transform.eulerAngles;
			
			mouseIsDown = true;
		}
	}
	
	void OnMouseUp() {
		if(isMovable) {
			// A release within mouseWait of the press starts the rotation; the timer then resets
			// for the next press.
			if (mouseDownTime <= mouseWait) {
				isRotating = true;
			}
			
			mouseIsDown = false;
			mouseDownTime = 0;
		}
	}
	
	void OnMouseDrag(){
		if(isMovable) {
			if(mouseIsDown) {
				var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
				transform.parent.transform.position = curPosition;
			}
		}
	}
	
	void checkRotation()
	{
		// Ends at 88 degrees rather than 90, then snaps to exactly oldAngle.z + 90. From 270 or
		// more it wraps to 0; for example, 270 becomes 0.
		if(currentAngle.z >= oldAngle.z + 88) {
			isRotating = false;
			
			if(oldAngle.z >= 270) {
				transform.parent.transform.eulerAngles = new Vector3(oldAngle.x, oldAngle.y, 0);
			} else {
				transform.parent.transform.eulerAngles = new Vector3(oldAngle.x, oldAngle.y, oldAngle.z + 90);
			}
		}
	}


	public void deactivateMoveable(){
		isMovable = false;
		GetComponent<Collider2D>().enabled = false;
		// Pushes the locked piece behind others by setting its sorting order to -1, leaving orders
		// that are already lower unchanged.
		if (GetComponent<SpriteRenderer>().sortingOrder > -1) {
			GetComponent<SpriteRenderer>().sortingOrder = -1;

		}
	} 
	 


	public void startMoveable(){
		// A locked piece keeps its collider off and stays where it is.
		isMovable = GetComponent<Collider2D>().enabled;
	} 

	public void stopMoveable(){
		isMovable = false;
	} 
	public void checkGameState(){
		// Within errorMargin (0.1) of the goal on both axes the piece snaps to (goalX, goalY,
		// 0.1). It locks and runs pieceList only when its z angle rounds to 0 or 360.
		if(transform.parent.transform.position.x >= goalX - errorMargin) {
			if (transform.parent.transform.position.x <= goalX + errorMargin) {
				if (transform.parent.transform.position.y >= goalY - errorMargin) {
					if (transform.parent.transform.position.y <= goalY + errorMargin) {
						// The snap runs on every check within the margin, even at a wrong angle,
						// so a piece dragged near its goal is pulled onto it.
						transform.parent.transform.position = new Vector3(goalX,goalY, 0.1f);
						if(Mathf.Round(transform.parent.transform.eulerAngles.z) % 360 == 0) {
							deactivateMoveable();



							AdvGame.RunActionListAsset(pieceList);
						}
					}
				}
			}
		}
	}
}
