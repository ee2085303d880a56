/*
 * Runs the end-of-day sequence and results panel for a match, then pays out the rewarded-video
 * prize. StartEndMatchAnimation fills the panel texts through UpdatePanelInfoIfNeeded and saves
 * the resting positions of the two banner texts and the panel. It also stores Time.time as the
 * clock that UpdateEndMatchAnimation reads each frame to place everything through the GetAnimation
 * functions. Over 2.5 seconds the banners slide in, hold and slide out while the panel rises from
 * below, and then the saved positions are restored. The achievedBonusTarget flag links the panel
 * fill, the OK button and the per-frame reward check in giveRewardIfNeeded.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndMatchPanel : MonoBehaviour {
	/// <summary>
	/// Shared game manager, fetched in Start and fetched again lazily in UpdatePanelInfoIfNeeded in
	/// case the panel is filled before Start has run.
	/// </summary>
	private OneburgerGameManager oneburgerGame;

	public MatchSceneManager sceneManager;

	public Text EndDayTitle;
	public Text OrderCount;
	public Text CoinsCount;
	public Text BestCoinsDayCount;

	public Text AdBtnText;
	public Text AdMovieText;

	public GameObject OkButtonPanel;
	public GameObject OkAndAdButtonPanel;

	public GameObject DayFinishedText;
	public GameObject TimesUpText;
	public GameObject Panel;

	public GameObject TargetAchieved;
	public GameObject BonusImage;

	public GameObject SingleTag;
	public GameObject DoubleTag;



	public static readonly float END_MATCH_ANIME_TIME_IN_SEC = 2.5f;
	public static readonly float ALPHA_ANIMATION_PARAMETER = 0.3f;
	/// <summary>
	/// With the values above, the appear time is 0.3 × 2.5 = 0.75 s, so the hold between slide-in
	/// and slide-out is 2.5 − 2 × 0.75 = 1.0 s.
	/// </summary>
	public static readonly float DELAY_TIME = END_MATCH_ANIME_TIME_IN_SEC - 2f*(ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC);
	/// <summary>
	/// 0.75 + 1.0 = 1.75 s. The panel stays below the screen until the banners start leaving, then
	/// rises over the remaining 0.75 s.
	/// </summary>
	public static readonly float PANEL_WHAIT_TIME = ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC + DELAY_TIME;
	/// <summary>
	/// Final alpha of this object's background image, reached at 0.75 s.
	/// </summary>
	public static readonly float TARGET_ALPHA = 0.7f;

	/// <summary>
	/// Animation clock. The flag gates UpdateEndMatchAnimation and blocks restarts, and the start
	/// time is subtracted from Time.time each frame.
	/// </summary>
	private bool IsAnimatingEndMatch = false;
	private float StartEndMatchAnimationTime;
	/// <summary>
	/// Set when the panel is filled. It chooses between the +10% and x2 outcomes, both at OK and in
	/// the video reward.
	/// </summary>
	private bool achievedBonusTarget = false;

	/// <summary>
	/// Resting positions captured when the animation starts. The position functions animate
	/// relative to them, and UpdateEndMatchAnimation restores them at the end.
	/// </summary>
	private Vector3 DayFinishedOriginalPosition = new Vector3(0,0,0);
	private Vector3 TimesUpOriginalPosition = new Vector3(0,0,0);
	private Vector3 PanelOriginalPosition = new Vector3(0,0,0);

	// Use this for initialization
	void Start () {
		oneburgerGame = OneburgerGameManager.oneburgerGame;
	}
	
	// Update is called once per frame
	void Update () {
		UpdateEndMatchAnimation();
		// Polled every frame, so a video reward is paid as soon as the match's pending flag turns
		// true.
		giveRewardIfNeeded();
    }

	/// <summary>
	/// Fills every text on the panel from the current match and does nothing when there is no
	/// match. A call with a better score also writes a new stored best.
	/// </summary>
	public void UpdatePanelInfoIfNeeded(){
		if(oneburgerGame == null){
			oneburgerGame = OneburgerGameManager.oneburgerGame;
		}
        
        if(oneburgerGame.currentMatch == null)
            return;

		DayFinishedText.GetComponent<Text> ().text = oneburgerGame.translationManager.GetDayFinishedText ();
		TimesUpText.GetComponentInChildren<Text> ().text = oneburgerGame.translationManager.GetTimesUpText ();

		bool showAdMovieBtn = false;
		// The ad button appears only when an ad is loaded and the day count since the last
		// rewarded video has reached the remote config value. For example, a threshold of 3 needs
		// a count of 3 or more.
		if(oneburgerGame.adsManager.isRewardedAdLoaded() && oneburgerGame.prefsManager.getDaysAfterRewardedVideoCount()>=oneburgerGame.remoteConfigManager.GetMatchCountBetweenRewardedVideos()){
			showAdMovieBtn = true;
		}
		UpdateBtnPanelStatus (showAdMovieBtn);

		// Shows the store's stored current day minus one.
		EndDayTitle.text = oneburgerGame.translationManager.GetEndDayText () + (oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore)-1) ;
		OrderCount.text = "" + oneburgerGame.currentMatch.DeliveredOrderList.Count ;
		CoinsCount.text = "" + oneburgerGame.currentMatch.FinalDayEarnedCoins;
        string bestScoreTxt = string.Empty;
		// Only a strictly higher score is saved and labelled as a new best. An equal score goes to
		// the else branch and shows the stored best.
		if(oneburgerGame.currentMatch.FinalDayEarnedCoins > oneburgerGame.prefsManager.GetBestDayEarns()){
            bestScoreTxt = oneburgerGame.translationManager.GetNewBestText();
			oneburgerGame.prefsManager.SetNewBestDayEarns (oneburgerGame.currentMatch.FinalDayEarnedCoins);
		}else{
			bestScoreTxt = oneburgerGame.translationManager.GetBestText() + oneburgerGame.prefsManager.GetBestDayEarns ();
		}
		BestCoinsDayCount.text = bestScoreTxt;

		AdMovieText.text = oneburgerGame.translationManager.GetRewardedVideoAdText(false);
		AdBtnText.text = oneburgerGame.translationManager.GetRewardedVideoAdText(true);

		// The target counts as reached when its message has been shown and the earnings meet or
		// exceed it. For example, a target of 200 is reached by 200 coins.
		if ((oneburgerGame.prefsManager.HasShowedBonusTargetMsg ())  &&
			(oneburgerGame.prefsManager.GetBonusTargetValue (oneburgerGame.selectedStore) <= oneburgerGame.currentMatch.FinalDayEarnedCoins)) {
			achievedBonusTarget = true;
			SingleTag.GetComponentInChildren<Text> ().text = "+10%";
			SingleTag.SetActive (true);
		} else {
			achievedBonusTarget = false;
			SingleTag.SetActive (false);
		}
	}

	/// <summary>
	/// Returns to idle, moves the store to its next bonus target if this one was reached, hides
	/// both tags and clears the match.
	/// </summary>
	public void OnOkBtnClick(){
		oneburgerGame.soundManager.playButtonSound();
		sceneManager.ChangePlayMode(OneburgerMatchPlayModeType.IDLE);
		if(achievedBonusTarget){
			oneburgerGame.prefsManager.SetNextBonusTargetValue(oneburgerGame.selectedStore);
		}
		SingleTag.SetActive (false);
		DoubleTag.SetActive (false);
		oneburgerGame.currentMatch = null;
	}

	/// <summary>
	/// Starts the rewarded video if one is loaded. The coins are paid later by giveRewardIfNeeded,
	/// not here.
	/// </summary>
	public void OnAdMovieBtnClick(){
		oneburgerGame.soundManager.playButtonSound();
		if(! oneburgerGame.adsManager.isRewardedAdLoaded()){
			return;
		}
		oneburgerGame.adsManager.showRewardedVideoNow ();
		// Hides the ad button so it cannot be pressed again, leaving only the OK panel.
		UpdateBtnPanelStatus (false);
	}
		
	/// <summary>
	/// Exactly one of the two button panels is active at a time.
	/// </summary>
	private void UpdateBtnPanelStatus(bool showAdMovieBtn){
		OkButtonPanel.SetActive (!showAdMovieBtn);
		OkAndAdButtonPanel.SetActive (showAdMovieBtn);
	}

	/// <summary>
	/// Pays the rewarded-video prize once. It credits the day's earnings again, plus 10% when the
	/// bonus target was reached, then clears the pending flag so later frames skip it.
	/// </summary>
	private void giveRewardIfNeeded(){
		if(! oneburgerGame.currentMatch.isPendingGiveRewardFromVideo ){
			return;
		}
		if((!achievedBonusTarget)||
			(!oneburgerGame.prefsManager.HasShowedBonusTargetMsg ()) ){
			// Without the bonus, the tag reads x2 for the repeated earnings.
			SingleTag.GetComponentInChildren<Text> ().text = "x2";
			SingleTag.SetActive (true);
		} else {
			SingleTag.SetActive (false);
			DoubleTag.SetActive (true);
			// The cast truncates: 155 coins gives 15.5, credited as 15, so this call adds 15 + 155
			// = 170 coins in total.
			int bonusCoins = (int)(oneburgerGame.currentMatch.FinalDayEarnedCoins * 0.1f);
			oneburgerGame.coinManager.incrementCoinsObtained(bonusCoins);
		}
		oneburgerGame.soundManager.playCoinsSound();
		oneburgerGame.coinManager.incrementCoinsObtained (oneburgerGame.currentMatch.FinalDayEarnedCoins);
		// Cleared right after paying so the per-frame poll cannot pay twice.
		oneburgerGame.currentMatch.isPendingGiveRewardFromVideo = false;
		oneburgerGame.adsManager.setRewardedVideoasViewed ();
		// Restarts the day count that gates the ad button, then grants the number of banner-free
		// matches taken from remote config.
		oneburgerGame.prefsManager.resetDaysAfterRewardedVideoCount ();
		oneburgerGame.prefsManager.AddDaysWithoutBanner (oneburgerGame.remoteConfigManager.GetMatchCountWithoutBannerAfterRewardedVideo());
	}

	/// <summary>
	/// Starts the 2.5 s end-of-day sequence. Calls made while a sequence is running are ignored.
	/// </summary>
	public void StartEndMatchAnimation(){
		if (IsAnimatingEndMatch) {
			return;
		}
		UpdatePanelInfoIfNeeded ();

		IsAnimatingEndMatch = true;
		StartEndMatchAnimationTime = Time.time;

		// Each original position is saved before its t = 0 position is computed, because the
		// position functions read the saved value.
		DayFinishedOriginalPosition = DayFinishedText.transform.position;
		DayFinishedText.transform.position = GetAnimationDayFinishedPos (0);
		DayFinishedText.SetActive (true);
		TimesUpOriginalPosition = TimesUpText.transform.position;
		TimesUpText.transform.position = GetAnimationTimesUpPos (0);
		TimesUpText.SetActive (true);
		PanelOriginalPosition = Panel.transform.position;
		Panel.transform.position = GetAnimationEndMatchPanelPos (0);
		// The panel starts hidden below the screen. UpdateEndMatchAnimation activates it once it
		// starts to move.
		Panel.SetActive (false);

		// The bonus texts and image, and this object's background image, start fully transparent
		// and are faded in by the per-frame update.
		OneburgerUtil.ChangeTextAlpha (TargetAchieved.GetComponent<Text>(), 0);

        // The bonus banner is shown under the same condition that gives the +10% tag.
        if ((!oneburgerGame.prefsManager.HasShowedBonusTargetMsg ()) ||
			(oneburgerGame.prefsManager.GetBonusTargetValue (oneburgerGame.selectedStore) > oneburgerGame.currentMatch.FinalDayEarnedCoins)) {
			TargetAchieved.SetActive (false);
			BonusImage.SetActive (false);
		} else {
			TargetAchieved.SetActive (true);
			BonusImage.SetActive (true);
			TargetAchieved.GetComponent<Text> ().text = oneburgerGame.translationManager.GetBonusTargetAnimeTxt(false,0);
		}
		OneburgerUtil.ChangeImageAlpha(this.GetComponent<Image>(), 0);
		OneburgerUtil.ChangeImageAlpha(BonusImage.GetComponent<Image>(), 0);
		OneburgerUtil.ChangeTextAlpha(BonusImage.GetComponentInChildren<Text>(), 0);

		sceneManager.ChangePlayMode(OneburgerMatchPlayModeType.END_MATCH);
		oneburgerGame.soundManager.stopMatchMusic(false);
		oneburgerGame.soundManager.playEndDaySound();
		oneburgerGame.SendEvent(OneburgerAnalyticsEventType.SHOW_MATCH_END_PANEL);
	}

	/// <summary>
	/// Each frame, places everything for the elapsed time. Past 2.5 s it stops, hides the banners
	/// and restores their saved positions, leaving the panel shown in place.
	/// </summary>
	void UpdateEndMatchAnimation(){
		if (!IsAnimatingEndMatch) {
			return;
		}
		float timeInSec = Time.time - StartEndMatchAnimationTime;
		OneburgerUtil.ChangeImageAlpha(this.GetComponent<Image>(), GetAnimationBkgTargetAlpha(timeInSec));
		DayFinishedText.transform.position = GetAnimationDayFinishedPos (timeInSec);
		TimesUpText.transform.position = GetAnimationTimesUpPos (timeInSec);
		OneburgerUtil.ChangeTextAlpha (TargetAchieved.GetComponent<Text>(), GetTargetBonusAlpha(timeInSec));
		OneburgerUtil.ChangeImageAlpha(BonusImage.GetComponent<Image>(), GetTargetBonusAlpha(timeInSec));
		OneburgerUtil.ChangeTextAlpha(BonusImage.GetComponentInChildren<Text>(), GetTargetBonusAlpha(timeInSec));

		// The panel's computed y stays fixed during the 1.75 s wait, so it first differs when
		// rising begins, and that is when the panel is activated.
		if ((Panel.transform.position.y != GetAnimationEndMatchPanelPos (timeInSec).y) && (!Panel.activeSelf)) {
			Panel.SetActive (true);
		}
		Panel.transform.position = GetAnimationEndMatchPanelPos (timeInSec);

		if (timeInSec > END_MATCH_ANIME_TIME_IN_SEC) {
			IsAnimatingEndMatch = false;
			DayFinishedText.SetActive (false);
			DayFinishedText.transform.position = DayFinishedOriginalPosition;
			TimesUpText.SetActive (false);
			TimesUpText.transform.position = TimesUpOriginalPosition;
			Panel.transform.position = PanelOriginalPosition;
			oneburgerGame.soundManager.unpauseMenuMusic();
		}
	}

	/// <summary>
	/// Ramps linearly from 0 to 0.7 over 0.75 s, then holds. At 0.375 s it returns 0.35.
	/// </summary>
	float GetAnimationBkgTargetAlpha(float currentTime){
		float targetAlpha = TARGET_ALPHA;
		float appearTime = ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC;
		if (currentTime >= appearTime) {
			return targetAlpha;
		} else {
			targetAlpha = TARGET_ALPHA * (currentTime / (appearTime));
			return targetAlpha;
		}
	}

	/// <summary>
	/// Slides in from the left edge over 0.75 s, holds at the original position until 1.75 s, then
	/// slides out to the right by 2.5 s. The width is the anchor span times the screen width.
	/// </summary>
	Vector3 GetAnimationDayFinishedPos(float currentTime){
        Vector3 pos = new Vector3 (DayFinishedOriginalPosition.x, DayFinishedOriginalPosition.y, DayFinishedOriginalPosition.z);
        float appearTime = ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC;
        float delay = DELAY_TIME;

		if (currentTime >= appearTime && currentTime <= appearTime+delay) {
			return pos;
		}
        RectTransform rectTransform = DayFinishedText.GetComponent<RectTransform> ();
        float width = (rectTransform.anchorMax.x - rectTransform.anchorMin.x) * Screen.width;

		if (currentTime >= END_MATCH_ANIME_TIME_IN_SEC) {
			pos.x = (Screen.width + width / 2.0f);
			return pos;
		} else if (currentTime < appearTime) {
			// At t = 0 this is −width/2, fully off the left edge. At 0.75 s it reaches the
			// original x.
			pos.x = -width / 2f + (DayFinishedOriginalPosition.x + width / 2.0f) * (currentTime / appearTime);
			return pos;
		} else {
			float upLimit = (Screen.width + width / 2.0f);
			float distanceX = (upLimit - DayFinishedOriginalPosition.x);
            // The fraction runs from 0 at 1.75 s to 1 at 2.5 s, moving x from the original toward
            // Screen.width + width/2.
            pos.x = pos.x + (distanceX) * ((currentTime - appearTime - delay) / appearTime);
			return pos;
		}
	}

	/// <summary>
	/// Mirrors the day-finished motion with the same timing: enters from the right and leaves to
	/// the left.
	/// </summary>
	Vector3 GetAnimationTimesUpPos(float currentTime){
        Vector3 pos = new Vector3 (TimesUpOriginalPosition.x, TimesUpOriginalPosition.y, TimesUpOriginalPosition.z);
        float appearTime = ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC;
		float delay = DELAY_TIME;

        if (currentTime >= appearTime && currentTime <= appearTime+delay) {
			return pos;
		}
        RectTransform rectTransform = TimesUpText.GetComponent<RectTransform> ();
        float width = (rectTransform.anchorMax.x - rectTransform.anchorMin.x) * Screen.width;

		if (currentTime >= END_MATCH_ANIME_TIME_IN_SEC) {
			pos.x = -width / 2.0f;
			return pos;
		} else {
			float upLimit = (Screen.width + width / 2.0f);
			if (currentTime < appearTime) {
				// At t = 0, x is Screen.width + width/2. At 0.75 s it reaches the original x.
				pos.x = upLimit - currentTime / (appearTime) * (upLimit - TimesUpOriginalPosition.x);
				return pos;
			} else {
				// At 2.5 s this subtracts original x + width/2, ending at −width/2.
				pos.x = pos.x - ((TimesUpOriginalPosition.x + width / 2.0f) * ((currentTime - appearTime - delay) / appearTime));
				return pos;
			}
		}
	}

	/// <summary>
	/// Vertical position of the results panel: below the screen until 1.75 s, then rising to its
	/// original y by 2.5 s. The x and z values stay at the original.
	/// </summary>
	Vector3 GetAnimationEndMatchPanelPos(float currentTime){
        Vector3 pos = new Vector3 (PanelOriginalPosition.x, PanelOriginalPosition.y, PanelOriginalPosition.z);
        float whaitTime = PANEL_WHAIT_TIME;
		float animeTime = END_MATCH_ANIME_TIME_IN_SEC - whaitTime;

		if(currentTime > END_MATCH_ANIME_TIME_IN_SEC){
			return pos;
		}

        RectTransform rectTransform = Panel.GetComponent<RectTransform> ();
        // The height is the anchor span times the screen height, enlarged by 1.1.
        float height = (rectTransform.anchorMax.y - rectTransform.anchorMin.y) * Screen.height * 1.1f;

		if (currentTime == whaitTime) {
			pos.y = -height / 2.0f;
			return pos;
		} else if (currentTime < whaitTime) {
			// During the wait the panel sits a further 10% lower. For example, a height of 1000
			// gives y = −550 rather than −500.
			pos.y = -height / 2.0f*1.1f;
			return pos;
		} else {
			// Linear from −height/2 at 1.75 s to the original y at 2.5 s.
			pos.y = -height / 2f + (PanelOriginalPosition.y+ height/2.0f) * ((currentTime - whaitTime) / animeTime);
			return pos;
		}
	}

	/// <summary>
	/// Bonus banner alpha: 0 to 1 over 0.75 s, 1 until 1.75 s, then down to 0 at 2.5 s, clamped at
	/// 0 afterwards. For example, 2.125 s gives 0.5.
	/// </summary>
	float GetTargetBonusAlpha(float currentTime){
		float appearTime = ALPHA_ANIMATION_PARAMETER*END_MATCH_ANIME_TIME_IN_SEC;
		float delay = DELAY_TIME;
		if (currentTime >= appearTime && currentTime <= appearTime+delay) {
			return 1f;
		} else {
			if (currentTime < appearTime) {
				return currentTime/appearTime;
			} else {
				float targetAlpha = 1 - ((currentTime - (appearTime+delay)) / (appearTime));
			    return (targetAlpha < 0) ? 0 : targetAlpha;
			}
        }
    }
}
