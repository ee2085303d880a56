/*
 * Drives a soft-drink machine with four buttons, each placing one empty cup type on the first work
 * position that accepts it. Start translates the four button labels, and each click handler plays
 * the button sound and then offers its cup type to machineActionPosition in array order, stopping
 * at the first position whose ChangeIngredientByAction returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoftdrinkMachineControl : MonoBehaviour {

    /// <summary>
    /// Assigned in Start; the click handlers and TranslateMachineTexts use it without a null check,
    /// so they rely on Start having run first.
    /// </summary>
    private OneburgerGameManager oneburgerGame;
    public GameObject[] machineActionPosition;

    public Text ColaTxt;
    public Text OrangeTxt;
    public Text LemonTxt;
    public Text TropicalTxt;

    // Use this for initialization
    void Start () {
        oneburgerGame = OneburgerGameManager.oneburgerGame;

        TranslateMachineTexts();
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    private void TranslateMachineTexts() {
        // Labels not assigned in the scene are skipped; each assigned label gets the translated
        // text for its fixed key.
        if(ColaTxt != null) {
            ColaTxt.text = oneburgerGame.translationManager.GetSoftDrinkBtnText("Cola");
        }
        if (OrangeTxt != null) {
            OrangeTxt.text = oneburgerGame.translationManager.GetSoftDrinkBtnText("Orange");
        }
        if (LemonTxt != null) {
            LemonTxt.text = oneburgerGame.translationManager.GetSoftDrinkBtnText("Lemon");
        }
        if (TropicalTxt != null) {
            TropicalTxt.text = oneburgerGame.translationManager.GetSoftDrinkBtnText("Tropical");
        }
    }

    public void OnCokeBtnClick() {
        oneburgerGame.soundManager.playButtonSound();

        foreach (GameObject machinePosition in machineActionPosition) {

            if (machinePosition == null) {
                continue;
            }

            // A true result means the position took the cup, so the loop ends and one press fills
            // at most one position; if no position accepts the cup, the press only plays the
            // sound.
            if (machinePosition.GetComponent<MatchActionPosition>().ChangeIngredientByAction(OneburgerIngredientType.EMPTY_COKE_CUP)) {
                return;
            }
        }
        return;
    }

    public void OnOrangeBtnClick() {
        oneburgerGame.soundManager.playButtonSound();

        foreach (GameObject machinePosition in machineActionPosition) {

            if (machinePosition == null) {
                continue;
            }

            if (machinePosition.GetComponent<MatchActionPosition>().ChangeIngredientByAction(OneburgerIngredientType.EMPTY_ORANGE_CUP)) {
                return;
            }
        }
        return;
    }

    public void OnLemonBtnClick() {
        oneburgerGame.soundManager.playButtonSound();

        foreach (GameObject machinePosition in machineActionPosition) {

            if (machinePosition == null) {
                continue;
            }

            if (machinePosition.GetComponent<MatchActionPosition>().ChangeIngredientByAction(OneburgerIngredientType.EMPTY_LEMON_CUP)) {
                return;
            }
        }
        return;
    }

    public void OnTropicalBtnClick() {
        oneburgerGame.soundManager.playButtonSound();

        foreach (GameObject machinePosition in machineActionPosition) {

            if (machinePosition == null) {
                continue;
            }

            if (machinePosition.GetComponent<MatchActionPosition>().ChangeIngredientByAction(OneburgerIngredientType.EMPTY_TROPICAL_CUP)) {
                return;
            }
        }
        return;
    }
}
