/*
 * Shows the coin amount for the shop product named in the inspector and opens the shop's buy panel
 * for that product when its button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class IapProductControl : MonoBehaviour {

	private OneburgerGameManager oneburgerGame;

	public Button AddBtn;
	public Text CoinPackAmount;

	public string iapProductId;
	private OneburgerIapPurchasableItemType iapProduct;

	// Use this for initialization
	void Start () {
		oneburgerGame = OneburgerGameManager.oneburgerGame;

		// The inspector's string id is resolved to a product type once, in Start.
		iapProduct = OneburgerIapPurchasableItemType.fromName(iapProductId);
		CoinPackAmount.text = iapProduct.coinsAmount.ToString();

		updateActionToAddBtn ();
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Adds the click listener. It is called only from Start, so the listener is attached once.
	/// </summary>
	void updateActionToAddBtn(){
		if (AddBtn == null) {
			return;
		}

		AddBtn.onClick.AddListener(delegate { OnClickBuyProduct(); });
	}

	void OnClickBuyProduct(){
		// FindObjectsOfTypeAll also returns inactive objects, so a hidden buy panel is found. The
		// first one returned is used.
		ShopBuyPanelControl[] buyPanelArray = Resources.FindObjectsOfTypeAll (typeof (ShopBuyPanelControl)) as ShopBuyPanelControl[];
		if (buyPanelArray == null || buyPanelArray.Length <= 0 || iapProduct == null) {
			return;
		}
		oneburgerGame.soundManager.playButtonSound ();

		buyPanelArray [0].SetIapProductAndShow (iapProduct);
	}
}
