/*
 * During the game manager's availability window, shows an upgrade option only while its
 * ElementUpgradeNum equals the current upgrade count of the element behind
 * AcquisitionElementObject.
 */
using UnityEngine;

public class ElementUpgradeControl : MonoBehaviour {

	private OneburgerGameManager oneburgerGame;
	public int ElementUpgradeNum;
	public GameObject AcquisitionElementObject;

	// Use this for initialization
	void Start () {
		oneburgerGame = OneburgerGameManager.oneburgerGame;
	}
	
	// Update is called once per frame
	void Update () {	
		CheckUpgradeAvailability();
	}

	public void CheckUpgradeAvailability(){

		// Fetched here because ElementAvailabilityControl may call this on an inactive option
		// before its Start has run.
		if(oneburgerGame == null){
			oneburgerGame = OneburgerGameManager.oneburgerGame;
		}

		if(!oneburgerGame.IsAvailabilityCheckPending()){
			return;
		}

		OneBurgerAcquisitionElements currentElementAcq = AcquisitionElementObject.GetComponent<ElementAvailabilityControl>().AcquisitionElement;

		if(!oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, currentElementAcq)){
			return;
		}

		int currentUpgradeNum = oneburgerGame.upgradeManager.GetPositionUpgradeNum(oneburgerGame.selectedStore, currentElementAcq);

		// Example: ElementUpgradeNum 2 turns an inactive option on when the element is at upgrade
		// 2, and turns it off at 3.
		if(ElementUpgradeNum == currentUpgradeNum && !gameObject.activeSelf){
			gameObject.SetActive(true);
			return;
		}

		if(ElementUpgradeNum != currentUpgradeNum){
			gameObject.SetActive(false);
			return;
		}

	}
}
