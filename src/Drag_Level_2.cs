/*
 * Gives ten pieces, L_Obj_1 to L_Obj_10, the same drag-and-snap behaviour: the object follows the
 * mouse at its grab offset and raises optional down, move and up events. On each drag frame it
 * tests its own name and position against that piece's target rectangle. A hit tweens the piece to
 * its slot over half a second, destroys this component, calls OnMouseUp and sets GameManager's
 * flag for that piece. Names are compared with ==, so "L_Obj_1" does not match "L_Obj_10".
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag_Level_2 : MonoBehaviour
{
	/// <summary>
	/// Subscribers are optional; each raise is guarded by a null check.
	/// </summary>
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	/// <summary>
	/// Never written here; its default z of 0 is the depth given to ScreenToWorldPoint.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Set on press as the object position minus the cursor's world point, then added to every drag
	/// position so the piece does not jump to the cursor.
	/// </summary>
	Vector3 offset;

	void OnMouseDown()
	{
		// The z comes from screenPoint, so the press point and later drag points are converted at
		// the same depth.
		offset = gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;

		if (ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;
		// Assigned before the checks, so each rectangle is tested against this frame's position.
		transform.position = curPosition;
		
		if (ActionMoveEvent != null)
			ActionMoveEvent ();



		// Level 2 = Almari_L ...
		if (this.gameObject.transform.name == "L_Obj_1") {
			// Target for L_Obj_1: x strictly between -3.61 and -2.22, y between -1.1 and 1.44; a
			// drop at (-3.0, 0.0) is inside and snaps to about (-2.976, 0.346).
			if (this.gameObject.transform.position.x > -3.61f) {
				if (this.gameObject.transform.position.x < -2.22f) {
					if (this.gameObject.transform.position.y > -1.1f) {
						if (this.gameObject.transform.position.y < 1.44f) {
							
							// The tween runs as its own component, so it finishes even after this
							// script is removed.
							iTween.MoveTo (GameObject.Find ("L_Obj_1"), iTween.Hash ("x", -2.97582f, "y", 0.3460716f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							// Only this piece switches its collider off when placed, so it cannot
							// be pressed again.
							GameObject.Find ("L_Obj_1").GetComponent<BoxCollider> ().enabled = false;
							// Removing this component stops repeat snaps and repeat sounds while
							// the mouse stays down; the release then reaches no script, so the drag
							// ends here.
							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							// GameManager keeps one flag per piece; setting it is how a placement
							// is reported outside this script.
							GameManager.Instance.b_isObj_1 = true;
							Debug.Log ("L_Obj_1 Position Area Is Here");
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();
						}
					}
				}
			}
		}




		// Level 2 = Bad_L ...
		if (this.gameObject.transform.name == "L_Obj_2") {
			// Same rectangle and slot as L_Obj_2 in Drag_Level_1.
			if (this.gameObject.transform.position.x > 1.5f) {
				if (this.gameObject.transform.position.x < 3.5f) {
					if (this.gameObject.transform.position.y > -0.82f) {
						if (this.gameObject.transform.position.y < -0.05f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_2"), iTween.Hash ("x", 2.8f, "y", -0.4f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_2 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_2 Position Area Is Here");
						}
					}
				}
			}
		}





		// Level 2 = Side-table_L ...
		if (this.gameObject.transform.name == "L_Obj_3") {
			// The side-table rectangle spans 1.45 by 1.5 units around its slot at (0.36, 0.27).
			if (this.gameObject.transform.position.x > -0.35f) {
				if (this.gameObject.transform.position.x < 1.1f) {
					if (this.gameObject.transform.position.y > -0.41f) {
						if (this.gameObject.transform.position.y < 1.09f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_3"), iTween.Hash ("x", 0.36f, "y", 0.27f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_3 = true;
							Debug.Log ("L_Obj_3 Position Area Is Here");
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();
						}
					}
				}
			}
		}




		// Level 2 = Almari-2_L ...
		if (this.gameObject.transform.name == "L_Obj_4") {
			if (this.gameObject.transform.position.x > -1.88f) {
				if (this.gameObject.transform.position.x < -0.06f) {
					if (this.gameObject.transform.position.y > -0.52f) {
						if (this.gameObject.transform.position.y < 1.18f) {
							
							// The slot (-1.2, 0.5) lies inside the rectangle tested above, so the
							// tween is a short correction.
							iTween.MoveTo (GameObject.Find ("L_Obj_4"), iTween.Hash ("x", -1.2f, "y", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_4 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_4 Position Area Is Here");
						}
					}
				}
			}
		}



		// Level 2 = Window_L ...
		if (this.gameObject.transform.name == "L_Obj_5") {
			if (this.gameObject.transform.position.x > 2.5f) {
				if (this.gameObject.transform.position.x < 4.21f) {
					if (this.gameObject.transform.position.y > 0.7f) {
						if (this.gameObject.transform.position.y < 2.2f) {

							// Unlike L_Obj_5 in Drag_Level_1, this rectangle reaches down to y 0.7
							// and right to x 4.21.
							iTween.MoveTo (GameObject.Find ("L_Obj_5"), iTween.Hash ("x", 3.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_5 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_5 Position Area Is Here");
						}
					}
				}
			}
		}




		// Level 2 = L_Obj_6 ...
		if (this.gameObject.transform.name == "L_Obj_6") {
			// L_Obj_6 and L_Obj_7 test the same rectangle, x -2.1 to 0.2 and y -2.19 to -0.6, but
			// are tweened to different slots.
			if (this.gameObject.transform.position.x > -2.1f) {
				if (this.gameObject.transform.position.x < 0.2f) {
					if (this.gameObject.transform.position.y > -2.19f) {
						if (this.gameObject.transform.position.y < -0.6f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_6"), iTween.Hash ("x", -0.8f, "y", -1.85f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_6 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_6 Position Area Is Here");
						}
					}
				}
			}
		}




		// Level 2 = L_Obj_7 ...
		if (this.gameObject.transform.name == "L_Obj_7") {
			// Identical bounds to L_Obj_6; only the destination below differs, at about (-0.875,
			// -1.35).
			if (this.gameObject.transform.position.x > -2.1f) {
				if (this.gameObject.transform.position.x < 0.2f) {
					if (this.gameObject.transform.position.y > -2.19f) {
						if (this.gameObject.transform.position.y < -0.6f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_7"), iTween.Hash ("x", -0.8750574f, "y", -1.349656f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_7 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_7 Position Area Is Here");
						}
					}
				}
			}
		}



		// Level 2 = L_Obj_8 ...
		if (this.gameObject.transform.name == "L_Obj_8") {
			if (this.gameObject.transform.position.x > 0.73f) {
				if (this.gameObject.transform.position.x < 2.39f) {
					if (this.gameObject.transform.position.y > -2.1f) {
						if (this.gameObject.transform.position.y < -0.5f) {

							// The slot (1.5, -1.2) lies near the middle of the 1.66 by 1.6
							// rectangle tested above.
							iTween.MoveTo (GameObject.Find ("L_Obj_8"), iTween.Hash ("x", 1.5f, "y", -1.2f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_8 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_8 Position Area Is Here");
						}
					}
				}
			}
		}




		// Level 2 = L_Obj_9 ...
		if (this.gameObject.transform.name == "L_Obj_9") {
			// This is the smallest area here, 0.82 by 0.83 units, so this piece must be dropped
			// close to (1.6, 1.7).
			if (this.gameObject.transform.position.x > 1.18f) {
				if (this.gameObject.transform.position.x < 2.0f) {
					if (this.gameObject.transform.position.y > 1.17f) {
						if (this.gameObject.transform.position.y < 2.0f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_9"), iTween.Hash ("x", 1.6f, "y", 1.7f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_9 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_9 Position Area Is Here");
						}
					}
				}
			}
		}



		// Level 2 = L_Obj_10 ...
		if (this.gameObject.transform.name == "L_Obj_10") {
			// The leftmost target: x between -4.72 and -3.84, with its slot at (-4.3, -0.6).
			if (this.gameObject.transform.position.x > -4.72f) {
				if (this.gameObject.transform.position.x < -3.84f) {
					if (this.gameObject.transform.position.y > -1.41f) {
						if (this.gameObject.transform.position.y < 0.17f) {

							iTween.MoveTo (GameObject.Find ("L_Obj_10"), iTween.Hash ("x", -4.3f, "y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							Destroy (this.gameObject.GetComponent<Drag_Level_2> ());
							OnMouseUp ();
							GameManager.Instance.b_isObj_10 = true;
							GameObject.Find ("Obj_Place_Sound").GetComponent<AudioSource> ().Play ();

							Debug.Log ("L_Obj_10 Position Area Is Here");
						}
					}
				}
			}
		}
	}

	void OnMouseUp()
	{
		// Restores the cursor hidden while dragging; a snap calls this itself, as this script is
		// gone by the release.
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
	}
}
