/*
 * Lets the player drag a piece with the mouse and snaps it into a fixed spot once it is carried
 * into that piece's target area. On press it records the gap between the piece and the pointer and
 * hides the cursor. Each drag frame moves the piece to the pointer plus that gap, raises the move
 * event, and tests the new position against a rectangle chosen by the object's name. A hit tweens
 * the piece to its resting point, removes this component so the piece can't be dragged again, ends
 * the drag through OnMouseUp, sets the piece's flag on the shared GameManager and plays a
 * placement sound. Release shows the cursor again and raises the up event.
 */
using UnityEngine;
using System;
/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// attribute makes the editor add a BoxCollider along with this component.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag_Level_4 : MonoBehaviour
{
	/// <summary>
	/// Listeners are notified on press, on every drag frame and on release or snap. Each raise is
	/// null-checked because an event with no subscribers is null.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Only the z value is read, as the depth passed to ScreenToWorldPoint in both OnMouseDown and
	/// OnMouseDrag. Because both use the same depth, the offset taken at press matches the points
	/// computed while dragging.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the piece and the pointer at the moment of the press, kept so the
	/// piece holds its grab point instead of jumping its centre onto the cursor.
	/// </summary>
	private Vector3 offset;

	
	void OnMouseDown()
	{
		// Example: the piece is at (2, 1) and the pointer maps to (2.5, 1.2), so the offset is
		// (-0.5, -0.2). This must run before any drag frame, because OnMouseDrag adds this value
		// every frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor stays hidden until OnMouseUp runs, either on a real release or when a snap
		// branch below calls it directly.
		Cursor.visible = false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// Continuing the press example: if the pointer now maps to (3, 0), the piece moves to (3,
		// 0) + (-0.5, -0.2) = (2.5, -0.2).
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		transform.position = currentPosition;
		// The move event is raised before the area test, so listeners see the dragged position and
		// not the snapped one.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

		// Each named piece has its own rectangle with strict bounds, so a piece lying exactly on
		// an edge does not count. The test runs on every drag frame, so the piece snaps as soon as
		// it enters the area, before the button is released. Example: L_Obj_1 dragged to (3.5, 0)
		// passes all four checks (3 < 3.5 < 4.5 and -1.25 < 0 < 1.5). At (3, 0) it fails.
		if (transform.name == "L_Obj_1")
		{
			if (gameObject.transform.position.x > 3f) {
				if (gameObject.transform.position.x < 4.5f) {
					if (gameObject.transform.position.y > -1.25f) {
						if (gameObject.transform.position.y < 1.5f) {
							// Tweens the piece from wherever it entered the area to its fixed
							// resting point (3.9, 0.2) over 0.5 seconds at constant speed. The
							// tween target is looked up by name rather than taken from this
							// object.
							iTween.MoveTo(GameObject.Find("L_Obj_1"), iTween.Hash("x", 3.9f, "y", 0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							// With the collider off, the piece no longer receives mouse events.
							// Only this branch does this; the other pieces keep their colliders
							// and rely on the removal of this component alone.
							GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = false;
							// Destroy takes effect at the end of the frame, so the rest of this
							// block still runs. After that, no further drag calls reach this piece
							// and it can no longer be moved; nor does the release, so OnMouseUp
							// ends the drag here.
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							// Set only after the tween, the component removal and OnMouseUp, so
							// the flag turns true once per piece. The first access to Instance
							// creates the GameManager if it does not exist yet.
							GameManager.Instance.b_isObj_1 = true;
							Debug.Log ("L_Obj_1 Position Area Is Here");
							// The sound is found by object name each time it is played, so an
							// object called Obj_Place_Sound with an AudioSource must be in the
							// scene when a snap happens.
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
						}
					}
				}
			}

		}
		// Every branch below repeats the L_Obj_1 steps with its own rectangle and resting point,
		// apart from the collider being disabled. Each branch writes only its own flag.
		if (transform.name == "L_Obj_2")
		{
			if (gameObject.transform.position.x > 0f) {
				if (gameObject.transform.position.x < 2.6f) {
					if (gameObject.transform.position.y > -0.6f) {
						if (gameObject.transform.position.y < 0.6f) {
							iTween.MoveTo(GameObject.Find("L_Obj_2"), iTween.Hash("x", 1.2f, "y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_2 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_2 Position Area Is Here");
						}
					}
				}
			}
		}

		if (transform.name == "L_Obj_3")
		{
			if (gameObject.transform.position.x > -0.4f) {
				if (gameObject.transform.position.x < 0.6f) {
					if (gameObject.transform.position.y > -0.31f) {
						if (gameObject.transform.position.y < 0.8f) {
							iTween.MoveTo(GameObject.Find("L_Obj_3"), iTween.Hash("x", 0f, "y", 0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_3 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_3 Position Area Is Here");
						}
					}
				}
			}
		}

		if (transform.name == "L_Obj_4")
		{
			if (gameObject.transform.position.x > -4.5f) {
				if (gameObject.transform.position.x < -3.5f) {
					if (gameObject.transform.position.y > -1.23f) {
						if (gameObject.transform.position.y < 0.5f) {
							iTween.MoveTo(GameObject.Find("L_Obj_4"), iTween.Hash("x", -4.1f, "y", -0.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_4 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_4 Position Area Is Here");
						}
					}
				}
			}
		}

		if (transform.name == "L_Obj_5")
		{
			if (gameObject.transform.position.x > -3.15f) {
				if (gameObject.transform.position.x < -1.5f) {
					if (gameObject.transform.position.y > 0.78f) {
						if (gameObject.transform.position.y < 2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_5"), iTween.Hash("x", -2.3f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_5 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_5 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_6")
		{
			if (gameObject.transform.position.x > -0.98f) {
				if (gameObject.transform.position.x < 0.98f) {
					if (gameObject.transform.position.y > -2.23f) {
						if (gameObject.transform.position.y < -1.5f) {
							iTween.MoveTo(GameObject.Find("L_Obj_6"), iTween.Hash("x", 0f, "y", -1.9f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_6 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_6 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_7")
		{
			if (gameObject.transform.position.x > -0.98f) {
				if (gameObject.transform.position.x < 0.77f) {
					if (gameObject.transform.position.y > -1.78f) {
						if (gameObject.transform.position.y < -0.93f) {
							iTween.MoveTo(GameObject.Find("L_Obj_7"), iTween.Hash("x", -0.1f, "y", -1.4f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_7 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_7 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_8")
		{
			if (gameObject.transform.position.x > 1.3f) {
				if (gameObject.transform.position.x < 2.9f) {
					if (gameObject.transform.position.y > -2f) {
						if (gameObject.transform.position.y < -0.5f) {
							iTween.MoveTo(GameObject.Find("L_Obj_8"), iTween.Hash("x", 2.2f, "y", -1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_8 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_8 Position Area Is Here");
						}
					}
				}
			}
		}
		
		if (transform.name == "L_Obj_9")
		{
			if (gameObject.transform.position.x > -4.38f) {
				if (gameObject.transform.position.x < -3.65f) {
					if (gameObject.transform.position.y > 1f) {
						if (gameObject.transform.position.y < 1.8f) {
							iTween.MoveTo(GameObject.Find("L_Obj_9"), iTween.Hash("x", -4f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_9 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_9 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_10")
		{
			if (gameObject.transform.position.x > -1.67f) {
				if (gameObject.transform.position.x < -0.77f) {
					if (gameObject.transform.position.y > -0.7f) {
						if (gameObject.transform.position.y < 0.7f) {
							iTween.MoveTo(GameObject.Find("L_Obj_10"), iTween.Hash("x", -0.9f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_10 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_10 Position Area Is Here");
						}
					}
				}
			}
		}
		// L_Obj_11, L_Obj_12 and L_Obj_18 test the same rectangle (x between -0.9 and 0.8, y
		// between -1 and -0.2) but come to rest at different points: (-0.5, -0.4), (0, -0.05) and
		// (0.5, -0.6).
		if (transform.name == "L_Obj_11")
		{
			if (gameObject.transform.position.x > -0.9f) {
				if (gameObject.transform.position.x < 0.8f) {
					if (gameObject.transform.position.y > -1f) {
						if (gameObject.transform.position.y < -0.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_11"), iTween.Hash("x", -0.5f, "y", -0.4f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_11 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_11 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_12")
		{
			if (gameObject.transform.position.x > -0.9f) {
				if (gameObject.transform.position.x < 0.8f) {
					if (gameObject.transform.position.y > -1f) {
						if (gameObject.transform.position.y < -0.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_12"), iTween.Hash("x", 0f, "y", -0.05f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_12 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_12 Position Area Is Here");
						}
					}
				}
			}
		}
		
		// L_Obj_13 and L_Obj_14 share one rectangle (x between -0.5 and 0.5, y between 0.7 and
		// 1.6) and differ only in their resting points, (0.2, 1.25) and (-0.3, 1.3).
		if (transform.name == "L_Obj_13")
		{
			if (gameObject.transform.position.x > -0.5f) {
				if (gameObject.transform.position.x < 0.5f) {
					if (gameObject.transform.position.y > 0.7f) {
						if (gameObject.transform.position.y < 1.6f) {
							iTween.MoveTo(GameObject.Find("L_Obj_13"), iTween.Hash("x", 0.2f, "y", 1.25f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_13 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_13 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_14")
		{
			if (gameObject.transform.position.x > -0.5f) {
				if (gameObject.transform.position.x < 0.5f) {
					if (gameObject.transform.position.y > 0.7f) {
						if (gameObject.transform.position.y < 1.6f) {
							iTween.MoveTo(GameObject.Find("L_Obj_14"), iTween.Hash("x", -0.3f, "y", 1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_14 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_14 Position Area Is Here");
						}
					}
				}
			}
		}
		// L_Obj_15, 16, 17, 19 and 20 all test x between 0.5 and 2.8 and y between 1.14 and 2.2.
		// Each comes to rest at its own point. For example, L_Obj_15 entering at (1, 1.5) tweens
		// to (1.8, 1.6), while L_Obj_20 entering at the same spot tweens to (2.5, 2.1).
		if (transform.name == "L_Obj_15")
		{
			if (gameObject.transform.position.x > 0.5f) {
				if (gameObject.transform.position.x < 2.8f) {
					if (gameObject.transform.position.y > 1.14f) {
						if (gameObject.transform.position.y < 2.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_15"), iTween.Hash("x", 1.8f, "y", 1.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_15 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_15 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_16")
		{
			if (gameObject.transform.position.x > 0.5f) {
				if (gameObject.transform.position.x < 2.8f) {
					if (gameObject.transform.position.y > 1.14f) {
						if (gameObject.transform.position.y < 2.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_16"), iTween.Hash("x", 0.95f, "y", 1.95f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_16 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_16 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_17")
		{
			if (gameObject.transform.position.x > 0.5f) {
				if (gameObject.transform.position.x < 2.8f) {
					if (gameObject.transform.position.y > 1.14f) {
						if (gameObject.transform.position.y < 2.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_17"), iTween.Hash("x", 1.5f, "y", 1.85f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_17 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_17 Position Area Is Here");

						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_18")
		{
			if (gameObject.transform.position.x > -0.9f) {
				if (gameObject.transform.position.x < 0.8f) {
					if (gameObject.transform.position.y > -1f) {
						if (gameObject.transform.position.y < -0.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_18"), iTween.Hash("x", 0.5f, "y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_18 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_18 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_19")
		{
			if (gameObject.transform.position.x > 0.5f) {
				if (gameObject.transform.position.x < 2.8f) {
					if (gameObject.transform.position.y > 1.14f) {
						if (gameObject.transform.position.y < 2.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_19"), iTween.Hash("x", 2f, "y", 1.85f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_19 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_19 Position Area Is Here");
						}
					}
				}
			}
		}
		if (transform.name == "L_Obj_20")
		{
			if (gameObject.transform.position.x > 0.5f) {
				if (gameObject.transform.position.x < 2.8f) {
					if (gameObject.transform.position.y > 1.14f) {
						if (gameObject.transform.position.y < 2.2f) {
							iTween.MoveTo(GameObject.Find("L_Obj_20"), iTween.Hash("x", 2.5f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							Destroy(gameObject.GetComponent<Drag_Level_4>());
							OnMouseUp();
							GameManager.Instance.b_isObj_20 = true;
							GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();
							Debug.Log ("L_Obj_20 Position Area Is Here");
						}
					}
				}
			}
		}

	}
	/// <summary>
	/// Runs when Unity reports a release, and also directly from a snap branch. In both cases the
	/// cursor is shown again and the up event is raised once.
	/// </summary>
	void OnMouseUp()
	{

		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
