/*
 * Moves a box-collided object with the mouse, keeping the point where it was grabbed, and raises
 * optional down, move and up events. On every drag frame it compares the object's name with five
 * pieces. If that piece's position lies strictly inside its rectangular target area, it tweens the
 * piece to a fixed slot, removes this script and ends the drag. It then plays a placement sound
 * and sets the matching GameManager flag. The cursor is hidden from the press until OnMouseUp
 * runs.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag_Level_1 : MonoBehaviour
{
	/// <summary>
	/// Each raise checks for null first, because an event with no subscribers is null.
	/// </summary>
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	/// <summary>
	/// Not set in this class, so its z of 0 is the screen depth used by both ScreenToWorldPoint
	/// calls.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press; adding it back while dragging
	/// keeps the grab point under the cursor.
	/// </summary>
	Vector3 offset;

	void OnMouseDown()
	{
		offset = gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;

		if (ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Example: an object at x 1.0 grabbed with the cursor at world x 0.4 gives an offset of
		// 0.6; moving the cursor to 2.0 puts the object at 2.6.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;
		// The position is written before the snap checks below, so they test where the piece is
		// this frame.
		transform.position = curPosition;
		
		if (ActionMoveEvent != null)
			ActionMoveEvent ();



		// Level 1 = Almari ...
		if (this.gameObject.transform.name == "L_Obj_1") {
			// All four bounds are strict: a piece at x -3.5, y 0.0 snaps to (-3.75, 0.2), while
			// one at exactly x -4.4 does not.
			if (this.gameObject.transform.position.x > -4.4f) {
				if (this.gameObject.transform.position.x < -2.95f) {
					if (this.gameObject.transform.position.y > -0.5f) {
						if (this.gameObject.transform.position.y < 0.5f) {
							
							// GameObject.Find searches active objects by name, so these piece
							// names need to be unique in the scene.
							iTween.MoveTo (GameObject.Find ("L_Obj_1"), iTween.Hash ("x", -3.75f, "y", 0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							// With its collider off, this piece no longer receives mouse presses.
							GameObject.Find ("L_Obj_1").GetComponent<BoxCollider> ().enabled = false;
							// Destroying this script ends further dragging and snap checks, so
							// each flag is set at most once per piece. The release then reaches no
							// script, so OnMouseUp is called here to end the drag.
							Destroy (this.gameObject.GetComponent<Drag_Level_1> ());
							OnMouseUp ();
							// SceneTwo.Update reads these flags and acts only once all five are
							// true.
							GameManager.Instance.b_isObj_1 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();


							Debug.Log ("L_Obj_1 Position Area Is Here");
						}
					}
				}
			}
		}





		// Level 1 = Bed ...
		if (this.gameObject.transform.name == "L_Obj_2") {
			if (this.gameObject.transform.position.x > 1.5f) {
				if (this.gameObject.transform.position.x < 3.5f) {
					if (this.gameObject.transform.position.y > -0.82f) {
						if (this.gameObject.transform.position.y < -0.05f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_2"), iTween.Hash ("x", 2.8f, "y", -0.4f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_1> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_2 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_2 Position Area Is Here");
						}
					}
				}
			}
		}




		// Level 1 = Side-table ...
		if (this.gameObject.transform.name == "L_Obj_3") {
			if (this.gameObject.transform.position.x > -0.64f) {
				if (this.gameObject.transform.position.x < 0.71f) {
					if (this.gameObject.transform.position.y > -0.43f) {
						if (this.gameObject.transform.position.y < 0.9f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_3"), iTween.Hash ("x", 0.1f, "y", 0.16f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_1> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_3 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_3 Position Area Is Here");
						}
					}
				}
			}
		}




		// Level 1 = Almari-2 ...
		if (this.gameObject.transform.name == "L_Obj_4") {
			if (this.gameObject.transform.position.x > -2.1f) {
				if (this.gameObject.transform.position.x < -1.08f) {
					if (this.gameObject.transform.position.y > -0.7f) {
						if (this.gameObject.transform.position.y < 0.5f) {
							
							iTween.MoveTo (GameObject.Find ("L_Obj_4"), iTween.Hash ("x", -1.8f, "y", 0.25f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_1> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_4 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_4 Position Area Is Here");
						}
					}
				}
			}
		}



		// Level 1 = Window ...
		if (this.gameObject.transform.name == "L_Obj_5") {
			if (this.gameObject.transform.position.x > 2.3f) {
				if (this.gameObject.transform.position.x < 3.8f) {
					if (this.gameObject.transform.position.y > 1.2f) {
						if (this.gameObject.transform.position.y < 2.5f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_5"), iTween.Hash ("x", 3.2f, "y", 1.8f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_1> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_5 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_5 Position Area Is Here");
						}
					}
				}
			}
		}



	}

	/// <summary>
	/// Also called directly after a snap, so ActionUpEvent listeners get an up event whether the
	/// drag ends by release or by snapping.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
	}
}
