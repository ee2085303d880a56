/*
 * Runs one store's match scene. Each frame, Update refreshes the ad banner area, then in play mode
 * advances the day clock and handles one tap, and it also drives the two tray animations and the
 * Escape key. A tap moves an ingredient from its MatchActionPosition to the most upgraded free
 * position tagged with the ingredient's next position type. Each move re-checks the tray against
 * the current order and then either shakes the tray (wrong item) or slides it away (delivered),
 * which swaps in a new order. ChangePlayMode switches between the idle, playing, shop and
 * end-of-day panels; entering idle queues at most one tip, rating prompt or interstitial. Shared
 * state lives in the oneburgerGame singleton (currentMatch, prefsManager, the managers) and in the
 * ready and animation flags below.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class MatchSceneManager : MonoBehaviour
{
    /// <summary>
    /// Cached in Start from the static OneburgerGameManager.oneburgerGame; every other method
    /// reaches the match, prefs and managers through it, so none of them can run before Start.
    /// </summary>
    private OneburgerGameManager oneburgerGame;

    /// <summary>
    /// One UI image per burger ingredient of the current order, built by PopulateNewOrder in order,
    /// so index i shows BurgerDeliverableList[i]; SetArrowPosition indexes it by the tray plate's
    /// ingredient count, and ClearOrderObjects destroys and empties it.
    /// </summary>
    private List<GameObject> BurgerOrderObjList = new List<GameObject>();

    public MatchInputHandler InputHandler;
    public Image TopBannerBkg;

    /// <summary>
    /// Time.time of the last banner refresh; updateBannerPanelSizeIfNeeded skips work for one
    /// second after it, and setting it back to 0 forces the next call through.
    /// </summary>
    private float lastUpdateBannerPanelTime = 0;
    /// <summary>
    /// Makes the update path call ShowBannerIfNeeded once, the first time the banner refresh gets
    /// past its early returns.
    /// </summary>
    private bool hasTriedToShowBanner = false;
    /// <summary>
    /// Last banner height fraction applied to TopBannerBkg; 0 means no banner space is reserved,
    /// and a new value is applied only when it differs from this one.
    /// </summary>
    private float lastBannerHeight = 0;
    public GameObject parentCanvas;

    public int StoreId;

    /// <summary>
    /// True for the 0.1 s between StartNewDay and SetStartFalse; OnClickAction ignores taps while
    /// it is set.
    /// </summary>
    private bool isStartingNewDay = false;
    /// <summary>
    /// Set by UpdateGameClock when the day time runs out; FinishCurrentMatchIfNeeded consumes it
    /// only once neither tray animation is running.
    /// </summary>
    private bool IsFinishMatchPendind = false;

    /// <summary>
    /// Containers that UpdateDinamicUIPosIfNeeded moves down so they sit under the banner; if any
    /// of the three is unassigned, none of them is moved.
    /// </summary>
    public GameObject PlayDinamicUI;
    public GameObject IdleDinamicUI;
    public GameObject ShopDinamicUI;

    /// <summary>
    /// Current mode; the Inspector value is the starting mode that Start passes to ChangePlayMode.
    /// </summary>
    public OneburgerMatchPlayModeType MatchPlayMode;

    public GameObject OrderPaper;
    public GameObject OrderArea;
    public GameObject OrderArrow;
    /// <summary>
    /// Side and drink images of the current order; they stay null when the order has no side or
    /// drink.
    /// </summary>
    private GameObject SideOrderObj;
    private GameObject DrinkOrderObj;
    public GameObject OrderPrice;

    public GameObject Tray;
    public MatchActionPosition TrayBurguerPlate;
    public MatchActionPosition TraySideSpot;
    public MatchActionPosition TrayDrinkSpot;

    /// <summary>
    /// Per-order progress: each flag turns true when that part of the tray matches the order, or at
    /// once when the order does not ask for a drink or side. ClearOrderObjects resets all four;
    /// CleanTray resets only the three ready flags.
    /// </summary>
    private bool IsBurgerReady = false;
    private bool IsDrinkReady = false;
    private bool IsSideReady = false;
    /// <summary>
    /// CheckIfOrderIsReady may be invoked several times for one order (one per move); this flag
    /// makes only the first complete check deliver it.
    /// </summary>
    private bool OrderCheckedAsComplete = false;

    public Image ClockProgress;

    public GameObject PlayingModeGO;
    public GameObject EndMatchModeGO;
    public GameObject IdleModeGO;
    public GameObject ShopModeGO;

    public Toggle TrashModeToggle;
    public Text buyCoinsTagText;

    public Text DayIncomeCount;
    public Text DayIncomeText;

    public GameObject QuestBtn;
    public GameObject QuestPendingFlag;

    public GameObject StartMatchAnimePanel;

    /// <summary>
    /// Delivery-animation state: StartDeliveryTime is Time.time at the start, the two original
    /// positions are restored at the end, and isNewTray/isNewOrder make the tray clean and the
    /// order swap happen once each while the objects are off screen.
    /// </summary>
    bool IsAnimatingDeliveryWrong = false;
    bool IsAnimatingDelivery = false;
    float StartDeliveryTime = 0;
    Vector3 OrderOriginalPosition = new Vector3(0,0,0);
    Vector3 TrayOriginalPosition = new Vector3(0,0,0);
    bool isNewTray = false;
    bool isNewOrder = false;
    /// <summary>
    /// Widths in screen pixels, taken from the RectTransform anchor span times Screen.width when
    /// the delivery animation starts.
    /// </summary>
    float TraySize =  0;
    float OrderSize = 0;

    /// <summary>
    /// Debounce for Escape: Input.GetKey stays true on every frame the key is held, so one press is
    /// handled and further frames are ignored until ResetEscapeFlag runs 0.5 s later.
    /// </summary>
    private bool HandledEscapePress = false;

    public Text PlayBtnTxt;
    public Text OrderTxt;

    /// <summary>
    /// Order matters: selectedStore must be set before the analytics event and before
    /// ChangePlayMode, because the banner and quest checks read it. When the scene is opened with
    /// no store chosen, the Inspector StoreId picks one.
    /// </summary>
    void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;

        //starting point
        if (oneburgerGame.selectedStore == null)
        {
            oneburgerGame.selectedStore = OneburgerStoreType.GetStoreByCode(StoreId);
        }

        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.OPEN_MATCH_STORE, "StoreId", ""+oneburgerGame.selectedStore.StoreId);

        oneburgerGame.SetAvailabilityCheckAsPending();

        UpdateScreenTexts();

        ChangePlayMode(MatchPlayMode);
    }


    /// <summary>
    /// Each step returns early when its mode or flag does not apply. Playing-mode logic runs before
    /// the animation updates, so a move made this frame is checked before the animations advance.
    /// </summary>
    void Update()
    {
        updateBannerPanelSizeIfNeeded();
        UpdatePlayingMode();
        UpdateIdleMode();
        UpdateWrongDeliveryAnimationIfNeeded();
        UpdateOrderDeliveryAnimationIfNeeded();
        HandleBackBtnPressIfNeeded();
        ShowTrashModeOptionMessageIfNeeded();
    }


    /// <summary>
    /// Texts are read from translationManager once, in Start; a language change while the scene is
    /// open is not reflected.
    /// </summary>
    private void UpdateScreenTexts()
    {
        PlayBtnTxt.text = oneburgerGame.translationManager.GetPlayBtnText();
        OrderTxt.text = oneburgerGame.translationManager.GetOrderPanelTitleText();
        DayIncomeText.text = oneburgerGame.translationManager.GetCurrentIncomeText();
    }

    /// <summary>
    /// Escape first closes any visible dialog; only with no dialog open does it act on the mode. In
    /// END_MATCH it returns to idle and drops the match, and in PLAYNG it abandons the match
    /// through OnPlayingBackBtnClick.
    /// </summary>
    private void HandleBackBtnPressIfNeeded()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            if (HandledEscapePress)
                return;

            // Marked before acting, so the frames that follow while the key is still down fall
            // into the early return above.
            SetEscapeAsHandled();

            if (oneburgerGame.messageManager.HasVisibleDialog())
            {
                oneburgerGame.messageManager.CloseDialog();
                return;
            }

            if (MatchPlayMode == OneburgerMatchPlayModeType.IDLE)
            {
                OnHomeBtnClick();
                return;
            } else if (MatchPlayMode == OneburgerMatchPlayModeType.SHOP)
            {
                OnShopBackBtnClick();
                return;
            }
            else if (MatchPlayMode == OneburgerMatchPlayModeType.END_MATCH)
            {
                // The mode is changed before currentMatch is cleared; the idle-entry popups are
                // delayed by Invoke, so they run after the match is gone.
                ChangePlayMode(OneburgerMatchPlayModeType.IDLE);
                oneburgerGame.currentMatch = null;
                return;
            }
            else if (MatchPlayMode == OneburgerMatchPlayModeType.PLAYNG)
            {
                OnPlayingBackBtnClick();
                return;
            }


        }
    }

    /// <summary>
    /// Invoke calls ResetEscapeFlag by its string name, so renaming that method stops the flag from
    /// ever clearing and Escape then works only once.
    /// </summary>
    void SetEscapeAsHandled()
    {
        HandledEscapePress = true;
        Invoke("ResetEscapeFlag", 0.5f);
    }

    void ResetEscapeFlag()
    {
        HandledEscapePress = false;
    }

    /// <summary>
    /// Clock, then tap, then finish check: the frame in which the day runs out can still process
    /// one tap before FinishCurrentMatchIfNeeded looks at the pending flag.
    /// </summary>
    private void UpdatePlayingMode()
    {
        if (MatchPlayMode != OneburgerMatchPlayModeType.PLAYNG)
        {
            return;
        }
        UpdateGameClock();
        OnClickAction();
        FinishCurrentMatchIfNeeded();
    }

    private void UpdateIdleMode()
    {
        if (MatchPlayMode != OneburgerMatchPlayModeType.IDLE)
        {
            return;
        }


    }


    /// <summary>
    /// Accumulates Time.deltaTime into currentMatch.CurrentMatchTimeSec, so the day pauses while a
    /// dialog is shown. If GetMatchDayTime returned 120, then at 60 s the fill is 0.5, and at 121 s
    /// the fill is capped at 1 and the finish is flagged.
    /// </summary>
    void UpdateGameClock()
    {
        if (hasOpenModalPanel())
        {
            return;     //No tick while modal panel is open
        }

        oneburgerGame.currentMatch.CurrentMatchTimeSec += Time.deltaTime;
        ClockProgress.fillAmount = Mathf.Min(oneburgerGame.currentMatch.CurrentMatchTimeSec / oneburgerGame.remoteConfigManager.GetMatchDayTime(), 1);
        if (oneburgerGame.currentMatch.CurrentMatchTimeSec >= oneburgerGame.remoteConfigManager.GetMatchDayTime())
        {
            IsFinishMatchPendind = true;
        }

    }

    /// <summary>
    /// Any dialog visible in messageManager counts as modal here, including tips opened during
    /// play.
    /// </summary>
    private bool hasOpenModalPanel()
    {
        return oneburgerGame.messageManager.HasVisibleDialog();
    }



    /// <summary>
    /// Turns one tap into a move. It reads the tapped position's ingredient; in trash mode it
    /// discards it; otherwise it searches every object tagged with the name of the ingredient's
    /// next position type, keeps the allowed one with the highest upgrade number, moves the
    /// ingredient there and re-checks the tray.
    /// </summary>
    void OnClickAction()
    {

        // SimpleTouchObject is filled by MatchInputHandler; null means there was no tap to handle
        // this frame.
        if(InputHandler.SimpleTouchObject == null)
        {
            return;
        }


        if (MatchPlayMode != OneburgerMatchPlayModeType.PLAYNG )
        {
            return; // avoid action when different state from playing one
        }

        if (isStartingNewDay)
        {
            return;
        }


        // The tapped object is expected to carry a MatchActionPosition, and every step below reads
        // that component.
        MatchActionPosition currentElementAction = InputHandler.SimpleTouchObject.GetComponent<MatchActionPosition>();

        if (currentElementAction.IsFinalPosition())
        {
            return; // avoid action from position with ingredients combined in seqence (to build the burger)
        }

        OneburguerIngredient clickableIngredient = currentElementAction.GetPositionIngredient();
        if (clickableIngredient == null)
        {
            return; // avoid action from spots with no ingredients
        }

        //check trash mode
        if(oneburgerGame.currentMatch.IsTrashModeOn)
        {
            oneburgerGame.soundManager.playSendToTrashSound();
            SendElementToTrash(currentElementAction);
            return;
        }

        //if ingredient need transformation and tranformation is finished just do it
        if (clickableIngredient.GetIngredientType().NextPosition == currentElementAction.GetPositionType())
        {
            if (currentElementAction.IsAnimatingTranformation())
            {
                currentElementAction.DoFastTransform();
            } else
            {
                oneburgerGame.soundManager.playInvalidActionSound();
            }
            
            if (clickableIngredient.GetIngredientType().NextPosition == currentElementAction.GetPositionType())
            {
                return; // avoid action from position that has only the NextPosition option waiting for end animation
            }
        }

        // Items bound for a final position are refused while the wrong-delivery shake runs,
        // because the tray is cleaned when the shake ends and the item would be lost with it.
        if (clickableIngredient.GetIngredientType().NextPosition.IsFinalPosition && IsAnimatingDeliveryWrong
            )
        { // avoid Action when is animating wrong order tray movement
            oneburgerGame.soundManager.playInvalidActionSound();
            return;
        }

        //finding possibables position
        GameObject[] FindPositions = GameObject.FindGameObjectsWithTag(clickableIngredient.GetIngredientType().NextPosition.Name);
        GameObject bestPosition = null;
        int bestPositionUpgradeIndex = 0;
        // Records that a COMBINE ingredient found an empty target it cannot use, so the failure
        // branch can play the fry-box hint.
        bool isMatchIngredientPresent = false;
        foreach (GameObject position in FindPositions)
        {
            // A finished burger makes the whole tap fail as soon as the tray plate is among the
            // candidates, not just that candidate.
            if(position.GetComponent<MatchActionPosition>().GetPositionType() == OneburguerIngredientPositionType.TRAY_PLATE)
            {
                if (IsBurgerReady)
                {
                    oneburgerGame.soundManager.playInvalidActionSound();
                    return;     //do not support action on oder area
                }
            }

            // The filter rules: blocked positions are skipped. Non-COMBINE ingredients need an
            // empty position. COMBINE ingredients need an occupied position whose
            // CheckCombineMatch accepts them; empty ones are only recorded.
            if (position.GetComponent<MatchActionPosition>().IsBlockedPosition())
            {
                continue; // avoid blocked position
            }
            else if (!position.GetComponent<MatchActionPosition>().IsEmptyPosition()
                    && clickableIngredient.GetIngredientType().TransformationType != OneburguerIngredientTransformType.COMBINE)
            {
                continue; // avoid occupied position that is not from match post combine
            }
            else if (position.GetComponent<MatchActionPosition>().IsEmptyPosition()
                    && clickableIngredient.GetIngredientType().TransformationType == OneburguerIngredientTransformType.COMBINE)
            {
                //there is a MatchMerge empty position available 
                isMatchIngredientPresent = true;
                continue;
            } else if (!position.GetComponent<MatchActionPosition>().CheckCombineMatch(clickableIngredient.GetIngredientType()))
            {
                continue; // avoid MatchMerge in different ingredient type
            }


            // The upgrade lookup uses the ElementAvailabilityControl on the position or on one of
            // its parents; with neither present, null is passed to GetPositionUpgradeNum.
            OneBurgerAcquisitionElements AcquisitionElement = null;
            if (position.GetComponent<ElementAvailabilityControl>() != null)
            {
                AcquisitionElement = position.GetComponent<ElementAvailabilityControl>().AcquisitionElement;
            }
            else if (position.GetComponentInParent<ElementAvailabilityControl>() != null)
            {
                AcquisitionElement = position.GetComponentInParent<ElementAvailabilityControl>().AcquisitionElement;
            }


            //choose best position by upgrade state (always prioritize the position in the ingrediet FRONT, selecteted or unselected)
            if (bestPosition == null)
            {
                bestPosition = position;
                bestPositionUpgradeIndex = oneburgerGame.upgradeManager.GetPositionUpgradeNum(oneburgerGame.selectedStore, AcquisitionElement);
            }
            else if (bestPositionUpgradeIndex < oneburgerGame.upgradeManager.GetPositionUpgradeNum(oneburgerGame.selectedStore, AcquisitionElement)
                )
            {
                bestPosition = position;
                bestPositionUpgradeIndex = oneburgerGame.upgradeManager.GetPositionUpgradeNum(oneburgerGame.selectedStore, AcquisitionElement);
            }
            else
            {
                continue; // avoid matching position with less upgrade than positions found
            }

        }

        //play SFX
        if (bestPosition == null)
        {
            if (isMatchIngredientPresent)
            {
                ShakePositionIfNeeded(clickableIngredient.GetIngredientType());
            }
            oneburgerGame.soundManager.playInvalidActionSound();
        }
        else
        {
            // The ingredient is added to the target before it is consumed from the source, and the
            // tray check runs last because it reads the tray spots' new contents.
            oneburgerGame.soundManager.playActionClickSound();
            bestPosition.GetComponent<MatchActionPosition>().AddIngredient(clickableIngredient);
            currentElementAction.ConsumeIngredient();
            IncrementTimeIngredientIfNeeded(clickableIngredient);
            CheckIngredientsOnTrayAndSetOrderPosition();
        }

    }

    /// <summary>
    /// Counts a meat move for the cooking tip, only in stores with StoreId up to 1 and while the
    /// tip is still wanted. It reads the plate count after the move: if that index of the order
    /// holds READY_MEAT, nothing is counted. A full plate or an empty order also counts nothing.
    /// </summary>
    private void IncrementTimeIngredientIfNeeded(OneburguerIngredient ingredient)
    {
        if(ingredient.GetIngredientType() != OneburgerIngredientType.MEAT)
        {
            return;
        }

        if (oneburgerGame.selectedStore.StoreId > 1)
        {
            return;
        }

        if (!oneburgerGame.prefsManager.NeedToShowTranformTipMessage())
        {
            return;
        }


        List<OneburgerIngredientType> orderBurgerIngredients = oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList;
        if (orderBurgerIngredients == null || orderBurgerIngredients.Count <= 0)
        {
            return;
        }

        if (TrayBurguerPlate == null)
            return;

        if (orderBurgerIngredients.Count <= TrayBurguerPlate.currentIngredientList.Count)
        {
            return;
        }

        if(orderBurgerIngredients[TrayBurguerPlate.currentIngredientList.Count] == OneburgerIngredientType.READY_MEAT)
        {
            return;
        }

        oneburgerGame.prefsManager.IncrementeMeatCookingCount();
        
    }

    /// <summary>
    /// The hint applies only to unboxed fries or nuggets and only until the first fries are
    /// delivered; it shakes the first object tagged with FRY_BOX_PILE's name.
    /// </summary>
    private void ShakePositionIfNeeded(OneburgerIngredientType ingredientType)
    {
        if(ingredientType == OneburgerIngredientType.UMBOXED_FRIES ||
            ingredientType == OneburgerIngredientType.UMBOXED_NUGGET)
        {
            if (oneburgerGame.prefsManager.hasFinishedFirstFries())
                return;

            GameObject[] OpenBoxGO = GameObject.FindGameObjectsWithTag(OneburguerIngredientPositionType.FRY_BOX_PILE.Name);
            if (OpenBoxGO == null || OpenBoxGO.Length <= 0)
                return;

            OpenBoxGO[0].GetComponent<ShakeAnimationControl>().StartShakeAnimation();
        }
    }

    /// <summary>
    /// Discards from ingredient source positions and from final positions are refused, so only
    /// intermediate spots can be emptied. After a discard the toggle is forced off.
    /// </summary>
    private void SendElementToTrash(MatchActionPosition currentElementAction)
    {
        if (currentElementAction.GetPositionIngredient() == null)
        {
            return; // avoid action from spots with no ingredients
        }
        if (currentElementAction.GetPositionType().IsIngredientFont)
        {
            return; // avoid action from ingredient FONT position (do not want to remove a ready ingredient) 
        }
        if (currentElementAction.GetPositionType().IsFinalPosition)
        {
            return; // avoid action from position with ingredients combined in seqence (to build the burger) 
        }
        currentElementAction.ConsumeIngredient();
        ForceTrashModeOff(true);

    }

    /// <summary>
    /// Generates the next order through intraMatchManager and lays its images into OrderArea. With
    /// a drink or side present, the area splits in two: the burger column takes the left half and
    /// the extras the right half. Burger slices share the area height evenly, with index 0 at the
    /// bottom. For a 200×300 area with 3 slices and no extras, each slice is 200×100 at y −100, 0
    /// and 100.
    /// </summary>
    private void PopulateNewOrder()
    {
        // Orders are only built in playing mode, so the delayed call from StartNewDay does nothing
        // if the mode has not changed to PLAYNG by then.
        if (MatchPlayMode != OneburgerMatchPlayModeType.PLAYNG)
        {
            return;
        }

        
        oneburgerGame.intraMatchManager.GenerateNewOrder();

        OrderPrice.GetComponent<Text>().text = "+"+oneburgerGame.currentMatch.MatchOrder.GetOrderValue();

        float imageWidth = OrderArea.GetComponent<RectTransform>().rect.width;
        float imagePosiX = 0;
        float sidePosiX = 0;
        float extraImageHeight = 0;
        if(oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable != null || oneburgerGame.currentMatch.MatchOrder.SideDeliverable != null)
        {
            // With extras, a 200-wide area gives columns 100 wide: burger slices centred at x −50,
            // extras at x 50, each extra half the area height.
            imageWidth /= 2;
            imagePosiX = -imageWidth / 2;
            sidePosiX = imageWidth / 2;
            extraImageHeight = OrderArea.GetComponent<RectTransform>().rect.height / 2;
        }


        int burgerIngredientListCount = oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList.Count;
        
        // The slice height is the area height divided by the slice count, so this layout needs an
        // order with at least one burger ingredient.
        float imageHeight = OrderArea.GetComponent<RectTransform>().rect.height / burgerIngredientListCount;
        float imagePosiY = -OrderArea.GetComponent<RectTransform>().rect.height / 2 + imageHeight / 2;


        for (int i = 0; i < burgerIngredientListCount; i++)
        {
            GameObject currentIngredientOrderGO = new GameObject();
            Image currentIngredientOrderimage = currentIngredientOrderGO.AddComponent<Image>();
            // The slice index is passed to GetIngredientSprite along with the ingredient type and
            // store, so the same type can get a different sprite at a different height.
            currentIngredientOrderimage.sprite = oneburgerGame.textureManager.GetIngredientSprite(
                oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList[i],i, oneburgerGame.selectedStore);
            currentIngredientOrderimage.preserveAspect = true;
            currentIngredientOrderGO.GetComponent<RectTransform>().SetParent(OrderArea.transform);
            currentIngredientOrderGO.GetComponent<RectTransform>().sizeDelta = new Vector2(imageWidth, imageHeight);
            currentIngredientOrderGO.GetComponent<RectTransform>().localScale =
                OrderArea.GetComponent<RectTransform>().transform.localScale;
            currentIngredientOrderGO.GetComponent<RectTransform>().localPosition =
                new Vector3(imagePosiX, imagePosiY + (i * imageHeight), OrderArea.GetComponent<RectTransform>().transform.position.z);
            // Each burger slice is tilted 25 degrees around z after placement.
            currentIngredientOrderGO.GetComponent<RectTransform>().Rotate(0.0f, 0.0f, 25f);

            currentIngredientOrderGO.SetActive(true);

            BurgerOrderObjList.Add(currentIngredientOrderGO);
        }

        // sidePosiX is nonzero only when a drink or side exists (given a nonzero area width), so
        // it doubles as the "has extras" test.
        if (sidePosiX != 0)
        {
            float SideYPos = 0;
            float drinkYPos = 0;
            // With both extras, the side sits a quarter of the area height above centre and the
            // drink a quarter below; with only one, it is centred at y 0.
            if (oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable != null && oneburgerGame.currentMatch.MatchOrder.SideDeliverable != null)
            {
                SideYPos = extraImageHeight / 2;
                drinkYPos = -extraImageHeight / 2;
            }

            if (oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable != null)
            {

                GameObject drinkOrderGO = new GameObject();
                Image drinkImage = drinkOrderGO.AddComponent<Image>();
                drinkImage.sprite = oneburgerGame.textureManager.GetIngredientSprite(
                    oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable, 0, oneburgerGame.selectedStore);
                drinkImage.preserveAspect = true;
                drinkOrderGO.GetComponent<RectTransform>().SetParent(OrderArea.transform);
                drinkOrderGO.GetComponent<RectTransform>().sizeDelta = new Vector2(imageWidth, extraImageHeight);
                drinkOrderGO.GetComponent<RectTransform>().localScale =
                    OrderArea.GetComponent<RectTransform>().transform.localScale;
                drinkOrderGO.GetComponent<RectTransform>().localPosition =
                        new Vector3(sidePosiX, drinkYPos, OrderArea.GetComponent<RectTransform>().transform.position.z);


                drinkOrderGO.AddComponent<Outline>();
                drinkOrderGO.GetComponent<Outline>().effectDistance = new Vector2(0.2f, -0.2f);
                drinkOrderGO.GetComponent<Outline>().effectColor = new Color(0f, 0f, 0f, 0.25f);


                drinkOrderGO.SetActive(true);
                DrinkOrderObj = drinkOrderGO;
            }
            else
            {
                // A part the order does not request counts as ready at once, so
                // CheckIfOrderIsReady can complete on the burger alone.
                IsDrinkReady = true;
            }

            if (oneburgerGame.currentMatch.MatchOrder.SideDeliverable != null)
            {
                GameObject sideOrderGO = new GameObject();
                Image sideImage = sideOrderGO.AddComponent<Image>();
                sideImage.sprite = oneburgerGame.textureManager.GetIngredientSprite(
                    oneburgerGame.currentMatch.MatchOrder.SideDeliverable, 0, oneburgerGame.selectedStore);
                sideImage.preserveAspect = true;
                sideOrderGO.GetComponent<RectTransform>().SetParent(OrderArea.transform);
                sideOrderGO.GetComponent<RectTransform>().sizeDelta = new Vector2(imageWidth, extraImageHeight);
                sideOrderGO.GetComponent<RectTransform>().localScale =
                    OrderArea.GetComponent<RectTransform>().transform.localScale;
                sideOrderGO.GetComponent<RectTransform>().localPosition =
                    new Vector3(sidePosiX, SideYPos, OrderArea.GetComponent<RectTransform>().transform.position.z);
                sideOrderGO.SetActive(true);
                SideOrderObj = sideOrderGO;
            }
            else
            {
                IsSideReady = true;
            }

        } else
        {
            IsDrinkReady = true;
            IsSideReady = true;
        }



        // Items already on the tray are checked against the new order at once, unless an animation
        // runs; the end of the delivery animation and the end of the shake refresh the tray
        // themselves.
        if (!IsAnimatingDelivery && !IsAnimatingDeliveryWrong)
        {
            CheckIngredientsOnTrayAndSetOrderPosition();
        }

    }

    /// <summary>
    /// Must run before PopulateNewOrder: PopulateNewOrder appends to BurgerOrderObjList and may set
    /// ready flags to true, which this method resets.
    /// </summary>
    private void ClearOrderObjects()
    {
        if(SideOrderObj != null)
        {
            SideOrderObj.SetActive(false);
            Destroy(SideOrderObj);
            SideOrderObj = null;
        }
        if(DrinkOrderObj != null)
        {
            DrinkOrderObj.SetActive(false);
            Destroy(DrinkOrderObj);
            DrinkOrderObj = null;
        }

        for (int i = 0; i < BurgerOrderObjList.Count; i++)
        {
            Destroy(BurgerOrderObjList[i]);
        }
        BurgerOrderObjList.Clear();

        IsBurgerReady = false;
        IsDrinkReady = false;
        IsSideReady = false;
        OrderCheckedAsComplete = false;
    }

    /// <summary>
    /// Runs after every move and after animations. It places the arrow at the next burger slot,
    /// then checks burger, drink and side in turn. A wrong item starts the shake and stops the
    /// check; a matching part is marked ready. An item on a spot whose part is already ready,
    /// though the order does not want it, also counts as wrong. It ends by scheduling the delayed
    /// completion check.
    /// </summary>
    private void CheckIngredientsOnTrayAndSetOrderPosition()
    {

        if(oneburgerGame.currentMatch == null || oneburgerGame.currentMatch.MatchOrder == null)
        {
            return;
        }

        SetArrowPosition(TrayBurguerPlate.currentIngredientList.Count);

        if (!IsBurgerReady)
        {
            if (oneburgerGame.intraMatchManager.HasUsedWrongIngredientOnBurguer(TrayBurguerPlate.currentIngredientList))
            {
                // A wrong burger is not reported during the delivery slide; the drink and side
                // branches rely on StartWrongDeliveryAnimation refusing to start during either
                // animation.
                if (IsAnimatingDelivery)
                {
                    return;
                }
                oneburgerGame.soundManager.playClickWrongSound();
                StartWrongDeliveryAnimation();
                return;
            }
            else if (oneburgerGame.intraMatchManager.HasFinishedBurger(TrayBurguerPlate.currentIngredientList))
            {
                IsBurgerReady = true;
            }
        }


        if (!IsDrinkReady)
        {
            if (oneburgerGame.intraMatchManager.HasUsedWrongIngredientOnDrink(TrayDrinkSpot.currentIngredient)
                )
            {
                oneburgerGame.soundManager.playClickWrongSound();
                StartWrongDeliveryAnimation();
                return;
            }
            else if (oneburgerGame.intraMatchManager.HasFinishedDrink(TrayDrinkSpot.currentIngredient))
            {
                IsDrinkReady = true;
            }
        }
        else if (TrayDrinkSpot.currentIngredient != null)
        {
            if (oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable == null)
            {
                oneburgerGame.soundManager.playClickWrongSound();
                StartWrongDeliveryAnimation();
                return;
            }
        }

        if (!IsSideReady)
        {
            if (oneburgerGame.intraMatchManager.HasUsedWrongIngredientOnSide(TraySideSpot.currentIngredient))
            {
                oneburgerGame.soundManager.playClickWrongSound();
                StartWrongDeliveryAnimation();
                return;
            }
            else if (oneburgerGame.intraMatchManager.HasFinishedSide(TraySideSpot.currentIngredient))
            {
                IsSideReady = true;
                // Completing the side may set the first-fries flag, which also ends the fry-box
                // shake hint.
                if (TraySideSpot.currentIngredient != null)
                {
                    SetFirstDeliveryIfNeeded(TraySideSpot.currentIngredient.GetIngredientType());
                }
            }
        }
        else if (TraySideSpot.currentIngredient != null)
        {
            if (oneburgerGame.currentMatch.MatchOrder.SideDeliverable == null)
            {
                oneburgerGame.soundManager.playClickWrongSound();
                StartWrongDeliveryAnimation();
                return;
            }
        }


        // Completion is deferred by MATCH_END_ORDER_DELAY_IN_SEC, and the ready flags are read
        // only when the call fires. Several moves schedule several calls, but
        // OrderCheckedAsComplete lets only one of them deliver.
        Invoke("CheckIfOrderIsReady", OneburgerConfigConstants.MATCH_END_ORDER_DELAY_IN_SEC);

    }

    /// <summary>
    /// Delivers the order once all three parts are ready: it records the order on currentMatch,
    /// shows BaseEarnedCoins as the day income and starts the slide that later swaps the tray and
    /// order.
    /// </summary>
    void CheckIfOrderIsReady()
    {

        if (OrderCheckedAsComplete)
        {
            return;
        }

        if (IsBurgerReady && IsDrinkReady && IsSideReady)
        {

            OrderCheckedAsComplete = true;
            oneburgerGame.soundManager.playDeliveredOrderSound();
            oneburgerGame.currentMatch.SetOrderAsDelivered();
            DayIncomeCount.text = "" + oneburgerGame.currentMatch.BaseEarnedCoins;
            StartDeliveryOrderAnimation();
        }
    }

    /// <summary>
    /// Stores the first-fries flag the first time READY_FRIES completes a side;
    /// ShakePositionIfNeeded reads the same flag.
    /// </summary>
    private void SetFirstDeliveryIfNeeded(OneburgerIngredientType ingredientType)
    {

        if(ingredientType != OneburgerIngredientType.READY_FRIES)
        {
            return;
        }

        if (oneburgerGame.prefsManager.hasFinishedFirstFries())
        {
            return;
        }

        oneburgerGame.prefsManager.setFirstFriesAsFinished();

    }

    /// <summary>
    /// Points the arrow at the burger slice the plate needs next and hides it when that index is
    /// outside the images list, for example when the plate is complete. It also sets
    /// TrashModeCheckPending, so every arrow refresh triggers the stuck-item tip check in the next
    /// Update.
    /// </summary>
    private void SetArrowPosition(int burgerIngIndex)
    {
       
        if(burgerIngIndex >= BurgerOrderObjList.Count || burgerIngIndex < 0)
        {
            OrderArrow.SetActive(false);
            return;
        }

        if (!OrderArrow.activeSelf)
        {
            OrderArrow.SetActive(true);
        }



        // The image keeps its aspect, so the visible slice is limited by width as well. If the
        // constant were 2, a 100×80 rect would give a visible height of 50 and width of 100; the
        // arrow then sits at x − 50 − arrowWidth/2 and y − 50/3.
        float ingredHeight = BurgerOrderObjList[burgerIngIndex].GetComponent<RectTransform>().rect.height;
        if(ingredHeight > (BurgerOrderObjList[burgerIngIndex].GetComponent<RectTransform>().rect.width / OneburgerConfigConstants.INGREDIENT_IMAGE_WIDTH_HEIGHT_PARAM))
        {
            ingredHeight = BurgerOrderObjList[burgerIngIndex].GetComponent<RectTransform>().rect.width / OneburgerConfigConstants.INGREDIENT_IMAGE_WIDTH_HEIGHT_PARAM;
        }


        float ingredWidth = ingredHeight * OneburgerConfigConstants.INGREDIENT_IMAGE_WIDTH_HEIGHT_PARAM; // all burguer ingredients have the same with and height relation
        float posX = BurgerOrderObjList[burgerIngIndex].GetComponent<RectTransform>().localPosition.x - ingredWidth / 2 - OrderArrow.GetComponent<RectTransform>().rect.width / 2;
        float posY = BurgerOrderObjList[burgerIngIndex].GetComponent<RectTransform>().localPosition.y - ingredHeight / 3;

        OrderArrow.GetComponent<RectTransform>().localPosition = new Vector3(posX, posY, OrderArrow.GetComponent<RectTransform>().localPosition.z);

        oneburgerGame.TrashModeCheckPending = true;
    }



    /// <summary>
    /// Calls ConsumeIngredient on the plate, side and drink spots and clears the three ready flags;
    /// OrderCheckedAsComplete and the order images are left as they are.
    /// </summary>
    private void CleanTray()
    {
        TrayBurguerPlate.ConsumeIngredient();
        TraySideSpot.ConsumeIngredient();
        TrayDrinkSpot.ConsumeIngredient();

        IsBurgerReady = false;
        IsSideReady = false;
        IsDrinkReady = false;
    }


    /// <summary>
    /// Waits for both animations, so the tray and order are never swapped mid-move. It then empties
    /// the work spots, tray and order, turns trash mode off, saves stats and prefs, and starts the
    /// end-of-day panel animation.
    /// </summary>
    void FinishCurrentMatchIfNeeded()
    {
        if (!IsFinishMatchPendind)
        {
            return;
        }

        if (IsAnimatingDelivery || IsAnimatingDeliveryWrong)
        {
            return;
        }

        IsFinishMatchPendind = false;

        CleanAllSpots();
        CleanTray();
        ClearOrderObjects();
        ForceTrashModeOff(false);
        oneburgerGame.intraMatchManager.CalculateAndSaveEndMatchStats();
        
        UpdateEndMatchPrefs();


        EndMatchModeGO.GetComponentInChildren<EndMatchPanel>().StartEndMatchAnimation();
    }

    /// <summary>
    /// Counters are stored before the achievements are updated, because the achievement calls read
    /// those same counters back from prefsManager.
    /// </summary>
    private void UpdateEndMatchPrefs()
    {
        oneburgerGame.prefsManager.incrementNumberOfMatchesFinished();
        oneburgerGame.prefsManager.IncrementDeliveredOrdersCount(oneburgerGame.currentMatch.DeliveredOrderList.Count);

        updateDateParamsAndCounts();

        updateEndMatchAchievements();


    }


    /// <summary>
    /// Maintains the Saturday-night streak with the local clock. On the same date as the last
    /// match, it increments for Saturday from 19:00 or Sunday up to 03:59, and resets otherwise. On
    /// a later date it increments only if it is now Sunday before 04:00 and the day of the month of
    /// yesterday equals the last match's day. For example, a last match on Saturday at 23:00 and a
    /// finish on Sunday at 01:00 keep the streak. The new date is saved in every case.
    /// </summary>
    private void updateDateParamsAndCounts()
    {
        DateTime currentTime = DateTime.Now;
        string currentDateStr = currentTime.ToString("yyyyMMdd");
        string lastDateStr = oneburgerGame.prefsManager.getLastGameDateString();

        DayOfWeek currentDayOfWeek = currentTime.DayOfWeek;
        int currentHour = currentTime.Hour;
        // Expects the stored date in the same yyyyMMdd form written by setLastMatchDate;
        // characters from index 6 are the day of the month, and a shorter or non-numeric string
        // makes int.Parse or Substring throw.
        int lastGameDay = int.Parse(lastDateStr.Substring(6));



        if (currentDateStr == lastDateStr)
        {
            //still in the same day, just increment if is saturday night
            if ((currentDayOfWeek == DayOfWeek.Saturday && currentHour >= 19) || (currentDayOfWeek == DayOfWeek.Sunday && currentHour <= 3))
            {
                oneburgerGame.prefsManager.incrementLastSaturdayNightDaysCount();
            }
            else
            {
                oneburgerGame.prefsManager.resetLastSaturdayNightDaysCount();
            }
        }
        else if(currentTime.AddDays(-1).Day == lastGameDay && currentDayOfWeek == DayOfWeek.Sunday && currentHour <= 3)
        {
            oneburgerGame.prefsManager.incrementLastSaturdayNightDaysCount();
        }
        else
        {
            oneburgerGame.prefsManager.resetLastSaturdayNightDaysCount();
        }

        oneburgerGame.prefsManager.setLastMatchDate(currentTime);
    }

    /// <summary>
    /// Pushes five totals from prefsManager to socialManager, each preceded by a debug log of the
    /// value sent.
    /// </summary>
    private void updateEndMatchAchievements()
    {
        Debug.Log("updateEndMatchAchievements - Days: " + oneburgerGame.prefsManager.GetTotalDaysPlayed());
        oneburgerGame.socialManager.updateAchievementDaysPlayed(oneburgerGame.prefsManager.GetTotalDaysPlayed());

        Debug.Log("updateEndMatchAchievements - Orders: " + oneburgerGame.prefsManager.GetDeliveredOrdersCount());
        oneburgerGame.socialManager.updateAchievementOrdersDelivered(oneburgerGame.prefsManager.GetDeliveredOrdersCount());

        
        Debug.Log("updateEndMatchAchievements - Consecutive real Days: " + oneburgerGame.prefsManager.getConsecutiveDatePlay());
        oneburgerGame.socialManager.updateAchievementWorker(oneburgerGame.prefsManager.getConsecutiveDatePlay());


        Debug.Log("updateEndMatchAchievements - Game Days Today: " + oneburgerGame.prefsManager.getTodayDaysCount());
        oneburgerGame.socialManager.updateAchievementAddict(oneburgerGame.prefsManager.getTodayDaysCount());


        Debug.Log("updateEndMatchAchievements - Games on Saturday Night: " + oneburgerGame.prefsManager.getLastSaturdayNightDaysCount());
        oneburgerGame.socialManager.updateAchievementWorkaholic(oneburgerGame.prefsManager.getLastSaturdayNightDaysCount());
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, so spots on inactive objects keep their
    /// contents. Source, blocked, final and empty spots are skipped, and every other spot gets
    /// ConsumeIngredient.
    /// </summary>
    void CleanAllSpots()
    {
        MatchActionPosition[] currentIngredientSpots = FindObjectsOfType<MatchActionPosition>();

        foreach (MatchActionPosition ingredientPosition in currentIngredientSpots)
        {
            if (ingredientPosition.GetPositionType().IsIngredientFont)
            {
                continue; // avoid cleaning ingredient FONT position (no need to clean, the ingredientet are infinity) 
            }


            if (ingredientPosition.IsBlockedPosition())
            {
                continue; // avoid cleaning blocked spots
            }

            if (ingredientPosition.GetPositionType().IsFinalPosition)
            {
                continue; // avoid cleaning FINAL position (no need to clean, the final returns to ingredient font) 
            }

            if (ingredientPosition.currentIngredient == null)
            {
                continue; // avoid cleaning spots without ingredients (do not need to clean) 
            }

            ingredientPosition.ConsumeIngredient();
        }
    }


    /// <summary>
    /// Shows the one panel that matches the new mode and hides the other three. The banner is shown
    /// only in idle and playing modes. Entering idle also refreshes the quest button and, 0.5 s
    /// later, runs the tip, rating and interstitial chain.
    /// </summary>
    public void ChangePlayMode(OneburgerMatchPlayModeType newPlayMode)
    {
        this.MatchPlayMode = newPlayMode;

        bool IsPlayMode = newPlayMode == OneburgerMatchPlayModeType.PLAYNG;
        bool IsIdleMode = newPlayMode == OneburgerMatchPlayModeType.IDLE;
        bool IsShopMode = newPlayMode == OneburgerMatchPlayModeType.SHOP;
        bool IsEndMatchMode = newPlayMode == OneburgerMatchPlayModeType.END_MATCH;


        PlayingModeGO.SetActive(IsPlayMode);
        EndMatchModeGO.SetActive(IsEndMatchMode);
        IdleModeGO.SetActive(IsIdleMode);
        ShopModeGO.SetActive(IsShopMode);

        if (IsIdleMode || IsPlayMode)
        {
            ShowBannerIfNeeded();
        } else
        {
            HideBanner();
        }

        //manage screen events
        if (IsIdleMode)
        {
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SCREEN_MATCH_IDLE_MODE);
            // The 0.5 s Invoke lets the panel switch finish before a dialog opens;
            // showInterstitialOrRateGameIfApplicable opens at most one dialog per idle entry.
            Invoke("showInterstitialOrRateGameIfApplicable", 0.5f);
            CheckQuestUpgrades();
        }
        else if (IsPlayMode)
        {
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SCREEN_MATCH_PLAY_MODE);
        }
        else if (IsEndMatchMode)
        {
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SCREEN_MATCH_END_DAY_MODE);
        }
        else if (IsShopMode)
        {
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SCREEN_MATCH_PLAY_MODE);
        }
    }



    /// <summary>
    /// The quest button stays hidden until the today-days count reaches DAYS_WITHOUT_QUEST and the
    /// little store has passed day 1. A freshly generated first quest returns before the pending
    /// marker is refreshed; otherwise the marker mirrors IsQuestUpdatePending, which is also set
    /// when the current quest is completed.
    /// </summary>
    private void CheckQuestUpgrades()
    {
        if (oneburgerGame.prefsManager.getTodayDaysCount() < OneburgerConfigConstants.DAYS_WITHOUT_QUEST || 
             oneburgerGame.prefsManager.GetStoreCurrentDay(OneburgerStoreType.LITTLE_STORE) <= 1)
        {
            QuestBtn.SetActive(false);
            return;
        }


        oneburgerGame.questManager.LoadCurrentQuestIfNeeded();


        if (!QuestBtn.activeSelf)
        {
            QuestBtn.SetActive(true);
        }

        if (oneburgerGame.questManager.currentQuest == null)
        {
            oneburgerGame.questManager.GenerateNewQuest();
            oneburgerGame.questManager.SetQuestUpdateFlag(true); //for the first quest is needed to force a flag
            return;
        }

        else if (oneburgerGame.questManager.IsCurrentQuestCompleted())
        {
            oneburgerGame.questManager.SetQuestUpdateFlag(true);
        }


        if (oneburgerGame.questManager.IsQuestUpdatePending())
        {
            QuestPendingFlag.SetActive(true);
        }
        else
        {
            QuestPendingFlag.SetActive(false);
        }
    }




    /// <summary>
    /// Creates the match and starts the intro animation. It hides the idle panel directly and does
    /// not change MatchPlayMode.
    /// </summary>
    public void OnPlayBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.intraMatchManager.CreateNewMatch();
        StartMatchAnimePanel.GetComponent<StartMatchAnimeControl>().StartNewMatchAnimation();
        IdleModeGO.SetActive(false);

    }

    /// <summary>
    /// Blocks taps, resets the income display and, after 0.1 s, clears the block and builds the
    /// first order; both steps are scheduled by method name through Invoke.
    /// </summary>
    public void StartNewDay()
    {
        isStartingNewDay = true;
        oneburgerGame.soundManager.playSelectedStoreMusic();
        DayIncomeCount.text = "0";
        Invoke("SetStartFalse", 0.1f);
        Invoke("PopulateNewOrder", 0.1f);
    }

    void SetStartFalse()
    {
        isStartingNewDay = false;
    }

    /// <summary>
    /// Initialises purchasing, then switches to the shop. Resources.FindObjectsOfTypeAll also
    /// returns inactive objects, so every inactive ElementAvailabilityControl object found is
    /// switched on.
    /// </summary>
    public void OnShopBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.purchaseManager.InitializePurchasing();
        UpdateShopModeTexts();
        ChangePlayMode(OneburgerMatchPlayModeType.SHOP);

        //Workaround to show the first button
        ElementAvailabilityControl[] elements =
            Resources.FindObjectsOfTypeAll(typeof(ElementAvailabilityControl)) as ElementAvailabilityControl[];

        foreach (ElementAvailabilityControl availabilityControl in elements)
        {
            if (availabilityControl.gameObject.activeSelf)
            {
                continue;
            }

            availabilityControl.gameObject.SetActive(true);
        }

    }

    private void UpdateShopModeTexts()
    {
        buyCoinsTagText.text = oneburgerGame.translationManager.GetBuyCoinsTagText();
    }

    /// <summary>
    /// Leaves the scene for the map screen; any match in progress is not cleaned up here.
    /// </summary>
    public void OnHomeBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.setCurrentScreen(OneburgerScreenType.MAP_SCREEN, 0);
    }

    public void OnShopBackBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        ChangePlayMode(OneburgerMatchPlayModeType.IDLE);


    }

    /// <summary>
    /// The toggle callback ignores its bool and reads TrashModeToggle.isOn instead; the first-time
    /// explanation is checked 0.5 s later.
    /// </summary>
    public void OnTrashModeClick(bool ignore)
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.currentMatch.IsTrashModeOn = TrashModeToggle.isOn;
        Invoke("ShowTrashModeOnMessageIfNeeded", 0.5f);
    }

    /// <summary>
    /// The delayed call can fire after the match has ended, hence the null checks. It shows the
    /// explanation only while trash mode is still on and only until its OK button stores
    /// setTrashModeAsUsed.
    /// </summary>
    void ShowTrashModeOnMessageIfNeeded()
    {

        if(oneburgerGame == null || oneburgerGame.currentMatch == null)
        {
            return;
        }

        if (!oneburgerGame.currentMatch.IsTrashModeOn)
        {
            return;
        }

        if (oneburgerGame.prefsManager.hasEnabledTrashModeBefore())
        {
            return;
        }

        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.FIRST_TIME_TRASHMODE_ON_MESSAGE);
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetTrashModeOnMessageTitle(), 
                        oneburgerGame.translationManager.GetTrashModeOnMessageText(), 
                        "OK");
        // The dialog's OK listener is the only place where the "trash mode used" flag is saved, so
        // closing the dialog another way lets the message appear again.
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseTrashModeOnMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetTrashModeButtonSprite(true));
        oneburgerGame.messageManager.ShowDialog();
    }

    void CloseTrashModeOnMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.setTrashModeAsUsed();
    }

    /// <summary>
    /// Does nothing when the toggle is already off; otherwise it clears both the toggle and the
    /// match flag, so currentMatch must exist. showText is not read.
    /// </summary>
    public void ForceTrashModeOff(bool showText)
    {
        if (!TrashModeToggle.isOn)
            return;

        TrashModeToggle.isOn = false;
        oneburgerGame.currentMatch.IsTrashModeOn = false;
    }



    /// <summary>
    /// Tries one-shot messages in priority order and stops at the first one shown. The rating
    /// prompt and the interstitial come only after a today-days count of at least 1 and more than 2
    /// total days, and the interstitial is skipped while days without a banner remain.
    /// </summary>
    void showInterstitialOrRateGameIfApplicable()
    {

        if (showShopModeMessageIfNeeded())
        {
            return;
        }


        if (showFirstQuestMessageIfNeeded())
        {
            return;
        }

        if (showBonusTargetMessageIfNeeded())
        {
            return;
        }

        if (showTimeTransformationTipMessageIfNeeded())
        {
            return;
        }

        if(oneburgerGame.prefsManager.getTodayDaysCount() < 1 || oneburgerGame.prefsManager.GetTotalDaysPlayed() <= 2)
        {
            return;
        }

        if (askForRatingIfApplicable())
        {
            return;
        }


        if (oneburgerGame.prefsManager.GetDaysWithoutBanner() > 0)
        {
            return;
        }

        oneburgerGame.adsManager.showInterstitialIfApplicable();
    }


    /// <summary>
    /// Shown once, after the selected store's day goes past 3; the OK handler stores the flag that
    /// stops it from appearing again.
    /// </summary>
    private bool showBonusTargetMessageIfNeeded()
    {
        if (oneburgerGame.prefsManager.HasShowedBonusTargetMsg())
        {
            return false;
        }

        if (oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore) <= 3)
        {
            return false;
        }

        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetBonusTargetMessage(true),
                        oneburgerGame.translationManager.GetBonusTargetMessage(false),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseBonusTargetMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetBonusTargetSprite());
        oneburgerGame.messageManager.ShowDialog();

        return true;
    }

    void CloseBonusTargetMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.SetToNotShowBonusTargetMessage(); //flag to don't show message again
    }


    /// <summary>
    /// Waits until the first quest message has been shown and the store's day is past 4, and is
    /// shown for as long as prefsManager still asks for the tip.
    /// </summary>
    private bool showTimeTransformationTipMessageIfNeeded()
    {
        if (!oneburgerGame.prefsManager.hasShowedFirstQuestMessage())
        {
            return false;
        }

        if (oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore) <= 4)
        {
            return false;
        }

        if (!oneburgerGame.prefsManager.NeedToShowTranformTipMessage())
        {
            return false;
        }

        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetTransformTipMessage(true),
                        oneburgerGame.translationManager.GetTransformTipMessage(false),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseTipMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetTransformTipSprite());
        oneburgerGame.messageManager.ShowDialog();

        return true;
    }

    void CloseTipMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.SetToNotShowTransformTipMessage(); //flag to don't show message again
    }

    /// <summary>
    /// Shown once, on the little store's SHOP_MESSAGE_DAY, if the shop screen was never opened. The
    /// reward is the base price of the cheapest unavailable acquisition times the store's
    /// DeliveryPriceMultiplier; for example, 50 × 2 gives 100 coins, granted on OK.
    /// </summary>
    private bool showShopModeMessageIfNeeded()
    {
        if (oneburgerGame.selectedStore.StoreId != 1)
        {
            return false; //not "little store"
        }


        if (oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore) != OneburgerConfigConstants.SHOP_MESSAGE_DAY)
        {
            return false;
        }

        if (oneburgerGame.prefsManager.hasOpenedStoreScreen())
        {
            return false;
        }

        OneBurgerAcquisitionElements unavailableAcquisition =
            oneburgerGame.acquisitionManager.GetUnavaiableAcquisitionWithLowerPrice(oneburgerGame.selectedStore);

        // The price is read from unavailableAcquisition without a null check, so a store with
        // nothing left to buy would throw here.
        int purchaseCoins = oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(unavailableAcquisition.AcquisitionElementType) * oneburgerGame.selectedStore.DeliveryPriceMultiplier;

        string shopPanelString = oneburgerGame.translationManager.GetShopPanelTitle(unavailableAcquisition.AcquisitionElementType, oneburgerGame.selectedStore);

        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetShopMessageTitle(),
                        oneburgerGame.translationManager.GetShopMessageText(shopPanelString, purchaseCoins),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseShopMessage(purchaseCoins);
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetShopButtonSprite());
        oneburgerGame.messageManager.ShowDialog();

        return true;
    }

    void CloseShopMessage(int coinsToAdd)
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.SetStoreScreenAsOpened(); //flag to don't show message again
        oneburgerGame.coinManager.incrementCoinsObtained(coinsToAdd);
        oneburgerGame.soundManager.playCoinsSound();
    }


    /// <summary>
    /// Shown once, as soon as a current quest exists; CheckQuestUpgrades runs earlier during idle
    /// entry, so a quest generated there is already in place.
    /// </summary>
    private bool showFirstQuestMessageIfNeeded()
    {
        if (oneburgerGame.prefsManager.hasShowedFirstQuestMessage())
        {
            return false;
        }

        if (oneburgerGame.questManager.currentQuest == null)
        {
            return false;
        }

        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetFirstQuestMessage(true),
                        oneburgerGame.translationManager.GetFirstQuestMessage(false),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseFirstQuestMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetQuestButtonSprite());
        oneburgerGame.messageManager.ShowDialog();

        return true;
    }

    void CloseFirstQuestMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.SetFirstQuestMessageAsShowed();
    }

    /// <summary>
    /// Both answers close the dialog; yes marks rating finished and opens the store, while no
    /// schedules a later reminder.
    /// </summary>
    private bool askForRatingIfApplicable()
    {
        if (!isAskForRatingPending())
        {
            return false;
        }

        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SHOW_RATE_GAME);

        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeTwoButtonsDialog(oneburgerGame.translationManager.getRateGameTitle(),
                        oneburgerGame.translationManager.getRateGameText(),
                        oneburgerGame.translationManager.getYesString(),
                        oneburgerGame.translationManager.getNoString());
        oneburgerGame.messageManager.AddListenersToTwoButtonsDialog(() =>
        {
            AcceptedRateGame();
        }, () =>
        {
           NotAcceptedRateGame();
        });
        oneburgerGame.messageManager.ShowDialog();

        return true;
    }

    void AcceptedRateGame()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.ACCEPT_RATE_GAME);
        userAcceptedToRate();
    }

    void NotAcceptedRateGame()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.REFUSE_RATE_GAME);
        userAskedToRemindLaterRate();
    }

    /// <summary>
    /// Stores the time of this prompt and bumps the reminder count; isAskForRatingPending uses both
    /// to space out later prompts.
    /// </summary>
    public void userAskedToRemindLaterRate()
    {
        oneburgerGame.prefsManager.SetAskedRateTheGameNow();
        oneburgerGame.prefsManager.incrementRemindMeLater();
    }

    /// <summary>
    /// The debug switch skips all conditions. Otherwise, finished matches must reach
    /// GetMatchCountToRating × (reminders + 1), and whole days since the last prompt × 24 must
    /// reach GetHoursBetweenRatingRemindLater × min(reminders, 3). With a count of 5, 1 reminder
    /// and 24 hours, that means 10 matches and at least 1 day; with no reminders there is no wait.
    /// </summary>
    private bool isAskForRatingPending()
    {
        if (OneburgerConfigDebug.is_DEBUG_FORCE_SHOW_RATING())
        {
            return true;
        }

        if (oneburgerGame.prefsManager.isRatingFinished())
        {
            return false;
        }

        int numerOfMatchesFinished = oneburgerGame.prefsManager.getNumberOfMatchesFinished();
        int remindMeLaterCount = oneburgerGame.prefsManager.getRemindMeLaterCount();

        if (numerOfMatchesFinished < (oneburgerGame.remoteConfigManager.GetMatchCountToRating() * (remindMeLaterCount + 1)))
        {
            return false;
        }

        int hoursBetweenRemember = oneburgerGame.remoteConfigManager.GetHoursBetweenRatingRemindLater() * (Mathf.Min(remindMeLaterCount, 3));
        int daysSinceLastRate = oneburgerGame.prefsManager.GetDaysSinceLastRateTheGame();

        if (daysSinceLastRate * 24 < hoursBetweenRemember)
        {
            return false;
        }

        return true;

    }


    /// <summary>
    /// Rating is marked finished before the store is opened, so if opening fails the toast is shown
    /// but the prompt still never returns.
    /// </summary>
    public void userAcceptedToRate()
    {
        try
        {
            oneburgerGame.prefsManager.setRatingFinished(true);
            oneburgerGame.openNativeStoreToRate();
        }
        catch (Exception)
        {
            oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_LAUNCHING_STORE_ERROR));
        }
    }

    /// <summary>
    /// Ends when both the order paper and the tray have stopped shaking: the tray is emptied and
    /// the arrow moves back to the first slice, because the plate count is now whatever remains
    /// after CleanTray.
    /// </summary>
    private void UpdateWrongDeliveryAnimationIfNeeded()
    {
        if (!IsAnimatingDeliveryWrong)
            return;

        if (!OrderPaper.GetComponent<ShakeAnimationControl>().IsAnimatingShake() &&
            !Tray.GetComponent<ShakeAnimationControl>().IsAnimatingShake())
        {
            IsAnimatingDeliveryWrong = false;
            CleanTray();
            SetArrowPosition(TrayBurguerPlate.currentIngredientList.Count);
        }

    }

    /// <summary>
    /// Ignored while either animation runs, so several wrong checks in a row start a single shake.
    /// </summary>
    public void StartWrongDeliveryAnimation()
    {
        if (IsAnimatingDelivery || IsAnimatingDeliveryWrong)
            return;

        IsAnimatingDeliveryWrong = true;

        Tray.GetComponent<ShakeAnimationControl>().SetShakeDirectionOrder(true); // balance the animation

        OrderPaper.GetComponent<ShakeAnimationControl>().StartShakeAnimation();

        Tray.GetComponent<ShakeAnimationControl>().StartShakeAnimation();
    }

    /// <summary>
    /// Captures the start time, the original world positions and the widths; the actual movement
    /// happens in UpdateOrderDeliveryAnimationIfNeeded on the following frames.
    /// </summary>
    void StartDeliveryOrderAnimation()
    {
        if (IsAnimatingDelivery || IsAnimatingDeliveryWrong)
            return;

        IsAnimatingDelivery = true;
        StartDeliveryTime = Time.time;
        TrayOriginalPosition.x = Tray.transform.position.x;
        TrayOriginalPosition.y = Tray.transform.position.y;
        TrayOriginalPosition.z = Tray.transform.position.z;
        OrderOriginalPosition.x = OrderPaper.transform.position.x;
        OrderOriginalPosition.y = OrderPaper.transform.position.y;
        OrderOriginalPosition.z = OrderPaper.transform.position.z;

        TraySize = (Tray.GetComponent<RectTransform>().anchorMax.x - (Tray.GetComponent<RectTransform>().anchorMin.x)) * Screen.width;
        OrderSize = (OrderPaper.GetComponent<RectTransform>().anchorMax.x - (OrderPaper.GetComponent<RectTransform>().anchorMin.x)) * Screen.width;
}

    /// <summary>
    /// Every frame while delivering: the tray moves left and re-enters from the right, and the
    /// paper moves right and re-enters from the left. The tray is cleaned the first time it appears
    /// right of its origin, and the order is replaced the first time the paper appears left of its
    /// origin, both while off screen. After MATCH_DELIVERY_ORDER_ANIME_TIME_IN_SEC both snap back
    /// and the tray is re-checked.
    /// </summary>
    private void UpdateOrderDeliveryAnimationIfNeeded()
    {

        if (!IsAnimatingDelivery)
            return;


        //update positions
        Tray.transform.position = GetDeliveryAnimTrayPos();
        OrderPaper.transform.position = GetDeliveryAnimOrderPaperPos();

        //check updates order/tray in the half of the animation
        if (!isNewTray)
        {
            if (Tray.transform.position.x > TrayOriginalPosition.x)
            {
                CleanTray();
                isNewTray = true;
            }
        }

        if (!isNewOrder)
        {
            if (OrderPaper.transform.position.x < OrderOriginalPosition.x)
            {
                ClearOrderObjects();
                PopulateNewOrder();
                isNewOrder = true;
            }
        }


        if (Time.time - StartDeliveryTime > OneburgerConfigConstants.MATCH_DELIVERY_ORDER_ANIME_TIME_IN_SEC)
        {
            //end the order animation
            IsAnimatingDelivery = false;
            Tray.transform.position = TrayOriginalPosition;
            OrderPaper.transform.position = OrderOriginalPosition;
            CheckIngredientsOnTrayAndSetOrderPosition();
            isNewTray = false;
            isNewOrder = false;
            oneburgerGame.TrashModeCheckPending = true;
        }
    }



    /// <summary>
    /// Moves the tray left over Screen.width + TraySize in total time, wrapping to the right edge
    /// once its right side has left the screen. With a width of 1000, size 200 and origin 300, it
    /// wraps after 400 px at x 1100, and at 1200 px it is back at 1100 − 800 = 300.
    /// </summary>
    private Vector3 GetDeliveryAnimTrayPos()
    {
        Vector3 animationPos = new Vector3(TrayOriginalPosition.x, TrayOriginalPosition.y, TrayOriginalPosition.z);

        float runDistance = Screen.width + TraySize;

        float totalAnimeTime = OneburgerConfigConstants.MATCH_DELIVERY_ORDER_ANIME_TIME_IN_SEC;
        float currentAnimeTime = Time.time - StartDeliveryTime;

        if (currentAnimeTime > totalAnimeTime)
        {
            return TrayOriginalPosition;
        }

        float distanceMoved = (currentAnimeTime / totalAnimeTime) * runDistance;

        if (distanceMoved <= (TrayOriginalPosition.x + TraySize/2))
        {
            animationPos.x = TrayOriginalPosition.x - distanceMoved;
        } else
        {
            float positionOffset = (distanceMoved - (TrayOriginalPosition.x + TraySize / 2));
            animationPos.x = Screen.width + TraySize / 2 - positionOffset;
        }

        return animationPos;
        
    }


    /// <summary>
    /// Same run for the paper, moving right. With a width of 1000, size 200 and origin 700, it
    /// wraps after 400 px (x 1100 → −100) and ends at 1200 − 500 = 700. The y coordinate dips to
    /// 0.99 of its origin at the screen centre: at x 500 it is 0.99y, and at x 1100 it is 0.99y +
    /// 0.01y × 600/200 = 1.02y.
    /// </summary>
    private Vector3 GetDeliveryAnimOrderPaperPos()
    {
        Vector3 animationPos = new Vector3(OrderOriginalPosition.x, OrderOriginalPosition.y, OrderOriginalPosition.z);


        float runDistance = Screen.width + OrderSize;

        float totalAnimeTime = OneburgerConfigConstants.MATCH_DELIVERY_ORDER_ANIME_TIME_IN_SEC;
        float currentAnimeTime = Time.time - StartDeliveryTime;

        if (currentAnimeTime > totalAnimeTime)
        {
            return OrderOriginalPosition;
        }

        float distanceMoved = (currentAnimeTime / totalAnimeTime) * runDistance;

        if (distanceMoved <= (Screen.width + (OrderSize/2) - OrderOriginalPosition.x))
        {
            animationPos.x = OrderOriginalPosition.x + distanceMoved;
        }
        else
        {
            float positionOffset = (distanceMoved - (Screen.width - OrderOriginalPosition.x));
            animationPos.x = positionOffset - OrderSize;
        }

        float minorYPos = OrderOriginalPosition.y * 0.99f;
        animationPos.y = minorYPos + (((OrderOriginalPosition.y - minorYPos) * Mathf.Abs(Screen.width / 2 - animationPos.x)) / Mathf.Abs(Screen.width / 2 - OrderOriginalPosition.x));


        return animationPos;
    }


    /// <summary>
    /// Abandons the match without saving end-of-day stats: music is swapped, all spots, the tray
    /// and the order are cleared, trash mode is turned off and currentMatch is dropped after the
    /// mode change.
    /// </summary>
    public void OnPlayingBackBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.soundManager.stopMatchMusic(true);
        CleanAllSpots();
        CleanTray();
        ClearOrderObjects();
        ForceTrashModeOff(false);
        ChangePlayMode(OneburgerMatchPlayModeType.IDLE);
        oneburgerGame.soundManager.unpauseMenuMusic();
        oneburgerGame.currentMatch = null;
    }

    /// <summary>
    /// Height of the banner background rect, truncated to whole units.
    /// </summary>
    protected int getBannerHeight()
    {
        return (int)TopBannerBkg.GetComponent<RectTransform>().rect.height;
    }

    /// <summary>
    /// Hides the banner during the little store's first LITTLE_STORE_DAYS_WITHOUT_BANNER days or
    /// while days without a banner remain. Otherwise it shows the banner and resets the throttle,
    /// so the nested refresh resizes the background at once.
    /// </summary>
    private void ShowBannerIfNeeded()
    {
        if (oneburgerGame.selectedStore == OneburgerStoreType.LITTLE_STORE &&
            oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore) <= OneburgerConfigConstants.LITTLE_STORE_DAYS_WITHOUT_BANNER)
        {
            setBannerBkgVisibility(false);
            oneburgerGame.adsManager.hideBanner();
            return; // avid banners in first days
        }

        if (oneburgerGame.prefsManager.GetDaysWithoutBanner() > 0)
        {
            setBannerBkgVisibility(false);
            oneburgerGame.adsManager.hideBanner();
            return;
        }

        oneburgerGame.adsManager.showBanner();
        setBannerBkgVisibility(true);
        lastUpdateBannerPanelTime = 0;
        updateBannerPanelSizeIfNeeded();
    }

    private void HideBanner()
    {
        oneburgerGame.adsManager.hideBanner();
        setBannerBkgVisibility(false);
    }

    /// <summary>
    /// A refresh runs at most once per second and only while a banner is visible or space is still
    /// reserved. On the first pass, ShowBannerIfNeeded calls back into this method;
    /// hasTriedToShowBanner is already set, so the nested call does not loop. The height fraction
    /// times the canvas height gives pixels, so 0.05 on a 1920-high canvas gives 96. A negative
    /// fraction hides the area, and setBannerBkgVisibility then resets lastBannerHeight to 0, so
    /// the next refresh compares again.
    /// </summary>
    private void updateBannerPanelSizeIfNeeded()
    {
        if ((lastUpdateBannerPanelTime + 1) > Time.time)
        {
            return; // only update once a second
        }

        

        if (!oneburgerGame.adsManager.IsBannerVisible() && lastBannerHeight == 0)
        {
            return;  // same already visible state, avoid change variables
        }

        lastUpdateBannerPanelTime = Time.time;


        if (OneburgerConfigDebug.is_FORCE_REMOVE_ADS())
        {
            setBannerBkgVisibility(false);
            return;
        }

        if (!hasTriedToShowBanner)
        {
            hasTriedToShowBanner = true;
            ShowBannerIfNeeded();
        }

        float bannerHeight = oneburgerGame.adsManager.GetBannerHeightPercent();

        if (bannerHeight == lastBannerHeight)
        {
            return; // same value do not need to update (that is called from OnPlayingMode)
        }


        lastBannerHeight = bannerHeight;

        setBannerBkgVisibility(bannerHeight >= 0);

        if (bannerHeight >= 0)
        {
            float convertedInPixels = parentCanvas.GetComponent<RectTransform>().rect.height * bannerHeight;
            TopBannerBkg.GetComponent<RectTransform>().sizeDelta = new Vector2(TopBannerBkg.GetComponent<RectTransform>().sizeDelta.x, convertedInPixels);
        }

        UpdateDinamicUIPosIfNeeded();
    }

    /// <summary>
    /// Hiding always collapses the background to zero height, clears lastBannerHeight and moves the
    /// dynamic UI back up. The image's enabled state changes only while adsManager reports a
    /// visible banner.
    /// </summary>
    private void setBannerBkgVisibility(bool visible)
    {
        if (!visible)
        {
            TopBannerBkg.GetComponent<RectTransform>().sizeDelta = new Vector2(TopBannerBkg.GetComponent<RectTransform>().sizeDelta.x, 0 * TopBannerBkg.gameObject.GetComponentInParent<Canvas>().GetComponent<RectTransform>().sizeDelta.y);
            lastBannerHeight = 0;
            UpdateDinamicUIPosIfNeeded();
        }

        if (!oneburgerGame.adsManager.IsBannerVisible())
            return;

        TopBannerBkg.enabled = visible;
    }

    /// <summary>
    /// Each container's anchored y becomes −(banner height + half its own height). For example, a
    /// 96 banner and a 200-high container give −196, so all three follow the banner height.
    /// </summary>
    private void UpdateDinamicUIPosIfNeeded()
    {

        if (PlayDinamicUI == null || 
            IdleDinamicUI == null ||
            ShopDinamicUI == null)
        {
            return; // avoid change position in off elements
        }

        float newPositionY = -(TopBannerBkg.gameObject.GetComponent<RectTransform>().sizeDelta.y + (PlayDinamicUI.GetComponent<RectTransform>().sizeDelta.y/2)); 
        Vector3 oldPositon = PlayDinamicUI.GetComponent<RectTransform>().anchoredPosition;
        PlayDinamicUI.GetComponent<RectTransform>().anchoredPosition = new Vector3(oldPositon.x, newPositionY, oldPositon.z);

        newPositionY = -(TopBannerBkg.gameObject.GetComponent<RectTransform>().sizeDelta.y + (IdleDinamicUI.GetComponent<RectTransform>().sizeDelta.y/2));
        oldPositon = IdleDinamicUI.GetComponent<RectTransform>().anchoredPosition;
        IdleDinamicUI.GetComponent<RectTransform>().anchoredPosition = new Vector3(oldPositon.x, newPositionY, oldPositon.z);

        newPositionY = -(TopBannerBkg.gameObject.GetComponent<RectTransform>().sizeDelta.y + (ShopDinamicUI.GetComponent<RectTransform>().sizeDelta.y/2));
        oldPositon = ShopDinamicUI.GetComponent<RectTransform>().anchoredPosition;
        ShopDinamicUI.GetComponent<RectTransform>().anchoredPosition = new Vector3(oldPositon.x, newPositionY, oldPositon.z);

    }


    /// <summary>
    /// Runs once per TrashModeCheckPending signal (raised by SetArrowPosition and at the end of a
    /// delivery), but not during the slide. The flag is cleared before the checks, so a
    /// shown-before message or an unblocked state simply uses up the signal.
    /// </summary>
    private void ShowTrashModeOptionMessageIfNeeded()
    {
        if (IsAnimatingDelivery)
        {
            return;
        }

        if (!oneburgerGame.TrashModeCheckPending)
        {
            return;
        }

        oneburgerGame.TrashModeCheckPending = false;

        if (oneburgerGame.prefsManager.hasShowedFirstTimeNeedTrashModeMsg())
        {
            return; // avoid show more than one time
        }

        if (!CheckForWrongIngredientLockingPosition())
        {
            return;
        }

        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.FIRST_TIME_NEED_TRASHMODE_MESSAGE);

        //Show message
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetFirstTimeNeedTrashModeMsgTitle(),
                        oneburgerGame.translationManager.GetFirstTimeNeedTrashModeMsgText(),
                        "OK");
        // Only this OK handler stores the "shown" flag; until then every new signal with a blocked
        // spot can show the message again.
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            ClosFirstTimeNeedTrashModeMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetTrashModeButtonSprite(false));
        oneburgerGame.messageManager.ShowDialog();
    }

    void ClosFirstTimeNeedTrashModeMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.prefsManager.setFirstTimeNeedTrashModeMsgAsShowed();
    }

    /// <summary>
    /// True when any of the drink, side or burger checks finds that the item the order needs next
    /// cannot be placed because every target spot holds something else.
    /// </summary>
    bool CheckForWrongIngredientLockingPosition()
    {
        if (CheckWrongDrink())
        {
            return true;
        }

        if (CheckWrongSide())
        {
            return true;
        }

        if (CheckWrongBurger())
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Looks at every position tagged with the next position of the drink's preview form. It
    /// returns false as soon as one is empty, holds a non-deliverable item not heading to
    /// TRAY_SOFTDRINK, or holds the ordered drink or its preview form. It returns true only when
    /// all of them hold something else.
    /// </summary>
    private bool CheckWrongDrink()
    {

        if (IsDrinkReady)
        {
            return false;
        }

        if (oneburgerGame.currentMatch == null || oneburgerGame.currentMatch.MatchOrder == null || oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable == null)
        {
            return false;
        }

        OneburgerIngredientType drinkOrder = oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable;
        OneburgerIngredientType OrderPreviewIngred = OneburgerIngredientType.GetPreviewIngredientForm(
                                                                        oneburgerGame.selectedStore, drinkOrder);
        if (OrderPreviewIngred == null)
        {
            return false;
        }

        GameObject[] FindPositions =
            GameObject.FindGameObjectsWithTag(OrderPreviewIngred.NextPosition.Name);

        if (FindPositions == null || FindPositions.Length <= 0)
        {
            return false;
        }

        foreach (GameObject position in FindPositions)
        {
           if(position.GetComponent<MatchActionPosition>().IsEmptyPosition())
            {
                return false;
            }

            OneburgerIngredientType currentIngred =
                position.GetComponent<MatchActionPosition>().currentIngredient.GetIngredientType();
            if (currentIngred.DeliverableType == OneburguerDeliverableType.NOT_DELIVERABLE &&
                currentIngred.NextPosition != OneburguerIngredientPositionType.TRAY_SOFTDRINK)
            {
                return false;
            }

            if (currentIngred == drinkOrder)
            {
                return false;
            }

            if (currentIngred == OrderPreviewIngred)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Same test for the side. When the preview form goes straight to TRAY_SIDE, the preview of
    /// that preview is used instead to find the spots. Empty spots, items that are neither sides
    /// nor COMBINE, the preview form as a COMBINE item, or the ordered side itself all mean the
    /// spot is not stuck.
    /// </summary>
    private bool CheckWrongSide()
    {
        if (IsSideReady)
        {
            return false;
        }

        if (oneburgerGame.currentMatch == null || oneburgerGame.currentMatch.MatchOrder == null || oneburgerGame.currentMatch.MatchOrder.SideDeliverable == null)
        {
            return false;
        }

        OneburgerIngredientType sideOrder = oneburgerGame.currentMatch.MatchOrder.SideDeliverable;
        OneburgerIngredientType OrderPreviewIngred = OneburgerIngredientType.GetPreviewIngredientForm(
                                                                        oneburgerGame.selectedStore, sideOrder);
        if (OrderPreviewIngred == null)
        {
            return false;
        }

        OneburguerIngredientPositionType previewIngredPosition = OrderPreviewIngred.NextPosition;
        if (previewIngredPosition == OneburguerIngredientPositionType.TRAY_SIDE)
        {
            previewIngredPosition = OneburgerIngredientType.GetPreviewIngredientForm(
                oneburgerGame.selectedStore, OrderPreviewIngred).NextPosition; //needed for burgueronJR
        }

        GameObject[] FindPositions =
            GameObject.FindGameObjectsWithTag(previewIngredPosition.Name);

        if (FindPositions == null || FindPositions.Length <= 0)
        {
            return false;
        }

        foreach (GameObject position in FindPositions)
        {
            if (position.GetComponent<MatchActionPosition>().IsEmptyPosition())
            {
                return false;
            }
            var currentIngred = position.GetComponent<MatchActionPosition>().currentIngredient.GetIngredientType();
            if (currentIngred.DeliverableType != OneburguerDeliverableType.SIDES &&
                currentIngred.TransformationType != OneburguerIngredientTransformType.COMBINE)
            {
                return false;
            }

            if (currentIngred == OrderPreviewIngred && currentIngred.TransformationType == OneburguerIngredientTransformType.COMBINE)
            {
                return false; // order is Actual Fries but the ingredient is the ADD
            }

            if (currentIngred == sideOrder)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The next needed item is taken from the order at the plate's current count; it stays null
    /// when the plate already holds as many items as the order, and it is passed on as is. A spot
    /// counts as free when it is empty, holds a non-deliverable item or holds that next item.
    /// </summary>
    private bool CheckWrongBurger()
    {

        if (IsBurgerReady)
        {
            return false;
        }

        if (oneburgerGame.currentMatch == null || oneburgerGame.currentMatch.MatchOrder == null || oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList == null)
        {
            return false;
        }

        OneburgerIngredientType nextIngreForOrder = null;
        if (TrayBurguerPlate.currentIngredientList.Count < oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList.Count)
        {
            nextIngreForOrder = oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList[TrayBurguerPlate.currentIngredientList.Count];
        }

        OneburgerIngredientType OrderPreviewIngred = OneburgerIngredientType.GetPreviewIngredientForm(
                                                                        oneburgerGame.selectedStore, nextIngreForOrder);
        if (OrderPreviewIngred == null)
        {
            return false;
        }

        GameObject[] FindPositions =
            GameObject.FindGameObjectsWithTag(OrderPreviewIngred.NextPosition.Name);

        if (FindPositions == null || FindPositions.Length <= 0)
        {
            return false;
        }

        foreach (GameObject position in FindPositions)
        {
            if (position.GetComponent<MatchActionPosition>().IsEmptyPosition())
            {
                return false;
            }
            var currentIngred = position.GetComponent<MatchActionPosition>().currentIngredient.GetIngredientType();
            if (currentIngred.DeliverableType == OneburguerDeliverableType.NOT_DELIVERABLE)
            {
                return false;
            }

            if (nextIngreForOrder != null && currentIngred == nextIngreForOrder)
            {
                return false;
            }
        }

        return true;
    }


    /// <summary>
    /// Pressing the button consumes the pending-update marker, then shows either the reward dialog
    /// for a completed quest or the progress of the current one.
    /// </summary>
    public void OnQuestBtnPress()
    {
        if (oneburgerGame.questManager.currentQuest == null)
        {
            return;
        }


        if (oneburgerGame.questManager.IsQuestUpdatePending())
        {
            oneburgerGame.questManager.SetQuestUpdateFlag(false);
            QuestPendingFlag.SetActive(false);
        }


        if(oneburgerGame.questManager.IsCurrentQuestCompleted())
        {
            OpenCompletedQuestPanel();
        } else
        {
            OpenQuestPanel();
        }
    }

    /// <summary>
    /// Its OK button pays the reward and moves on to the next quest, through
    /// CloseCompletedQuestPanelMessage.
    /// </summary>
    public void OpenCompletedQuestPanel()
    {
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetQuestMsgTitle(true),
                        oneburgerGame.translationManager.GetQuestMsgText(oneburgerGame.questManager.currentQuest, true),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseCompletedQuestPanelMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetQuestTexture(oneburgerGame.questManager.currentQuest));
        oneburgerGame.messageManager.ShowDialog();
    }

    public void OpenQuestPanel()
    {
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.messageManager.InitializeOneButtonDialog(oneburgerGame.translationManager.GetQuestMsgTitle(false),
                        oneburgerGame.translationManager.GetQuestMsgText(oneburgerGame.questManager.currentQuest, false),
                        "OK");
        oneburgerGame.messageManager.AddListenerToOneButtonDialog(() =>
        {
            CloseQuestPanelMessage();
        });
        oneburgerGame.messageManager.SetDialogMessageImage(oneburgerGame.textureManager.GetQuestTexture(oneburgerGame.questManager.currentQuest));
        oneburgerGame.messageManager.ShowDialog();
    }

   void CloseQuestPanelMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
    }

    /// <summary>
    /// The reward is read from currentQuest before GenerateNewQuest replaces it; the new quest is
    /// then shown at once through OpenQuestPanel.
    /// </summary>
    void CloseCompletedQuestPanelMessage()
    {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.messageManager.CloseDialog();
        oneburgerGame.coinManager.incrementCoinsObtained(oneburgerGame.questManager.currentQuest.questReward);
        oneburgerGame.soundManager.playCoinsSound();
        oneburgerGame.questManager.GenerateNewQuest();
        OpenQuestPanel();
    }


}
