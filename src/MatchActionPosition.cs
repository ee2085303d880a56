using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One kitchen station. It holds a single ingredient, or a stack of them when it is the tray plate,
/// and runs the timed transformation, status bar and tap hint for that ingredient.
/// </summary>
public class MatchActionPosition : MonoBehaviour
{
    // Reference to OneburgerGameManager
    private OneburgerGameManager oneburgerGame;

    // Position type of the position
    private OneburguerIngredientPositionType positionType;

    // Is the position blocked
    public bool isBlockedPosition;

    // Current ingredient on the position
    public OneburguerIngredient currentIngredient;

    // Reference animation spop
    public GameObject AnimationSpot;

    // Reference to Block Image
    public GameObject BlockImage;

    // Reference to status bar
    public GameObject StatusBar;

    // Reference to tap anim
    public GameObject TapAnim;

    // Check if is empty position
    private bool isEmptyPosition = true;

    // Is animating tap
    private bool isAnimatingTap = false;

    // Current anim sprite index
    private int currentAnimeSpriteIndex = 0;

    // Anim direction   
    private int animeDir = 1;

    // Last sprite change time
    private float lastSpriteChangeTime;

    // Tap Anim try    
    private int tapAnimTry = 0;

    // Consecutive Tap Count  
    private int consecutiveTapCount = 0;

    // Last tap time  
    private float lastTapTime = 0;

    // Reference to list of childs on the plate
    public List<OneburguerIngredient> currentIngredientList;

    // List of ingredient images correspoingding to each ingredients
    private List<GameObject> burgerIngredientImageList;


    // Check if the position is aniomating
    private bool isAnimatingTranformation;

    // When the tranformation started
    private float tranformAnimationStartTime;

    // Rotation of the tap hint's wobble on even sprite indexes
    private static readonly Vector3 tiltClockwiseEuler = new Vector3(0, 0, -5);

    // Rotation of the tap hint's wobble on odd sprite indexes
    private static readonly Vector3 tiltAnticlockwiseEuler = new Vector3(0, 0, 5);

    // Rotation of the station at rest
    private static readonly Vector3 uprightEuler = new Vector3(0, 0, 0);

// Use this for initialization
void Start()
    {
        // Read in Start, not Awake, so the game manager's static instance has to exist before the
        // first frame; every later method dereferences it.
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        // The station type comes from the GameObject tag, so a retagged station behaves as a
        // different type.
        positionType = OneburguerIngredientPositionType.GetPositionTypeByName(gameObject.tag);

        // If is istart plate defain the initial ingredient
        if (positionType.IsIngredientFont)
        {
            // A source station is never empty: whenever it is consumed it makes a fresh
            // ingredient, so it can be drawn from without limit.
            isEmptyPosition = false;
            currentIngredient = new OneburguerIngredient(OneburgerIngredientType.GetIngredientByFont(positionType));
        }
        // If is plate prepare array of childs
        if (positionType == OneburguerIngredientPositionType.TRAY_PLATE)
        {
            // Only the tray plate allocates these lists. On any other station they stay null, and
            // the tray-only code paths are the only ones that touch them.
            currentIngredientList = new List<OneburguerIngredient>();
            burgerIngredientImageList = new List<GameObject>();
        }
}

// Update is called once per frame
void Update()
    {
        // Runs every frame but returns at once unless a timed transformation is in progress.
        AnimateTransformationIfNeeded();
    }

    /**
     * 
     * Check if the ingredient type can match on this position
     * can be used to test if can combine 
     * 
     */
    public bool CheckCombineMatch(OneburgerIngredientType ingredientType)
    {
        // Not a combine ingredient
        if (ingredientType.TransformationType != OneburguerIngredientTransformType.COMBINE)
        {
            // Anything that is not a combine ingredient passes this check, whatever the station
            // holds.
            return true;
        }

        // No ingredient defined for combining... something is wrong
        if (ingredientType.CombineIngredientType == null)
        {
            return false;
        }
        // If is empty can't combine with empty
        if (isEmptyPosition)
        {
            // Checked before currentIngredient is read, because currentIngredient is null while
            // the station is empty.
            return false;
        }

        // If is the correct ingredient to combined return true
        if (ingredientType.CombineIngredientType == currentIngredient.GetIngredientType())
        {
            return true;
        }

        // If not 
        return false;
    }

    /**
     * 
     * On click the position can be blocked
     * 
     */
    public void SetBlockedState(bool block)
    {
        isBlockedPosition = block;
        if (BlockImage != null)
        {
            BlockImage.SetActive(block);
        }
    }

    /**
     * 
     * Consume the current Ingredient 
     * This should be call only at the final product and the final product is send to the client
     * 
     */
    public void ConsumeIngredient()
    {
        // Fix ingredient trash plate
        oneburgerGame.TrashModeCheckPending = true;

        // Reset all actions
        if (positionType.IsIngredientFont)
        {
            currentIngredient = new OneburguerIngredient(OneburgerIngredientType.GetIngredientByFont(positionType));
            // A source station only replaces its ingredient. Its sprite, status bar and tap hint
            // are left alone, and the method ends here.
            return;
        }
        // Reeset tray if is plate and remove all children
        else if (positionType == OneburguerIngredientPositionType.TRAY_PLATE)
        {
            // Clean list
            currentIngredientList.Clear();

            // Remove Children
            for (int i = 0; i < burgerIngredientImageList.Count; i++)
            {
                //Destroy child
                burgerIngredientImageList[i].SetActive(false);
                // The object is deactivated before Destroy because Destroy takes effect at the end
                // of the frame, and it would otherwise still be drawn until then.
                Destroy(burgerIngredientImageList[i]);
            }
            //Clear arrat           
            burgerIngredientImageList.Clear();

            // Update sprit to plate
            gameObject.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetEmptySprite();
            // The tray keeps isEmptyPosition true the whole time, so IsEmptyPosition never reports
            // a loaded tray; its contents are in currentIngredientList.
            return;
        }
        else
        {
            // Reset ingredient and sprite
            isEmptyPosition = true;
            // Setting this to null means any later call that reads currentIngredient without
            // checking emptiness first will throw.
            currentIngredient = null;
            gameObject.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetEmptySprite();

            // Reset anim sprite to idle if this is the case
            if (AnimationSpot != null)
            {
                AnimationSpot.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetAnimIdleSprite(positionType);
            }
        }

        // Remove Animation if was animating and was interrupted
        if (isAnimatingTranformation)
        {
            // Only plain stations reach this step. A consumed station with a running timer would
            // otherwise keep animating with a null ingredient in Update.
            isAnimatingTranformation = false;
            HideStatusBar();
            if (isAnimatingTap)
            {
                StopTapAnimation();
            }
        }
    }

    /**
     * 
     * Return the ingredient define for the position
     * 
     */
    public OneburguerIngredient GetPositionIngredient()
    {
        return currentIngredient;
    }

    /**
     *
     * Add ingredient
     * 
     */
    public void AddIngredient(OneburguerIngredient ingredient)
    {
        // Check if the position is a tray position
        if (positionType == OneburguerIngredientPositionType.TRAY_PLATE)
        {
            // Special case current position will be the new one to help de counter calculation base on last ingredient type
            currentIngredient = ingredient;

            //  Start position transformation animation if needed
            StartTransformationIfNeeded();

            //  Add current ingredint
            currentIngredientList.Add(ingredient);

            //  Update sprite if needed
            UpdatePlateSprites();

            // The tray returns before isEmptyPosition is cleared, so it stays marked as empty.
            return;
        }

        // Toggle state
        currentIngredient = ingredient;
        // Cleared before StartTransformationIfNeeded, so an instant transformation sees a filled
        // station when it picks its special sprite.
        isEmptyPosition = false;

        //  Update ingredient sprite if needed
        if (positionType.IsIngredientVisible)
        {
            // Update sprit to plate
            gameObject.GetComponent<Image>().sprite 
                = oneburgerGame.textureManager.GetIngredientSprite(
                                            currentIngredient.GetIngredientType(),
                                            0,
                                            oneburgerGame.selectedStore);
        }

        //  Start position transformation animation if needed
        StartTransformationIfNeeded();

        //  Animate ingredient if is on tray
        AnimateTrayIngredientIfNeeded();
    }

    /**
     * Aniate tru ingredient if is Burger Tray Ingredient
     * 
     */
    private void AnimateTrayIngredientIfNeeded()
    {
        // Check if is on tray
        if (positionType != OneburguerIngredientPositionType.TRAY_SIDE
            && positionType != OneburguerIngredientPositionType.TRAY_SOFTDRINK)
        {
            // Only tray side and soft-drink stations carry IngredientTrayAnimationControl. On any
            // other type, GetComponent would return null here.
            return;
        }

        // Gets animation control and do animation 
        gameObject.GetComponent<IngredientTrayAnimationControl>().AnimateIngredientOnTray();
    }

    /**
    *
    * Check if the hot plate can be used on current status
    * 
    */
    public bool ChangeIngredientByAction(OneburgerIngredientType newIngredient)
    {
        // Check if the current contain an ingredient 
        // can't do nothing if is empty
        if (isEmptyPosition)
        {
            // Checked first because currentIngredient is null while the station is empty.
            return false;
        }

        // Only ingredient that required action and the match is ok can be changed
        if (currentIngredient.GetIngredientType().TransformationType != OneburguerIngredientTransformType.ACTION_REQUIRED)
        {
            // Only an ingredient waiting for a player action can change. Calling this while a
            // timed transformation runs returns false and leaves the timer as it is.
            return false;
        }

        // Transform ingredinet
        currentIngredient.TransformToDefinedIngredient(newIngredient);

        // Start transformation if needed (ex. gril)
        StartTransformationIfNeeded();

        // Trash ingredient if changed
        oneburgerGame.TrashModeCheckPending = true;

        return true;
    }

    /**
     * 
     * Start transformation animation if needed
     * 
     */
    private void StartTransformationIfNeeded()
    {
        // No transformation needed
        if (currentIngredient.GetIngredientType().TransformationType == OneburguerIngredientTransformType.DONT_CHANGE)
        {
            // NONE stays as it is: no timer and no sprite change.
            return;
        }

        // Instant and combine transformations happen at once.
        if (currentIngredient.GetIngredientType().TransformationType == OneburguerIngredientTransformType.INSTANT
            || currentIngredient.GetIngredientType().TransformationType == OneburguerIngredientTransformType.COMBINE)
        {
            // Transform Immediatly
            TransformIngredient();
            // Instant and combine types skip the timer entirely: they transform and redraw in the
            // same call.
            UpdateWithSpecialSpriteIfNeeded();
            return;
        }

        // Action required transformation need another action. 
        if (currentIngredient.GetIngredientType().TransformationType == OneburguerIngredientTransformType.ACTION_REQUIRED)
        {
            //Has to tap to trasform (hot_plate)
            return;
        }

        // Start the transformation and timer process
        isAnimatingTranformation = true;

        // Start transforation from NOW !!
        tranformAnimationStartTime = Time.time;

        // Show Status bar
        ShowStatusBar();

        // Timed types fall through to here. The elapsed time is measured from the start time on
        // each frame in AnimateTransformationIfNeeded.
        StartTapAnimationIfNeeded();
    }

    /**
   * 
   * Start the tap animation if needed
   * 
   */
    private void StartTapAnimationIfNeeded()
    {
        if (TapAnim == null)
        {
            return;
        }

        // If the user alread transformed fast over two times stop animating fast tap
        if (oneburgerGame.prefsManager.getNumberOfMatchesFinished() > 2)
        {
            // The tap hint appears only for players who have finished at most 2 matches and have
            // used the fast tap fewer than 3 times.
            return;
        }

        // If we already passed the fast tap use (3) stop animating fast tap
        if (oneburgerGame.prefsManager.GetFastTapUseCount() >= 3)
        {
            return;
        }

        // Skip first tap the tap because the ingredient animations
        tapAnimTry++;
        // The hint is skipped on the first two timed transformations of this station and shown
        // from the third on.
        if (tapAnimTry < 3)
        {
            return;
        }

        isAnimatingTap = true;
        TapAnim.SetActive(true);
    }

    /**
     * 
     * Animate tap if needed
     * 
     */
    private void AnimateTapIfNeeded()
    {
        if (!isAnimatingTap)
        {
            return;
        }
        if (TapAnim == null)
        {
            return;
        }

        float timeSinceLastUpdate = Time.time - lastSpriteChangeTime;
        // Limits sprite changes to one every 0.1 s, about 10 frames per second, whatever the frame
        // rate.
        if (timeSinceLastUpdate < 0.1f)
        {
            return;
        }

        // Unhide tap anim if needed
        if (lastTapTime + 0.8f <= Time.time && !TapAnim.activeSelf)
        {
            // The hint reappears once at least 0.8 s has passed since the last tap.
            UnhideTapAnimIfNeeded();
        }

        int spriteCount = oneburgerGame.textureManager.GetTapAnimationSpriteCount();

        // Get Current Sprite Index and validate boundaries to check direction
        if ((currentAnimeSpriteIndex >= spriteCount - 1) && animeDir > 0)
        {
            // Ping-pong through the sprites: with 4 sprites the index runs 0,1,2,3,2,1,0,1 and so
            // on.
            animeDir = -1;
        }
        else if ((currentAnimeSpriteIndex <= 0) && animeDir < 0)
        {
            animeDir = 1;
        }

        // Next sprites +/- 1 
        currentAnimeSpriteIndex = currentAnimeSpriteIndex + animeDir;

        // Change the sprite
        TapAnim.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetTapAnimationSprite(
                                            currentAnimeSpriteIndex,
                                            oneburgerGame.selectedLang);

        lastSpriteChangeTime = Time.time;


        // Rotate tap if needed 
        if (animeDir > 0 && TapAnim.activeSelf)
        {
            // While the index climbs and the hint is visible, the rotation of the whole station
            // alternates between -5 and +5 degrees, so the station wobbles.
            if (currentAnimeSpriteIndex % 2 == 0)
            {
                GetComponent<RectTransform>().rotation = Quaternion.Euler(tiltClockwiseEuler);
            }
            else
            {
                GetComponent<RectTransform>().rotation = Quaternion.Euler(tiltAnticlockwiseEuler);
            }
        }
        else
        {
            GetComponent<RectTransform>().rotation = Quaternion.Euler(uprightEuler);
        }
    }

    /**
     *
     *  Called when user click on first tap to forece transforation to end
     *  
     */
    public void DoFastTransform()
    {
        // Only when is animating
        if (!isAnimatingTranformation)
        {
            return;
        }

        // Move Time back to fast transformation
        tranformAnimationStartTime -= oneburgerGame.remoteConfigManager.GetFastTransformSpeed();

        // Play speed up sound
        oneburgerGame.soundManager.playSpeedUp();

        // Update animation / transform animation
        AnimateTransformationIfNeeded();

        if (isAnimatingTap)
        {
            HideTapAnimIfNeeded();
        }
    }

    /**
    * 
    * Hide Tap animation  if needed
    * 
    */
    private void HideTapAnimIfNeeded()
    {
        // Only whe animating tap
        if (!isAnimatingTap)
        {
            return;
        }

        // Count only two tap
        consecutiveTapCount++;
        lastTapTime = Time.time;

        // A single tap keeps the hint visible; the second consecutive tap hides it.
        if (consecutiveTapCount < 2)
        {
            return;
        }

        // If is the last tap, set the fast tap as used 
        if (consecutiveTapCount == 5)
        {
            // Recorded only when the count is exactly 5. It is reset to 0 when the hint reappears,
            // so the player needs 5 taps without a break of 0.49 s or more.
            oneburgerGame.prefsManager.SetFastTapAsUsed();
        }

        TapAnim.SetActive(false);
        GetComponent<RectTransform>().rotation = Quaternion.Euler(uprightEuler);
    }

    /**
    * 
    * Unhide Tap animation  if needed
    * 
    */
    private void UnhideTapAnimIfNeeded()
    {
        // Only whe animating tap
        if (!isAnimatingTap)
        {
            return;
        }
        // This inner threshold of 0.49 s is below the caller's 0.8 s, so when the caller runs it
        // does not block.
        if (lastTapTime + 0.49f > Time.time)
        {
            return;
        }

        // Reset tap consecutive count
        consecutiveTapCount = 0;

        TapAnim.SetActive(true);
    }

    /**
    * 
    * Hiden the tap animation
    *
    */
    private void StopTapAnimation()
    {
        //If hasn't tap anim return
        if (TapAnim == null)
        {
            return;
        }

        // Stop
        isAnimatingTap = false;

        // Hide animation
        TapAnim.SetActive(false);

        //  reset consecutive count
        consecutiveTapCount = 0;

        // fix rotation
        GetComponent<RectTransform>().rotation = Quaternion.Euler(uprightEuler);
    }

    /**
     * 
     *   Shows a status bar or other feedback that a transforamtion is happening
     * 
     */
    private void ShowStatusBar()
    {
        if (StatusBar == null)
        {
            return;
        }

        // Reset Bar Status to 0
        StatusBar.GetComponentInChildren<StatusBarControl>().setProgressStatus(0);
        StatusBar.SetActive(true);
        // Alpha is restored to 1 in case other code faded the bar out.
        OneburgerUtil.ChangeImageAlpha(StatusBar.GetComponent<Image>(), 1f);

    }

    /**
     * 
     *   Hides  a status bar or other feedback that a transforamtion is happening
     * 
     */
    private void HideStatusBar()
    {
        if (StatusBar == null)
        {
            return;
        }

        StatusBar.SetActive(false);
    }

    /**
       * 
       *  Update the status bar with the percent of completation until full transformation 
       * 
       */
    private void UpdateStatusBarProgress(float percent)
    {
        if (StatusBar == null)
        {
            return;
        }

        // No progress is written while the bar is hidden, for example after HideStatusBar.
        if (!StatusBar.activeSelf)
        {
            return;
        }

        if (StatusBar.GetComponentInChildren<StatusBarControl>() == null)
        {
            return;
        }

        StatusBar.GetComponentInChildren<StatusBarControl>().setProgressStatus(percent);
    }

    /**
     * 
     * Check if is animating transformation
     * 
     */
    public bool IsAnimatingTranformation()
    {
        return isAnimatingTranformation;
    }

    /**
     * 
     *  Do the transformation animation and transofmrs the ingredient
     * 
     */
    private void AnimateTransformationIfNeeded()
    {
        if (!isAnimatingTranformation)
        {
            return;
        }
        // Get availability element associated to position
        OneBurgerAcquisitionElements positionAvailabilityElement = null;
        if (gameObject.GetComponent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponent<ElementAvailabilityControl>().AcquisitionElement;
        }
        else if (gameObject.GetComponentInParent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponentInParent<ElementAvailabilityControl>().AcquisitionElement;
        }

        // Get time to transformt
        float transformTime = currentIngredient.GetIngredientType().TransformTimeSec
                + oneburgerGame.upgradeManager.GetUpgradeAdjustValue(oneburgerGame.selectedStore,
                                                                OneburgerAcquisitionUpgradeType.SPEED,
                                                                currentIngredient.GetIngredientType(),
                                                                positionAvailabilityElement);

        // Never Transform faster than 100ms
        if (transformTime < 0.1f)
        {
            transformTime = 0.1f;
        }

        // Update progress
        float elapsedTime = Time.time - tranformAnimationStartTime;

        // Update Status bar with current status
        UpdateStatusBarProgress(elapsedTime / transformTime);

        // Update animation to show changes in the transformation --> Update curren ingredients
        UpdateIngredientTranformAnimIfNeeded(elapsedTime);

        // Update animation to show changes in the transformation --> Update position repectively
        UpdatePositionTranformAnimIfNeeded(elapsedTime);

        // Animation complete, remove animation, remove bar, transform ingredient, update sprite
        if (transformTime <= elapsedTime)
        {
            // Cleared first so the next Update does not transform the same ingredient again.
            isAnimatingTranformation = false;
            StopTapAnimation();
            TransformIngredient();
            HideStatusBar();
            UpdateWithSpecialSpriteIfNeeded();
            oneburgerGame.soundManager.playTransformationCompleteSound();
        }

        //Animate tap
        AnimateTapIfNeeded();
    }

    /**
     * 
     *  Update position transformation animation if needed (iceream machine)
     * 
     */
    private void UpdatePositionTranformAnimIfNeeded(float animTime)
    {
        if (!positionType.HasTransformAnimation)
        {
            return;
        }

        // Get availability element associated to position
        OneBurgerAcquisitionElements positionAvailabilityElement = null;
        if (gameObject.GetComponent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponent<ElementAvailabilityControl>().AcquisitionElement;
        }
        else if (gameObject.GetComponentInParent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponentInParent<ElementAvailabilityControl>().AcquisitionElement;
        }

        // Get time to transformt
        float transformTime = currentIngredient.GetIngredientType().TransformTimeSec
                + oneburgerGame.upgradeManager.GetUpgradeAdjustValue(oneburgerGame.selectedStore,
                                                                OneburgerAcquisitionUpgradeType.SPEED,
                                                                currentIngredient.GetIngredientType(),
                                                                positionAvailabilityElement);

        // Never Transform faster than 100ms
        if (transformTime < 0.1f)
        {
            transformTime = 0.1f;
        }
        // The station's own image tracks the animation progress; this is used by stations with a
        // position animation, such as the shake machine.
        gameObject.GetComponent<Image>().sprite
           = oneburgerGame.textureManager.GetPositionAnimationSprite(
                                                        positionType,
                                                        transformTime,
                                                        animTime,
                                                        currentIngredient.GetIngredientType(),
                                                        oneburgerGame.selectedStore);
    }

    /**
     * 
     *  Update ingredint transformation animation if needed (iceream)
     * 
     */
    private void UpdateIngredientTranformAnimIfNeeded(float animTime)
    {
        if (!currentIngredient.GetIngredientType().HasTransformAnimation)
        {
            return;
        }

        // Get availability element associated to position
        OneBurgerAcquisitionElements positionAvailabilityElement = null;
        if (gameObject.GetComponent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponent<ElementAvailabilityControl>().AcquisitionElement;
        }
        else if (gameObject.GetComponentInParent<ElementAvailabilityControl>() != null)
        {
            positionAvailabilityElement = gameObject.GetComponentInParent<ElementAvailabilityControl>().AcquisitionElement;
        }

        // Get time to transformt
        float transformTime = currentIngredient.GetIngredientType().TransformTimeSec
                + oneburgerGame.upgradeManager.GetUpgradeAdjustValue(oneburgerGame.selectedStore,
                                                                OneburgerAcquisitionUpgradeType.SPEED,
                                                                currentIngredient.GetIngredientType(),
                                                                positionAvailabilityElement);

        // Never Transform faster than 100ms
        if (transformTime < 0.1f)
        {
            transformTime = 0.1f;
        }

        // Default anivmation over item "Hot Plate"
        if (!currentIngredient.GetIngredientType().IsOutsideAnimation)
        {
            gameObject.GetComponent<Image>().sprite
                = oneburgerGame.textureManager.GetIngredientAnimationSprite(
                                            currentIngredient.GetIngredientType().NextIngredientType,
                                            transformTime,
                                            animTime);

            // For grill only, when the burger is in half time the position image get's wet...!
            if (positionType == OneburguerIngredientPositionType.HOT_PLATE)
            {
                // On the hot plate the special sprite goes on AnimationSpot, so the hot plate
                // needs AnimationSpot set.
                AnimationSpot.GetComponent<Image>().sprite
                    = oneburgerGame.textureManager.GetPositionSpecialSprite(positionType,
                                                                            currentIngredient.GetIngredientType(),
                                                                            oneburgerGame.selectedStore);
            }
            return;
        }

        // Animate outside the position 
        if (AnimationSpot == null)
        {
            return;
        }

        AnimationSpot.GetComponent<Image>().sprite
            = oneburgerGame.textureManager.GetIngredientAnimationSprite(
                                        currentIngredient.GetIngredientType().NextIngredientType,
                                        transformTime,
                                        animTime);
    }

    /**
     * 
     *  Transform ingredient and remove animation if needed
     *  This should be called when the anim finished
     * 
     */
    private void TransformIngredient()
    {
        // Remove animtion if needed
        if (currentIngredient.GetIngredientType().IsOutsideAnimation && AnimationSpot != null)
        {
            AnimationSpot.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetAnimIdleSprite(positionType);
        }

        // Transform ingredient
        currentIngredient.TransformToNextIngredient();

        // Update sprit to plate
        gameObject.GetComponent<Image>().sprite 
            = oneburgerGame.textureManager.GetIngredientSprite(
                                            currentIngredient.GetIngredientType(),
                                            0,
                                            oneburgerGame.selectedStore);

        // Fix ingredient trash plate
        oneburgerGame.TrashModeCheckPending = true;
    }

    /**
     * 
     *  Update sprite if the positions has a final plate
     * 
     */
    private void UpdateWithSpecialSpriteIfNeeded()
    {
        // No special draws
        if (!positionType.HasSpecialSpriteWhenNotEmpty)
        {
            return;
        }

        // If was empty update out
        if (IsEmptyPosition())
        {
            if (positionType == OneburguerIngredientPositionType.HOT_PLATE)
            {
                // On the hot plate the base image holds the ingredient, so only the overlay on
                // AnimationSpot is cleared.
                AnimationSpot.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetEmptySprite();
            }
            else
            {
                gameObject.GetComponent<Image>().sprite = oneburgerGame.textureManager.GetEmptySprite();
            }
            return;
        }

        // Check if was transformed insido a full plater or hot plate
        Sprite tempSprite
            = oneburgerGame.textureManager.GetPositionSpecialSprite(positionType, 
                                            currentIngredient.GetIngredientType(),
                                            oneburgerGame.selectedStore);

        if (tempSprite == null)
        {
            // A missing special sprite falls back to the empty sprite, never to a null sprite.
            tempSprite = oneburgerGame.textureManager.GetEmptySprite();
        }

        if (positionType == OneburguerIngredientPositionType.HOT_PLATE)
        {
            AnimationSpot.GetComponent<Image>().sprite = tempSprite;
        }
        else
        {
            gameObject.GetComponent<Image>().sprite = tempSprite;
        }
    }

    /**
     * 
     *  Check if position is empy
     * 
     */
    public bool IsEmptyPosition()
    {
        return isEmptyPosition;
    }

    /**
     * 
     *  Check if position is blocked
     * 
     */
    public bool IsBlockedPosition()
    {
        return isBlockedPosition;
    }

    /**
     * 
     *   Return true if is final position
     *   
     */
    public bool IsFinalPosition()
    {
        return positionType.IsFinalPosition;
    }

    /**
     * 
     *  Return the position type
     * 
     */
    public OneburguerIngredientPositionType GetPositionType()
    {
        return positionType;
    }


    /**
     * 
     *  Updates plate sprites to ingredient list 
     *  Each child with in the plate is an invisible gameobject with an image
     * 
     */
    private void UpdatePlateSprites()
    {
        // If there is nothing on the tray show empty Sprite
        if (currentIngredientList.Count == 0)
        {
            GetComponent<Image>().sprite = oneburgerGame.textureManager.GetEmptySprite();
        }
        // When firt ingredient is added show plate sprite, stack will start from there
        else if (currentIngredientList.Count == 1)
        {
            // The plate sprite is set only when the first item arrives; the items stack as child
            // images above it.
            GetComponent<Image>().sprite = oneburgerGame.textureManager.GetPlateSprite(oneburgerGame.selectedStore);
        }

        // Add Childs
        for (int i = 0; i < currentIngredientList.Count; i++)
        {
            // Child alread exist and shouldn't change
            if (burgerIngredientImageList.Count > i)
            {
                // Existing child images are kept, so only the items added since the last call get
                // new children. Child i always matches list index i.
                continue;
            }

            // Create child and define the parent
            GameObject newImage = new GameObject();
            Image childImage = newImage.AddComponent<Image>();

            // Update image and parent
            childImage.sprite
                = oneburgerGame.textureManager.GetIngredientSprite(currentIngredientList[i].GetIngredientType(),
                                                                i,
                                                                oneburgerGame.selectedStore
                                                                );
            // Attached to the plate first so that the size and position below are in the plate's
            // local space.
            newImage.GetComponent<RectTransform>().SetParent(transform);

            // Update postitions based on the diameter of the plate
            float ingredientImageWidth = GetComponent<RectTransform>().sizeDelta.x * 0.6f;

            // Force scale not rotation
            newImage.GetComponent<RectTransform>().sizeDelta
                = new Vector2(ingredientImageWidth, ingredientImageWidth / OneburgerConfigConstants.INGREDIENT_IMAGE_WIDTH_HEIGHT_PARAM);
            newImage.GetComponent<RectTransform>().localScale = GetComponent<RectTransform>().localScale;

            // Stack up each ingredient
            newImage.GetComponent<RectTransform>().localPosition
                = new Vector3(0, (i + 1) * newImage.GetComponent<RectTransform>().rect.height * 0.2f, 0);

            // Add Anim control
            newImage.AddComponent<IngredientTrayAnimationControl>();
            newImage.SetActive(true);

            // Add to List
            burgerIngredientImageList.Add(newImage);

            // Animate ingredint ingredient
            newImage.GetComponent<IngredientTrayAnimationControl>().AnimateIngredientOnTray();
        }
    }
}
