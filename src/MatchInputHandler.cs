using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Reads only the first touch and records which station a touch started on, which one it ended on,
/// and whether they were the same station (a simple tap).
/// </summary>
public class MatchInputHandler : MonoBehaviour
{
    /**
     * Current touch location
     */
    private Vector2 mTouchCurrentScreenPos;

    /**
     *  When touch starts gameobject where reference the touch
     */
    public GameObject StartedTouchObject;

    /**
     *  When rouch finished gameobject where reference the touch
     */
    public GameObject FinishedTouchObject;

    /**
    *  When rouch finished gameobject where reference the touch and is the exact same as touch start
    */
    public GameObject SimpleTouchObject;

    /**
     *  Used to check if the touch start or end was over object
     */
    public bool startTouchOverObject;

    /// <summary>
    /// Never read in this class.
    /// </summary>
    private Touch lastFakeTouch = new Touch();

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        UpdateCheckTouches();
    }

    /**
     * 
     * Check touch and update input attribute
     * 
     */
    void UpdateCheckTouches()
    {
        // Get first touch
        Touch? currentTouch = GetFirstTouch();

        // If there is no touch clean touch objects
        if (currentTouch == null)
        {
            // These fields stay set only for frames with an active touch, so a consumer must read
            // them before the finger lifts.
            CleanTouchObjects();
            return;
        }
        Touch nonNullTouche = (Touch)currentTouch;
        // Set current screen position
        mTouchCurrentScreenPos = nonNullTouche.position;

        // Started touch
        if (nonNullTouche.phase == TouchPhase.Began)
        {
            // Saved with the fingerId. The start handler also checks the parameterless overload,
            // which on touch devices may not detect the finger; the end handler checks the finger.
            startTouchOverObject = EventSystem.current.IsPointerOverGameObject(nonNullTouche.fingerId);
            HandleStartedTouch();
        }
        // Touch moved
        if (nonNullTouche.phase == TouchPhase.Moved)
        {
            HandleDraggedTouch();
        }
        // Touch Ended
        if (nonNullTouche.phase == TouchPhase.Ended)
        {
            HandleFinishedTouch(nonNullTouche.fingerId);
        }
    }

    /** 
     * Clean all touch game objects
     * 
     */
    private void CleanTouchObjects()
    {
        StartedTouchObject = null;
        FinishedTouchObject = null;
        SimpleTouchObject = null;
    }

    /** 
     * Handle start touch
     * 
     */
    private void HandleStartedTouch()
    {
        // Raycast if we are touching something valid
        if (EventSystem.current.IsPointerOverGameObject() || startTouchOverObject)
        {
            PointerEventData eventData = new PointerEventData(EventSystem.current);
            eventData.position = mTouchCurrentScreenPos;
            List<RaycastResult> raycastResults = new List<RaycastResult>();

            // Read result of all objects in the touch point
            EventSystem.current.RaycastAll(eventData, raycastResults);

            foreach (UnityEngine.EventSystems.RaycastResult hit in raycastResults)
            {
                // Every hit is checked, so when several stations overlap, the last one in the
                // raycast order wins.
                if (hit.gameObject.GetComponent<MatchActionPosition>() != null)
                {
                    StartedTouchObject = hit.gameObject;
                }
                else if (hit.gameObject.GetComponent<FollowTouchControl>() != null)
                {
                    // A dragged follow object counts as the station it follows.
                    StartedTouchObject = hit.gameObject.GetComponent<FollowTouchControl>().followGameObject;
                }
            }
        }
    }


    private void HandleDraggedTouch()
    {
    }

    /** 
   * Handle ened touch
   * 
   */
    private void HandleFinishedTouch(int fingerId)
    {
        // Raycast if we are touching something valid
        if (EventSystem.current.IsPointerOverGameObject(fingerId) || startTouchOverObject)
        {
            PointerEventData eventData = new PointerEventData(EventSystem.current);
            eventData.position = mTouchCurrentScreenPos;
            List<RaycastResult> raycastResults = new List<RaycastResult>();

            // Read result of all objects in the touch point
            EventSystem.current.RaycastAll(eventData, raycastResults);

            foreach (RaycastResult hit in raycastResults)
            {
                //drag from start to end
                if (hit.gameObject.GetComponent<MatchActionPosition>() != null)
                {
                    FinishedTouchObject = hit.gameObject;
                }

                // Ony one FollowTouchControl is expected (ingredient or tool)
                else if (hit.gameObject.GetComponent<FollowTouchControl>() != null)
                {
                    FinishedTouchObject = hit.gameObject.GetComponent<FollowTouchControl>().followGameObject;
                }
            }

            // Touch end equals touch start
            if (StartedTouchObject == FinishedTouchObject)
            {
                // If both are null this also sets null. If the end hits nothing,
                // FinishedTouchObject keeps its value from earlier.
                SimpleTouchObject = FinishedTouchObject;
            }
        }
    }

    /**
    * Return the first touch 
    * 
    */
    private Touch? GetFirstTouch()
    {
        if (Input.touchCount >= 1)
        {
            return Input.GetTouch(0);
        }
        return null;
    }

}
