/*
 * Shows short toast messages that fade in, hold and fade out, plus a modal dialog that switches
 * between one-button and two-button layouts. Update drives the toast frame by frame from the time
 * stored when the toast starts. The dialog is filled by an Initialize call, given callbacks, then
 * shown, and ShowDialog re-applies the button layout only when the mode has changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneburgerMessageManager : MonoBehaviour
{
	private OneburgerGameManager oneburgerGame;

	public Text toastText;
	public GameObject Toast;
	private bool isAnimatingToast = false;
	private float startToastAnimTime = 0;
	private static float changeAlphaTime = 0.5f;
	private static float toastDelayTime = 2f;
	public GameObject dialog;
	public Text dialogTitle;
	public Text dialogText;
	public Image messageImage;
	public Button oneBtn;
	public Button positiveBtn;
	public Button negativeBtn;
	private bool isTwoButtonDialog = false;
	/// <summary>
	/// This is set whenever the mode flips and cleared once the buttons are toggled, so repeated
	/// dialogs of the same kind skip that work. It starts true, so the first ShowDialog lays out
	/// the buttons.
	/// </summary>
	private bool needToUpdateButtons = true;    

	// Use this for initialization
	void Start()
	{
		// This must come before CloseDialog, which reads the texture manager through it.
		oneburgerGame = OneburgerGameManager.oneburgerGame;
      
        CloseDialog();
	}

	void Update()
	{
		UpdateToastAnimationIfNeeded();
	}

	public void ShowToast(string toastText)
	{
		this.toastText.text = toastText;
		StartToastAnimation();
	}

	public void StartToastAnimation()
	{
		isAnimatingToast = true;
		startToastAnimTime = Time.time;

		OneburgerUtil.ChangeImageAlpha(Toast.GetComponent<Image>(), 0f);
		Toast.SetActive(true);
	}

	public void UpdateToastAnimationIfNeeded()
	{
		if (!isAnimatingToast)
		{
			return;
		}

		// With the default 0.5 s fade and 2 s hold, background alpha rises over 0 to 0.5 s and the
		// text shows from 0.5 to 2.5 s. After that the text hides, alpha falls to 0 by 3 s, and
		// the toast is deactivated.
		float elapsedTime = Time.time - startToastAnimTime;

		if (elapsedTime > changeAlphaTime
			&& elapsedTime <= toastDelayTime + changeAlphaTime)
		{
			if (!toastText.gameObject.activeSelf)
			{
				toastText.gameObject.SetActive(true);
			}
			return;
		}

		if (elapsedTime <= changeAlphaTime)
		{
			OneburgerUtil.ChangeImageAlpha(
				Toast.GetComponent<Image>(),
				Mathf.Min(elapsedTime / changeAlphaTime, 1f)
			);
			return;
		}
		if (toastText.gameObject.activeSelf)
		{
			toastText.gameObject.SetActive(false);
		}
		// At an elapsed time of 2.75 s this gives (0.5 − 0.25) / 0.5 = 0.5.
		OneburgerUtil.ChangeImageAlpha(
			Toast.GetComponent<Image>(),
			Mathf.Max((changeAlphaTime - (elapsedTime - toastDelayTime - changeAlphaTime)) / changeAlphaTime, 0f)
		);
		if (elapsedTime >= 2 * changeAlphaTime + toastDelayTime)
		{
			isAnimatingToast = false;
			Toast.SetActive(false);
		}

	}

	public void InitializeOneButtonDialog(string title, string text, string btnText)
	{
		if (isTwoButtonDialog)
		{
			isTwoButtonDialog = false;
			needToUpdateButtons = true;
		}
		setDialogTexts(title, text);
		oneBtn.GetComponentInChildren<Text>().text = btnText;
	}

	public void SetDialogMessageImage(Sprite imageSprite){
		this.messageImage.sprite = imageSprite;
	}
	public void AddListenerToOneButtonDialog(UnityEngine.Events.UnityAction call)
	{
		// Clearing first leaves only the new callback on this reused button.
		oneBtn.onClick.RemoveAllListeners();
		oneBtn.onClick.AddListener(call);
	}

	public void InitializeTwoButtonsDialog(string title, string text, string positiveBtnText, string negativeBtnText)
	{
		if (!isTwoButtonDialog)
		{
			isTwoButtonDialog = true;
			needToUpdateButtons = true;
		}
		setDialogTexts(title, text);
		positiveBtn.GetComponentInChildren<Text>().text = positiveBtnText;
		negativeBtn.GetComponentInChildren<Text>().text = negativeBtnText;
	}

	public void AddListenersToTwoButtonsDialog(UnityEngine.Events.UnityAction positiveCall, UnityEngine.Events.UnityAction negativeCall)
	{
		positiveBtn.onClick.RemoveAllListeners();
		positiveBtn.onClick.AddListener(positiveCall);

		negativeBtn.onClick.RemoveAllListeners();
		negativeBtn.onClick.AddListener(negativeCall);
	}

	public bool HasVisibleDialog()
	{
		if (dialog.activeSelf)
		{
			return true;
		}
		return false;
	}

	public void ShowDialog()
	{
		// This lets the device sleep according to its system setting while the dialog is up.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		dialog.SetActive(true);
		updateBtnVisibility();
	}

	private void updateBtnVisibility()
	{
		if (!needToUpdateButtons)
		{
			return;
		}
        oneBtn.gameObject.SetActive(!isTwoButtonDialog);
        positiveBtn.gameObject.SetActive(isTwoButtonDialog);
        negativeBtn.gameObject.SetActive(isTwoButtonDialog);

		needToUpdateButtons = false;
	}

	public void CloseDialog()
	{
		if (!HasVisibleDialog())
		{
			return;
		}
		dialog.SetActive(false);
		// The image is reset so the next dialog does not inherit the previous sprite.
		messageImage.sprite = oneburgerGame.textureManager.GetEmptySprite();
	}

	private void setDialogTexts(string title, string text)
	{
		dialogTitle.text = title;
		dialogText.text = text;
	}
   
}
