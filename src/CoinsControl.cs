/*
 * Shows the coin manager's current count in this object's Text, keeping it in step with the count
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsControl : MonoBehaviour {

	private OneburgerGameManager oneburgerGame;

    // Use this for initialization
    void Start () {
		oneburgerGame = OneburgerGameManager.oneburgerGame;
        GetComponent<Text>().text = oneburgerGame.coinManager.getCountOfCoins().ToString();
	}

	// Update is called once per frame
	void Update () {
        // Comparing strings first means the Text is only reassigned on frames where the count has
        // actually changed.
        if(!GetComponent<Text>().text.Equals(oneburgerGame.coinManager.getCountOfCoins().ToString())){
            GetComponent<Text>().text = oneburgerGame.coinManager.getCountOfCoins().ToString();
        }
	}
}
