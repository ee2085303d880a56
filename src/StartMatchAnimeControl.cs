/*
 * Plays a timed intro overlay of about 3.5 seconds before a match day, then hands control to the
 * match scene. StartNewMatchAnimation fills the day and get-ready texts, records the start time
 * and the texts' resting positions, and activates the overlay. While the overlay is active, Update
 * calls UpdateNewMatchAnimation each frame, which sets the background alpha, text scales,
 * positions, visibility and bonus-target alpha from functions of the elapsed time. Once the total
 * time has passed, it restores the text positions, switches the scene to play mode, starts the new
 * day and deactivates the overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartMatchAnimeControl : MonoBehaviour {

    private OneburgerGameManager oneburgerGame;
    public MatchSceneManager sceneManager;
    public GameObject AnimeDayTxt;
    public GameObject GetReadyTxt;
    public GameObject BonusTargetTxt;
    private bool IsAnimatingNewMatch;
    private float StartNewMatchAnimationTime;

    public static readonly float NEW_MATCH_ANIME_TIME_IN_SEC = 3.5f;
    public static readonly float ALPHA_ANIMATION_PARAMETER = 0.25f ;
    /// <summary>
    /// Derived timings in seconds: the day text stays hidden for 0.525, get-ready for 0.7875, the
    /// text shrink lasts 0.7, the slide-out 1.05, and the alpha ramps 0.875.
    /// </summary>
    public static readonly float DAY_TXT_INATIVE_TIME_IN_SEC = NEW_MATCH_ANIME_TIME_IN_SEC * 0.15f;
    public static readonly float GET_READY_INATIVE_TIME_IN_SEC = DAY_TXT_INATIVE_TIME_IN_SEC * 1.5f;
    public static readonly float TEXT_SCALE_TIME_IN_SEC = NEW_MATCH_ANIME_TIME_IN_SEC * 0.2f;
    public static readonly float POSITION_ANIM_TIME_IN_SEC = NEW_MATCH_ANIME_TIME_IN_SEC * 0.3f;
    public static readonly float TARGET_ALPHA = 0.7f;
    public static readonly float MAX_TEXT_SCALE = 6;

    /// <summary>
    /// Resting positions are captured at each start, used as the base for the slide-out, and
    /// restored at the end so the next run starts from the same place.
    /// </summary>
    private Vector3 DayTxtOriginalPosition = new Vector3(0f, 0f, 0f);
    private Vector3 GetReadyOriginalPosition = new Vector3(0f, 0f, 0f);

    // Use this for initialization
    void Start () {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
	}
	
	// Update is called once per frame
	void Update () {
        UpdateNewMatchAnimation();
    }

    public void StartNewMatchAnimation() {
        // Calls made while an animation runs are ignored, so the start time and saved positions
        // are not overwritten mid-slide.
        if (IsAnimatingNewMatch) {
            return;
        }
        
        UpdatePanelInfoIfNeeded();

        IsAnimatingNewMatch = true;
        StartNewMatchAnimationTime = Time.time;

        // Positions are read before this run moves anything; both texts start hidden because time
        // 0 falls inside their hidden windows.
        DayTxtOriginalPosition = AnimeDayTxt.transform.position;
        AnimeDayTxt.SetActive(GetDayTxtActive(0));

        GetReadyOriginalPosition = GetReadyTxt.transform.position;
        GetReadyTxt.SetActive(GetGetReadyActive(0));

        OneburgerUtil.ChangeImageAlpha(gameObject.GetComponent<Image>(), 0f);

        gameObject.SetActive(true);

        // The bonus target text is shown only when the prefs manager reports the message as
        // already shown; its alpha starts at 0 either way.
        if (!oneburgerGame.prefsManager.HasShowedBonusTargetMsg()) {
            BonusTargetTxt.SetActive(false);
        } else {
            BonusTargetTxt.SetActive(true);
            BonusTargetTxt.GetComponent<Text>().text = oneburgerGame.translationManager.GetBonusTargetAnimeTxt(true, oneburgerGame.prefsManager.GetBonusTargetValue(oneburgerGame.selectedStore));
        }
        OneburgerUtil.ChangeTextAlpha(BonusTargetTxt.GetComponent<Text>(), GetAnimationBonusTargetAlpha(0f));

        // Invoke finds the method by its name string, so renaming PlayAnimeSound silently stops
        // the sound; it fires 0.875 s in.
        Invoke("PlayAnimeSound", NEW_MATCH_ANIME_TIME_IN_SEC * 0.25f);
    }

    private void PlayAnimeSound() {
        oneburgerGame.soundManager.pauseMenuMusic();
        oneburgerGame.soundManager.playStartDaySound();
    }

    private void UpdateNewMatchAnimation() {
        if (!IsAnimatingNewMatch) {
            return;
        }
        
        // Every visual below is recomputed from this elapsed time, so a slow frame skips ahead
        // rather than lagging.
        float currentTime = Time.time - StartNewMatchAnimationTime;        
        OneburgerUtil.ChangeImageAlpha(gameObject.GetComponent<Image>(), GetAnimationBkgTargetAlpha(currentTime));
        AnimeDayTxt.transform.localScale = GetAnimationDayTxtScale(currentTime);
        AnimeDayTxt.transform.position = GetAnimationDayTxtPos(currentTime);
        AnimeDayTxt.SetActive(GetDayTxtActive(currentTime));
        GetReadyTxt.transform.localScale = GetAnimationGetReadyScale(currentTime);
        GetReadyTxt.transform.position = GetAnimationGetReadyPos(currentTime);
        GetReadyTxt.SetActive(GetGetReadyActive(currentTime));
        OneburgerUtil.ChangeTextAlpha(BonusTargetTxt.GetComponent<Text>(), GetAnimationBonusTargetAlpha(currentTime));

        // This frame has already been drawn at the off-screen targets; the texts are then hidden
        // and moved back to their resting positions.
        if (currentTime > NEW_MATCH_ANIME_TIME_IN_SEC) {
            IsAnimatingNewMatch = false;
            AnimeDayTxt.SetActive(false);
            AnimeDayTxt.transform.position = DayTxtOriginalPosition;

            GetReadyTxt.SetActive(false);
            GetReadyTxt.transform.position = GetReadyOriginalPosition;

            // Deactivating the overlay last also stops further Update calls until the next start.
            sceneManager.ChangePlayMode(OneburgerMatchPlayModeType.PLAYNG);
            sceneManager.StartNewDay();
            gameObject.SetActive(false);
        }
    }

    private void UpdatePanelInfoIfNeeded() {
        if(oneburgerGame == null) {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }

        AnimeDayTxt.GetComponent<Text>().text = oneburgerGame.translationManager.GetCurrentDayText(oneburgerGame.selectedStore);
        GetReadyTxt.GetComponent<Text>().text = oneburgerGame.translationManager.GetGetReadyText();
    }

    private float GetAnimationBkgTargetAlpha(float currentTime) {
        float targetAlpha = TARGET_ALPHA;
        float alphaAnimeTimeParameter = ALPHA_ANIMATION_PARAMETER * NEW_MATCH_ANIME_TIME_IN_SEC;

        // Alpha traces a trapezoid: it rises from 0 to 0.7 over the first 0.875 s, holds until
        // 2.625 s, then falls back to 0 at 3.5 s; e.g. at 0.4375 s it is 0.35.
        if (currentTime >= alphaAnimeTimeParameter && currentTime <= NEW_MATCH_ANIME_TIME_IN_SEC - alphaAnimeTimeParameter) {
            return targetAlpha;
        }

        if (currentTime < alphaAnimeTimeParameter) {
            targetAlpha = TARGET_ALPHA * (currentTime / alphaAnimeTimeParameter);
        } else {
            targetAlpha = TARGET_ALPHA - TARGET_ALPHA * ((currentTime - (NEW_MATCH_ANIME_TIME_IN_SEC - alphaAnimeTimeParameter))/ alphaAnimeTimeParameter);
        }

        return targetAlpha;
    }

    private float GetAnimationBonusTargetAlpha(float currentTime) {
        float targetAlpha = 1f;
        float scaleTimeParameter = TEXT_SCALE_TIME_IN_SEC;
        float alphaTimeParameter = ALPHA_ANIMATION_PARAMETER * NEW_MATCH_ANIME_TIME_IN_SEC;
        // The phases (hidden 0.7875, fade in 0.7, hold 1.1375, fade out 0.875) add up to exactly
        // 3.5 s, so the text reaches 0 as the animation ends.
        float showTimeParameter = NEW_MATCH_ANIME_TIME_IN_SEC - alphaTimeParameter - scaleTimeParameter - GET_READY_INATIVE_TIME_IN_SEC;

        if (currentTime <= GET_READY_INATIVE_TIME_IN_SEC) {
            return 0f;
        }

        if (currentTime > GET_READY_INATIVE_TIME_IN_SEC + scaleTimeParameter + showTimeParameter + alphaTimeParameter) {
            return 0f;
        }

        if (currentTime > GET_READY_INATIVE_TIME_IN_SEC + scaleTimeParameter && currentTime <= showTimeParameter + GET_READY_INATIVE_TIME_IN_SEC + scaleTimeParameter) {
            return targetAlpha;
        }

        if (currentTime > GET_READY_INATIVE_TIME_IN_SEC && currentTime <= GET_READY_INATIVE_TIME_IN_SEC + scaleTimeParameter) {
            targetAlpha *= (currentTime - GET_READY_INATIVE_TIME_IN_SEC) / scaleTimeParameter;
            return targetAlpha;
        }

        // The remaining case is the fade out; e.g. at 3.0625 s, halfway through it, the alpha is
        // 0.5.
        targetAlpha = 1f - 1f * ((currentTime - (GET_READY_INATIVE_TIME_IN_SEC + scaleTimeParameter + showTimeParameter)) / alphaTimeParameter);
        return targetAlpha;
    }

    private Vector3 GetAnimationDayTxtScale(float currentTime) {
        Vector3 targetScale = new Vector3(MAX_TEXT_SCALE, MAX_TEXT_SCALE, MAX_TEXT_SCALE);

        if (currentTime <= DAY_TXT_INATIVE_TIME_IN_SEC) {
            return targetScale;
        }

        if (currentTime >= DAY_TXT_INATIVE_TIME_IN_SEC + TEXT_SCALE_TIME_IN_SEC) {
            targetScale.Set(1f, 1f, 1f);
            return targetScale;
        }
        // Linear shrink from 6 to 1 after the hidden window; e.g. at 0.875 s, halfway through the
        // 0.7 s shrink, the scale is 6 - 5 * 0.5 = 3.5.
        float currentScale = MAX_TEXT_SCALE - (MAX_TEXT_SCALE - 1f) * (currentTime - DAY_TXT_INATIVE_TIME_IN_SEC) / TEXT_SCALE_TIME_IN_SEC;
        targetScale.Set(currentScale, currentScale, currentScale);
        return targetScale;
    }

    private Vector3 GetAnimationGetReadyScale(float currentTime) {
        Vector3 targetScale = new Vector3(MAX_TEXT_SCALE, MAX_TEXT_SCALE, MAX_TEXT_SCALE);

        if (currentTime <= GET_READY_INATIVE_TIME_IN_SEC) {
            return targetScale;
        }

        if (currentTime >= GET_READY_INATIVE_TIME_IN_SEC + TEXT_SCALE_TIME_IN_SEC) {
            targetScale.Set(1f, 1f, 1f);
            return targetScale;
        }
        // Same shrink as the day text, shifted to start when get-ready appears at 0.7875 s and to
        // end at 1.4875 s.
        float currentScale = MAX_TEXT_SCALE - (MAX_TEXT_SCALE - 1f) * (currentTime - GET_READY_INATIVE_TIME_IN_SEC) / TEXT_SCALE_TIME_IN_SEC;
        targetScale.Set(currentScale, currentScale, currentScale);
        return targetScale;
    }

    private bool GetDayTxtActive(float currentTime) {
        // The bound is inclusive, so at exactly the threshold the text is still hidden.
        if(currentTime <= DAY_TXT_INATIVE_TIME_IN_SEC) {
            return false;
        }
        return true;
    }

    private bool GetGetReadyActive(float currentTime) {
        if (currentTime <= GET_READY_INATIVE_TIME_IN_SEC) {
            return false;
        }
        return true;
    }

    private Vector3 GetAnimationDayTxtPos(float currentTime) {
        // Both texts stay put until 2.45 s, then slide during the last 1.05 s.
        if (currentTime <= NEW_MATCH_ANIME_TIME_IN_SEC - POSITION_ANIM_TIME_IN_SEC) {
            return DayTxtOriginalPosition;
        }

        Vector3 targetPosition = new Vector3(DayTxtOriginalPosition.x, DayTxtOriginalPosition.y, DayTxtOriginalPosition.z);

        float animeTime = POSITION_ANIM_TIME_IN_SEC;
        // Width is the anchor span times Screen.width; e.g. anchors 0.2 to 0.8 on a 1000-pixel
        // screen give 600, so the day text ends at x = 1300, fully past the right edge.
        float txtWidth = (AnimeDayTxt.GetComponent<RectTransform>().anchorMax.x - AnimeDayTxt.GetComponent<RectTransform>().anchorMin.x) * Screen.width;
        float maxPosX = Screen.width + txtWidth / 2;

        if (currentTime >= NEW_MATCH_ANIME_TIME_IN_SEC) {
            targetPosition.x = maxPosX;
            return targetPosition;
        }

        targetPosition.x += (maxPosX - DayTxtOriginalPosition.x) * ((currentTime - (NEW_MATCH_ANIME_TIME_IN_SEC - POSITION_ANIM_TIME_IN_SEC)) / animeTime);

        return targetPosition;
    }

    private Vector3 GetAnimationGetReadyPos(float currentTime) {
        if (currentTime <= NEW_MATCH_ANIME_TIME_IN_SEC - POSITION_ANIM_TIME_IN_SEC) {
            return GetReadyOriginalPosition;
        }

        Vector3 targetPosition = new Vector3(GetReadyOriginalPosition.x, GetReadyOriginalPosition.y, GetReadyOriginalPosition.z);

        float animeTime = POSITION_ANIM_TIME_IN_SEC;
        float txtWidth = (GetReadyTxt.GetComponent<RectTransform>().anchorMax.x - GetReadyTxt.GetComponent<RectTransform>().anchorMin.x) * Screen.width;
        // Get-ready slides left to x = -width/2, fully past the left edge; the subtraction below
        // scales origin.x + width/2 by the elapsed fraction, so x lands exactly there at fraction
        // 1.
        float minPosX = -txtWidth / 2;

        if (currentTime >= NEW_MATCH_ANIME_TIME_IN_SEC) {
            targetPosition.x = minPosX;
            return targetPosition;
        }

        targetPosition.x -= (GetReadyOriginalPosition.x + txtWidth / 2) * ((currentTime - (NEW_MATCH_ANIME_TIME_IN_SEC - POSITION_ANIM_TIME_IN_SEC)) / animeTime);

        return targetPosition;
    }
}
