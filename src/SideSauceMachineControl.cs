/*
 * Routes a sauce button press to the first work position whose current ingredient can take that
 * sauce. Each button passes a fixed list of target types to OnSauceBtnClick, which matches each
 * position's ingredient to a list entry by the part of the type name before the first underscore,
 * then asks that position to change to the matched type. Positions are tried in array order.
 */
using System;
using UnityEngine;

public class SideSauceMachineControl : MonoBehaviour {

    private OneburgerGameManager oneburgerGame;
    public GameObject[] machineActionPosition;
    /// <summary>
    /// Target types for each sauce; a base ingredient can take this sauce only if some entry's name
    /// prefix matches it.
    /// </summary>
    private OneburgerIngredientType[] pestoList = { OneburgerIngredientType.FRIES_WITHOUT_CHEDDAR,
                                                    OneburgerIngredientType.NUGGET_WITHOUT_CHEDDAR };
    private OneburgerIngredientType[] salsaList = { OneburgerIngredientType.FRIES_WITHOUT_BBQ,
                                                    OneburgerIngredientType.NUGGET_WITHOUT_BBQ };

    // Use this for initialization
    void Start () {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    private void OnSauceBtnClick(OneburgerIngredientType[] ingredientList) {
        if (machineActionPosition == null || ingredientList == null) {
            return;
        }
        oneburgerGame.soundManager.playButtonSound();

        foreach (GameObject machinePosition in machineActionPosition) {

            if (machinePosition == null) {
                continue;
            }

            if (machinePosition.GetComponent<MatchActionPosition>().GetPositionIngredient() == null) {
                continue;
            }

            OneburgerIngredientType newActionIngredientType = null;

            OneburgerIngredientType positionIngredientType = machinePosition.GetComponent<MatchActionPosition>().GetPositionIngredient().GetIngredientType();

            if (positionIngredientType == null) {
                continue;
            }

            // The key is the name up to the first underscore, e.g. a type named FRIES_PLAIN gives
            // FRIES and matches a list entry whose name also starts with FRIES_; names with no
            // underscore are skipped.
            int subStringPos = positionIngredientType.Name.IndexOf('_');

            if (subStringPos < 0) {
                continue;
            }

            string keyIngredientName = positionIngredientType.Name.Substring(0, subStringPos);

            foreach (OneburgerIngredientType ingredientType in ingredientList) {
                subStringPos = ingredientType.Name.IndexOf('_');
                if(subStringPos < 0) {
                    continue;
                }

                string checkedIngredientName = ingredientType.Name.Substring(0, subStringPos);

                // The first entry with an equal prefix wins, so list order decides if two entries
                // share a prefix.
                if (keyIngredientName.Equals(checkedIngredientName)) {
                    newActionIngredientType = ingredientType;
                    break;
                }
            }

            // A position with no matching entry is skipped, so later positions are still tried.
            if (newActionIngredientType == null) {
                continue;
            }

            // The first position whose change succeeds ends the search, so one press changes at
            // most one position.
            if (machinePosition.GetComponent<MatchActionPosition>().ChangeIngredientByAction(newActionIngredientType)) {
                return;
            }
        }
        return;
    }

    public void OnSalsaBtnClick() {
        OnSauceBtnClick(salsaList);
    }

    public void OnPestoBtnClick() {
        OnSauceBtnClick(pestoList);
    }
}
