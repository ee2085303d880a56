using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the shake machine: the flavor buttons fill a cup, the mix button mixes it, and a cover
/// shows while either station holds a cup.
/// </summary>
public class ShakeMachineControl : MonoBehaviour
{
    // Reference to OneburgerGameManager
    private OneburgerGameManager oneburgerGame;

    // Reference to MatchActionPosition 
    public GameObject machineIcecreamActionPosition;

    // Reference to MatchActionPosition 
    public GameObject machineMixActionPosition;

    // Reference to cup cover 
    public GameObject machineCupCover;

    // Reference chocolate text
    public Text ChocolateTxt;

    // Reference strawberry text
    public Text StrawberryTxt;

    // Start is called before the first frame update
    void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;

        // Update machine texts
        TranslateMachineTexts();
    }

    // Update is called once per frame
    void Update()
    {
      UpdateCupCoverStatusIfNeeded();
    }

    /**
    * 
    * Translate machine texts
    * 
    */
    void TranslateMachineTexts()
    {
        if (ChocolateTxt != null)
        {
            ChocolateTxt.text = oneburgerGame.translationManager.GetShakeBtnText("Chocolate");
        }

        if (StrawberryTxt != null)
        {
            StrawberryTxt.text = oneburgerGame.translationManager.GetShakeBtnText("Strawberry");
        }
    }


    /**
   * 
   * On chocolate button click
   * 
   */
    public void OnChocolateBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        MatchActionPosition machinePosition = machineIcecreamActionPosition.GetComponent<MatchActionPosition>();
        // If the station is empty or not waiting for an action, this returns false and the button
        // only plays a sound.
        machinePosition.ChangeIngredientByAction(OneburgerIngredientType.EMPTY_CHOCOLATE_SHAKE_CUP);
    }

    /**
     * 
     * On strawberry button click
     * 
     */
    public void OnStrawberryBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        MatchActionPosition machinePosition = machineIcecreamActionPosition.GetComponent<MatchActionPosition>();
        machinePosition.ChangeIngredientByAction(OneburgerIngredientType.EMPTY_STRAWBERRY_SHAKE_CUP);
    }

    /**
    * 
    * On mix button click
    * 
    */
    public void OnMixBtnClick()
    {
        oneburgerGame.soundManager.playButtonSound();
        MatchActionPosition mixPosition = machineMixActionPosition.GetComponent<MatchActionPosition>();

        // Checked before reading currentIngredient, because it is null while the station is empty.
        if (mixPosition.IsEmptyPosition())
        {
            return;
        }

        // Mix depending on the shake 
        if (mixPosition.currentIngredient.GetIngredientType() == OneburgerIngredientType.FULL_CHOCOLATE_SHAKE)
        {
            mixPosition.ChangeIngredientByAction(OneburgerIngredientType.MIXING_CHOCOLATE_SHAKE_CUP);
        }
        else
        {
            // Any ingredient other than a full chocolate shake is sent to strawberry mixing.
            // ChangeIngredientByAction rejects it unless it is waiting for an action.
            mixPosition.ChangeIngredientByAction(OneburgerIngredientType.MIXING_STRAWBERRY_SHAKE_CUP);
        }
    }

    /**
     * 
     * If one or the other position has a cup on it the cover needs to be set to visible
     * 
     */
    void UpdateCupCoverStatusIfNeeded()
    {
        bool shouldEnableCover = !machineIcecreamActionPosition.GetComponent<MatchActionPosition>().IsEmptyPosition()
            || !machineMixActionPosition.GetComponent<MatchActionPosition>().IsEmptyPosition();

        // SetActive is called only when the state changes, not on every frame.
        if(machineCupCover.activeSelf != shouldEnableCover){
            machineCupCover.SetActive(shouldEnableCover);
        }
    }
}
