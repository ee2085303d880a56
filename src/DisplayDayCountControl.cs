using UnityEngine;
using UnityEngine.UI;

public class DisplayDayCountControl : MonoBehaviour {

	private OneburgerGameManager oneburgerGame;

	// Use this for initialization
	void Start () {
		oneburgerGame = OneburgerGameManager.oneburgerGame;	
		GetComponent<Text>().text = oneburgerGame.translationManager.GetCurrentDayText(oneburgerGame.selectedStore);
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt every frame, so the label follows store and language changes at once.
		GetComponent<Text>().text = oneburgerGame.translationManager.GetCurrentDayText(oneburgerGame.selectedStore);	
	}
}
