/*
 * Plays a short squash-and-stretch on the object's local scale when triggered. Update advances it
 * each frame until 0.3 s have passed.
 */
using UnityEngine;

public class IngredientTrayAnimationControl : MonoBehaviour {

	/// <summary>
	/// Reused scale vector. After a finished run it holds 1, 1 from the last frame, so a new start
	/// begins at normal scale.
	/// </summary>
	private Vector3 newScale = new Vector3(1.0f,1.0f,1.0f);
	private bool isAnimatingIngredient = false;
	private float animationStartTime = 0.0f;

	private static readonly float ANIME_FIRST_STEP_TIME_SEC = 0.2f;
	private static readonly float ANIME_LAST_STEP_TIME_SEC = ANIME_FIRST_STEP_TIME_SEC/2f;
	/// <summary>
	/// 0.2 s + 0.1 s = 0.3 s.
	/// </summary>
	private static readonly float ANIME_TOTAL_TIME_SEC = ANIME_FIRST_STEP_TIME_SEC + ANIME_LAST_STEP_TIME_SEC;

	private static readonly float ANIME_MAX_Y_SCALE = 1.2f;
	private static readonly float ANIME_MIN_Y_SCALE = 0.8f;

	private static readonly float ANIME_MAX_X_SCALE = 1.1f;
	private static readonly float ANIME_MIN_X_SCALE = 0.9f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		UpdateAnimationIfNeeded ();
	}

	/// <summary>
	/// Starts the animation. Calls made while it is running are ignored rather than restarting it.
	/// </summary>
	public void AnimateIngredientOnTray(){
		if (isAnimatingIngredient) {
			return;
		}
		isAnimatingIngredient = true;
		animationStartTime = Time.time;
		gameObject.transform.localScale = newScale;
	}

	void UpdateAnimationIfNeeded(){
		if (!isAnimatingIngredient) {
			return;
		}

		newScale.y = getYScaleByTime (Time.time - animationStartTime);
		newScale.x = getXScaleByTime (Time.time - animationStartTime);
		gameObject.transform.localScale = newScale;
		// The first frame past 0.3 s sets the scale back to 1, 1 before stopping, because both
		// scale functions return 1 from that point.
		if (Time.time - animationStartTime > ANIME_TOTAL_TIME_SEC) {
			isAnimatingIngredient = false;
		}
	}

	/// <summary>
	/// Y goes from 1.2 to 0.8 over 0.2 s, then from 0.8 to 1 over 0.1 s. At 0.25 s it is 0.8 + 0.2
	/// × 0.5 = 0.9.
	/// </summary>
	float getYScaleByTime(float timeSec){
		float resultScale = 1;
		if(timeSec >= ANIME_TOTAL_TIME_SEC){
			return resultScale;
		}
		if(timeSec <= ANIME_FIRST_STEP_TIME_SEC){
			resultScale = ANIME_MAX_Y_SCALE + (ANIME_MIN_Y_SCALE - ANIME_MAX_Y_SCALE)*(timeSec/ANIME_FIRST_STEP_TIME_SEC);
			return resultScale;
		}
		resultScale = ANIME_MIN_Y_SCALE + (1 - ANIME_MIN_Y_SCALE)*((timeSec - ANIME_FIRST_STEP_TIME_SEC)/ANIME_LAST_STEP_TIME_SEC);
		return resultScale;
	}

	/// <summary>
	/// X moves opposite to Y: from 0.9 to 1.1, then back to 1. At 0.1 s both X and Y are 1.0, and
	/// at 0.25 s X is 1.05.
	/// </summary>
	float getXScaleByTime(float timeSec){
		float resultScale = 1;
		if(timeSec >= ANIME_TOTAL_TIME_SEC){
			return resultScale;
		}
		if(timeSec <= ANIME_FIRST_STEP_TIME_SEC){
			resultScale = ANIME_MIN_X_SCALE + (ANIME_MAX_X_SCALE - ANIME_MIN_X_SCALE)*(timeSec/ANIME_FIRST_STEP_TIME_SEC);
			return resultScale;
		}
		resultScale = ANIME_MAX_X_SCALE + (1 - ANIME_MAX_X_SCALE)*((timeSec - ANIME_FIRST_STEP_TIME_SEC)/ANIME_LAST_STEP_TIME_SEC);
		return resultScale;
	}

}
