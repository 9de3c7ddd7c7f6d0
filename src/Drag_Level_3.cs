/*
 * Lets the player drag a puzzle piece with the mouse and snaps it into place once it reaches its
 * own target area. OnMouseDown stores the gap between the piece and the pointer and hides the
 * cursor. Each OnMouseDrag then moves the piece by that gap, raises the move event and compares
 * the new position with a rectangle chosen by the object's name. On a hit the piece glides to a
 * fixed point, the drag script removes itself, a flag is set on GameManager.Instance and a sound
 * plays. OnMouseUp shows the cursor again and raises the up event, both on a real release and
 * after a snap.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute makes Unity add a BoxCollider when this script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag_Level_3 : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth for the mouse position before ScreenToWorldPoint turns it
    /// into a world point.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Set on each press and added on each drag frame, so the point of the piece that was grabbed
    /// stays under the pointer instead of the piece's centre jumping to it.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// The three events are raised with no arguments and only when they have subscribers. Down
    /// fires on press, Move fires on each drag frame, and Up fires on release or when a snap ends
    /// the drag.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    /// <summary>
    /// Worked example: the piece is at (2, 1) and the pointer maps to (2.5, 0.8), so offset is
    /// (-0.5, 0.2). If a later drag frame maps the pointer to (3, 1), the piece goes to (2.5, 1.2).
    /// </summary>
    private void OnMouseDown()
    {
           // vector representing the distance from the object to the mouse
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            // The cursor stays hidden for the whole drag, and OnMouseUp is the only place that
            // shows it again.
            Cursor.visible = false;

    // Subscribers run after offset is set, so they see the state at the start of the drag.
    if (ActionDownEvent != null)
        ActionDownEvent();


    }

    /// <summary>
    /// Runs each frame while the button is held over this piece. The position is written first, so
    /// every placement test below uses this frame's new position.
    /// </summary>
    private void OnMouseDrag()
    {

        // create a vector from your mouse pos
        Vector3 curScreenpoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        //conver this screen pos back into a World Pos
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenpoint) + offset;

        // change the object position :)
        transform.position = curPosition;

        // Fires before the placement checks, so subscribers always see the position that follows
        // the pointer, before any snap tween starts.
        if (ActionMoveEvent != null)
            ActionMoveEvent();

        


        #region Placement

        // Each block below matches one exact object name, so at most one block runs on a frame. A
        // block fires only when x and y are both strictly inside its rectangle, and a value equal
        // to a bound does not count.
        if (transform.name == "L_Obj_1")
        {
            // Example: the zone for L_Obj_1 is 3 < x < 4.47 and -1.25 < y < 1.50, and the resting
            // point (3.816276, 0.2021432) lies inside it. A piece dropped at (3.5, 0.0) passes all
            // four tests and glides about 0.32 right and 0.2 up.
            if (gameObject.transform.position.x > 3f)
            {
                if (gameObject.transform.position.x < 4.47f)
                {
                    if (gameObject.transform.position.y > -1.25f)
                    {
                        if (gameObject.transform.position.y < 1.50f)
                        {
                            // Only x and y are given, and the tween takes 0.5 seconds at constant
                            // speed. GameObject.Find looks the piece up by name, so the name must
                            // be unique among active objects for the right one to move.
                            iTween.MoveTo(GameObject.Find("L_Obj_1"), iTween.Hash("x", 3.816276f, "y", 0.2021432f, "time", 0.5f,"easetype", iTween.EaseType.linear));

                            // Of all the blocks, only this one turns off the piece's collider,
                            // which stops this piece from getting any more mouse callbacks.
                            GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = false;

                            // Destroy is deferred to the end of the frame, so the lines below
                            // still run this frame. From then on this script sends no more drag
                            // events for the piece, which locks it in place; as the release
                            // reaches no script, OnMouseUp ends the drag here.
                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            // Marks this piece as placed on the shared GameManager instance. Each
                            // piece has its own flag, numbered like its name.
                            GameManager.Instance.b_isObj_1 = true;

                            // The sound object is looked up by name each time a piece snaps. If no
                            // active object named Obj_Place_Sound exists, Find returns null and
                            // the GetComponent call throws.
                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_1 Position Area Is Here");

                        }
                    }
                }
            }
        }

        // Example: the zone for L_Obj_2 is -3 < x < -0.41 and -1 < y < 0.32, and the resting point
        // (-1.891751, -0.3281135) sits inside it. From this block on, the collider stays enabled
        // after the snap.
        if (transform.name == "L_Obj_2")
        {
            if (gameObject.transform.position.x > -3f)
            {
                if (gameObject.transform.position.x < -0.41f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 0.32f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_2"), iTween.Hash("x", -1.891751f, "y", -0.3281135f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_2 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_2 Position Area Is Here");

                        }
                    }
                }
            }
        }



        // The zone for L_Obj_3 is 1 wide, from x 0 to 1, and its resting point (0.3879627,
        // 0.318033) lies inside it.
        if (transform.name == "L_Obj_3")
        {
            if (gameObject.transform.position.x > 0f)
            {
                if (gameObject.transform.position.x < 1f)
                {
                    if (gameObject.transform.position.y > -0.16f)
                    {
                        if (gameObject.transform.position.y < 0.97f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_3"), iTween.Hash("x", 0.3879627f, "y", 0.318033f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_3 = true;

                            Debug.Log("L_Obj_3 Position Area Is Here");

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                        }
                    }
                }
            }
        }


        if (transform.name == "L_Obj_4")
        {
            if (gameObject.transform.position.x > 1.69f)
            {
                if (gameObject.transform.position.x < 2.44f)
                {
                    if (gameObject.transform.position.y > -0.55f)
                    {
                        if (gameObject.transform.position.y < 1f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_4"), iTween.Hash("x", 1.988442f, "y", 0.243648f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_4 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_4 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // The resting point (-2.230774, 1.35026) lies inside the zone, whose x range (-3, -1.36)
        // partly overlaps the zone of L_Obj_2, though each test only applies to its own name.
        if (transform.name == "L_Obj_5")
        {
            if (gameObject.transform.position.x > -3f)
            {
                if (gameObject.transform.position.x < -1.36f)
                {
                    if (gameObject.transform.position.y > 0.58f)
                    {
                        if (gameObject.transform.position.y < 1.97f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_5"), iTween.Hash("x", -2.230774f, "y", 1.35026f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_5 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_5 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // The y range of this zone is 0.46 deep, from -2.07 to -1.61, so the piece has to be
        // dropped close to its height of -1.87.
        if (transform.name == "L_Obj_6")
        {
            if (gameObject.transform.position.x > -1.33f)
            {
                if (gameObject.transform.position.x < 0.67f)
                {
                    if (gameObject.transform.position.y > -2.07f)
                    {
                        if (gameObject.transform.position.y < -1.61f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_6"), iTween.Hash("x", -0.24f, "y", -1.87f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_6 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_6 Position Area Is Here");

                        }
                    }
                }
            }
        }


        if (transform.name == "L_Obj_7")
        {
            if (gameObject.transform.position.x > -1.14f)
            {
                if (gameObject.transform.position.x < 0.42f)
                {
                    if (gameObject.transform.position.y > -1.69f)
                    {
                        if (gameObject.transform.position.y < -0.87f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_7"), iTween.Hash("x", -0.3f, "y", -1.35f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_7 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_7 Position Area Is Here");

                        }
                    }
                }
            }
        }


        if (transform.name == "L_Obj_8")
        {
            if (gameObject.transform.position.x > 1.42f)
            {
                if (gameObject.transform.position.x < 3f)
                {
                    if (gameObject.transform.position.y > -2.13f)
                    {
                        if (gameObject.transform.position.y < -0.53f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_8"), iTween.Hash("x", 2.2f, "y", -1.2f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_8 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_8 Position Area Is Here");

                        }
                    }
                }
            }
        }


        if (transform.name == "L_Obj_9")
        {
            if (gameObject.transform.position.x > -4.38f)
            {
                if (gameObject.transform.position.x < -3.65f)
                {
                    if (gameObject.transform.position.y > 1f)
                    {
                        if (gameObject.transform.position.y < 1.8f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_9"), iTween.Hash("x", -4f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_9 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_9 Position Area Is Here");

                        }
                    }
                }
            }
        }



        // The right x bound of this zone is -3.84, so the piece must be dragged near the left edge
        // before it can snap to (-4.2, -0.5).
        if (transform.name == "L_Obj_10")
        {
            if (gameObject.transform.position.x > -4.62f)
            {
                if (gameObject.transform.position.x < -3.84f)
                {
                    if (gameObject.transform.position.y > -1.3f)
                    {
                        if (gameObject.transform.position.y < 0f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_10"), iTween.Hash("x", -4.2f, "y", -0.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_10 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_10 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // L_Obj_11, L_Obj_12 and L_Obj_14 share the same rectangle, -1.19 < x < 0.5 and -0.94 < y
        // < 0, but each one glides to a different point inside it. Which point is used depends
        // only on the object's name.
        if (transform.name == "L_Obj_11")
        {
            if (gameObject.transform.position.x > -1.19f)
            {
                if (gameObject.transform.position.x < 0.5f)
                {
                    if (gameObject.transform.position.y > -0.94f)
                    {
                        if (gameObject.transform.position.y < 0f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_11"), iTween.Hash("x", -0.83f, "y", -0.58f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_11 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_11 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // Same rectangle as L_Obj_11, but with the resting point (-0.27, -0.28).
        if (transform.name == "L_Obj_12")
        {
            if (gameObject.transform.position.x > -1.19f)
            {
                if (gameObject.transform.position.x < 0.5f)
                {
                    if (gameObject.transform.position.y > -0.94f)
                    {
                        if (gameObject.transform.position.y < 0f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_12"), iTween.Hash("x", -0.27f, "y", -0.28f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_12 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_12 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // Example: a piece at (0.5, 1.2) is inside 0 < x < 0.78 and 1 < y < 1.67, so it glides to
        // (0.4, 1.3).
        if (transform.name == "L_Obj_13")
        {
            if (gameObject.transform.position.x > 0f)
            {
                if (gameObject.transform.position.x < 0.78f)
                {
                    if (gameObject.transform.position.y > 1f)
                    {
                        if (gameObject.transform.position.y < 1.67f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_13"), iTween.Hash("x", 0.4f, "y", 1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_13 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_13 Position Area Is Here");

                        }
                    }
                }
            }
        }


        // Same rectangle as L_Obj_11, but with the resting point (0.21, -0.54).
        if (transform.name == "L_Obj_14")
        {
            if (gameObject.transform.position.x > -1.19f)
            {
                if (gameObject.transform.position.x < 0.5f)
                {
                    if (gameObject.transform.position.y > -0.94f)
                    {
                        if (gameObject.transform.position.y < 0f)
                        {
                            iTween.MoveTo(GameObject.Find("L_Obj_14"), iTween.Hash("x", 0.21f, "y", -0.54f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                            Destroy(gameObject.GetComponent<Drag_Level_3>());
                            OnMouseUp();

                            GameManager.Instance.b_isObj_14 = true;

                            GameObject.Find("Obj_Place_Sound").GetComponent<AudioSource>().Play();

                            Debug.Log("L_Obj_14 Position Area Is Here");

                        }
                    }
                }
            }
        }


        #endregion  Placement

    }

    /// <summary>
    /// Called by Unity when the button is released, and called directly by each snap block. So
    /// after a snap the cursor comes back and the Up event fires even though the button is still
    /// held.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;

   

        // On a snap this fires during the same drag frame, after the Move event and before the
        // placed flag is set.
        if (ActionUpEvent != null)
            ActionUpEvent();
    }



}
