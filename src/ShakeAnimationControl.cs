using UnityEngine;

/// <summary>
/// Shakes the object horizontally for 5 steps of 0.1 s each (0.5 s). The sideways offset reaches
/// 10% of the object's width.
/// </summary>
public class ShakeAnimationControl : MonoBehaviour
{
    // Move time in sec
    private static readonly float ANIME_STEP_TIME_SEC = 0.1f;


    // Number of shake
    private static readonly int ANIME_STEP_COUNT = 5;

    // Total time of the animation
    private static readonly float ANIME_TOTAL_TIME_SEC = ANIME_STEP_COUNT * ANIME_STEP_TIME_SEC;

    // This is value percet of the total object size
    private static readonly float ANIME_MAX_POSITION_VAR = 0.1f;

    // Are we aniumating
    private bool isAnimating;

    // Are we aniumating
    private float animationStartTime;

    // The scrree usable
    public Rect screenRect = new Rect(0, 0, Screen.width, Screen.height);

    // group Size
    private float ObjectSize;

    // Temporary position changer
    private Vector3 newPosition = new Vector3(0, 0, 0);

    // The initial position
    private Vector3 OriginalPosition = new Vector3(0, 0, 0);

    // Set animation in the opossite direction
    private bool changeDirection = false;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        UpdateAnimationIfNeeded();
    }

    /** 
     * 
     * Start shake animation
     * 
     */
    public void StartShakeAnimation()
    {
        // Only when ir's stoped
        if (isAnimating)
        {
            // A call made during a shake is ignored, so the original position is never recorded at
            // an offset.
            return;
        }

        // Toggel and get time
        isAnimating = true;
        animationStartTime = Time.time;

        // Save original position and caluclare size of the gameobject
        OriginalPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
        // The width is the object's anchor span times the screen width. Example: anchors 0.2 to
        // 0.4 on a 1000 px screen give 200 px, for a peak offset of 20 px.
        ObjectSize = (gameObject.GetComponent<RectTransform>().anchorMax.x - gameObject.GetComponent<RectTransform>().anchorMin.x) * screenRect.xMax;

        // Default Value
        newPosition.y = OriginalPosition.y;
        newPosition.z = OriginalPosition.z;
    }

    /** 
     * 
     * Check if is animating shake
     * 
     */
    public bool IsAnimatingShake()
    {
        return isAnimating;
    }

    /**
     * Update animation position if needed
     */
    private void UpdateAnimationIfNeeded()
    {
        if (!isAnimating)
        {
            return;
        }

        // Gets position by tiem and animation total time length
        newPosition.x = OriginalPosition.x - GetRelativePositionByTime(Time.time - animationStartTime);
        // On the last frame the offset is 0, so the object ends back at its original x.
        gameObject.transform.position = newPosition;

        // Stop anim
        if (Time.time - animationStartTime > ANIME_TOTAL_TIME_SEC)
        {
            isAnimating = false;
        }
    }

    /*
     * Gets relative position problin on a sincrony line to express the movegmente on UI
     * 
     */
    private float GetRelativePositionByTime(float timeSec)
    {
        // Start position
        float result = 0;

        // Stop animaton
        if (timeSec >= ANIME_TOTAL_TIME_SEC)
        {
            return result;
        }

        // Gets step index based on the time on sec step and total number of animation steps
        int stepIndex = (int)(timeSec / ANIME_STEP_TIME_SEC);

        // If the index is odd direction is negative ober wise is positive
        float varDir = 1.0f;
        // Odd steps shake in the opposite direction, which makes the object go back and forth.
        if (stepIndex % 2 == 1)
        {
            varDir = -1.0f;
        }

        // Change direction if needed
        if (changeDirection)
        {
            varDir *= -1.0f;
        }

        //Gets current step sec, this is 0 to ANIME_STEP_TIME_SEC/2 to get sicrony from 0 - 360º
        float currentStepSec = timeSec - ANIME_STEP_TIME_SEC * stepIndex;
        float currentStepMaxPos = varDir * ANIME_MAX_POSITION_VAR * ObjectSize;

        // Check if we ar on the first half of the step counter and increase razor position
        if (currentStepSec <= ANIME_STEP_TIME_SEC / 2)
        {
            // The offset rises linearly to its peak at the middle of the step (0.05 s) and falls
            // back to 0 by the end of the step.
            result = (currentStepSec / (ANIME_STEP_TIME_SEC / 2.0f)) * currentStepMaxPos;
            return result;
        }

        //Otherwise descrease razio position
        currentStepSec -= ANIME_STEP_TIME_SEC / 2.0f;
        result = currentStepMaxPos - ((currentStepSec / (ANIME_STEP_TIME_SEC / 2.0f)) * currentStepMaxPos);
        return result;
    }

    /** 
     * Set shake Direction order Usefull to reumse a shared
     * 
     */
    public void SetShakeDirectionOrder(bool isOpositeDirection)
    {
        changeDirection = isOpositeDirection;
    }
}
