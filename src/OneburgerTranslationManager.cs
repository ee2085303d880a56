/// <summary>
/// Maps game concepts to display strings in Portuguese, Spanish or English, using the language
/// currently set on the game manager passed in at construction. Those concepts are coin packs, shop
/// elements, upgrades, stores, quests, toasts and tutorial prompts. Every method reads
/// oneburgerGame.selectedLang at the moment it is called, so a language change affects the next
/// call but not text already on screen. Most methods test PT, then ES, and treat every other value
/// as English. When nothing matches, some methods fall through to the English table and others
/// return a name, the caller's input, a built error text or an empty string. GetQuestMsgText
/// composes its sentences from GetShopPanelTitle and GetStoreName, so quest text always follows
/// those two lookups.
/// </summary>
public class OneburgerTranslationManager {

	// Properties
	private readonly OneburgerGameManager oneburgerGame;

	// Constructor
	public OneburgerTranslationManager(OneburgerGameManager oneburgerGame) {
		// The game manager reference is stored once and never replaced; the language, and for day
		// text the prefs manager, are read through it on every call. A null argument is not
		// checked here, so the first lookup on such an instance would throw a
		// NullReferenceException.
		this.oneburgerGame = oneburgerGame;
	}

	// Shop Methods

	public string GetShopPanelTitle(OneburgerIapPurchasableItemType iapProduct){

		// Returns the title for an in-app coin pack. The PT and ES branches each map the three
		// pack kinds and return early. A product that none of them matches does not return inside
		// the language branch; it drops through to the English chain below. A product unknown to
		// every chain yields an empty string.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			// Products are compared with == against the three known pack values, one after
			// another; the first match wins and returns immediately, so the order of the tests
			// does not matter as long as the values are distinct.
			if (iapProduct == OneburgerIapPurchasableItemType.small_coin_pack) {
				return "PACOTE DE MOEDAS PEQUENO";
			} else if (iapProduct == OneburgerIapPurchasableItemType.medium_coin_pack) {
				return "PACOTE DE MOEDAS MÉDIO";
			} else if (iapProduct == OneburgerIapPurchasableItemType.big_coin_pack) {
				return "PACOTE DE MOEDAS GRANDE";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (iapProduct == OneburgerIapPurchasableItemType.small_coin_pack) {
				return "PAQUETE DE MONEDAS PEQUEÑO";
			} else if (iapProduct == OneburgerIapPurchasableItemType.medium_coin_pack) {
				return "PAQUETE DE MONEDAS MEDIANO";
			} else if (iapProduct == OneburgerIapPurchasableItemType.big_coin_pack) {
				return "PAQUETE DE MONEDAS GRANDE";
			}
		}

		// The English table is reached by EN, by any language value other than PT or ES, and by PT
		// or ES when the product is none of the three packs. For example, a PT player with
		// medium_coin_pack never gets here, but an unrecognised product does.
		if (iapProduct == OneburgerIapPurchasableItemType.small_coin_pack) {
			return "SMALL COIN PACK";
		} else if (iapProduct == OneburgerIapPurchasableItemType.medium_coin_pack) {
			return "MEDIUM COIN PACK";
		} else if (iapProduct == OneburgerIapPurchasableItemType.big_coin_pack) {
			return "BIG COIN PACK";
		}

		// Returns an empty string rather than null, so a caller assigning the result to a label
		// shows a blank title for a product outside the three packs instead of failing.
		return string.Empty;
	}

	/// <summary>
	/// Translates a soft drink flavour key. Unlike the shop titles, EN is tested explicitly, and
	/// the fallback for every branch is the caller's own key. So an unlisted language or an unknown
	/// flavour simply shows the key it was given. For EN the four known keys come back unchanged,
	/// which makes that branch an identity map.
	/// </summary>
	public string GetSoftDrinkBtnText(string typeStr){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.EN) {
			// Keys are matched with ordinary string equality, which is ordinal and case-sensitive,
			// so "cola" or "Cola " matches nothing here and is returned exactly as passed.
			if (typeStr == "Cola") {
				return "Cola";
			} else if (typeStr == "Orange") {
				return "Orange";
			} else if (typeStr == "Lemon") {
				return "Lemon";
			} else if (typeStr == "Tropical") {
				return "Tropical";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			// In Portuguese only Orange and Lemon change, becoming "Laranja" and "Limão"; Cola and
			// Tropical keep the key's spelling.
			if (typeStr == "Cola") {
				return "Cola";
			} else if (typeStr == "Orange") {
				return "Laranja";
			} else if (typeStr == "Lemon") {
				return "Limão";
			} else if (typeStr == "Tropical") {
				return "Tropical";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			// The Spanish table likewise changes only Orange and Lemon, to "Naranjada" and
			// "Limonada"; Cola and Tropical come back unchanged.
			if (typeStr == "Cola") {
				return "Cola";
			} else if (typeStr == "Orange") {
				return "Naranjada";
			} else if (typeStr == "Lemon") {
				return "Limonada";
			} else if (typeStr == "Tropical") {
				return "Tropical";
			}
		}

		// This line is reached for unknown keys in any language and for every key when the
		// language is not EN, PT or ES. A null typeStr matches no equality test without throwing
		// and is returned as null.
		return typeStr;
	}

	/// <summary>
	/// Translates a milkshake flavour key with the same shape as GetSoftDrinkBtnText. Chocolate
	/// keeps the same word in all three languages. Strawberry becomes "Morango" in PT and "Fresa"
	/// in ES. Any other key, or any other language, returns the input unchanged.
	/// </summary>
	public string GetShakeBtnText(string typeStr){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.EN) {
			if (typeStr == "Chocolate") {
				return "Chocolate";
			} else if (typeStr == "Strawberry") {
				return "Strawberry";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (typeStr == "Chocolate") {
				return "Chocolate";
			} else if (typeStr == "Strawberry") {
				return "Morango";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (typeStr == "Chocolate") {
				return "Chocolate";
			} else if (typeStr == "Strawberry") {
				return "Fresa";
			}
		}

		// Also reached for EN keys other than the two listed. A new shake flavour therefore shows
		// its raw key in every language until it is added to each branch.
		return typeStr;
	}

	/// <summary>
	/// Builds the day label by joining a localized prefix with the store's current day. The day is
	/// read from prefsManager.GetStoreCurrentDay on every call, so the number follows saved
	/// progress at the time of the call. For example, ES with the store on day 3 gives "Día 3". PT
	/// uses "Dia " and every other language uses "Day ".
	/// </summary>
	public string GetCurrentDayText(OneburgerStoreType selectedStore){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			// String concatenation converts the returned day value with its own ToString. The
			// prefix already carries the trailing space, so no separator is added here.
			return "Dia " + oneburgerGame.prefsManager.GetStoreCurrentDay(selectedStore);
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Día " + oneburgerGame.prefsManager.GetStoreCurrentDay(selectedStore);
		} else {
			return "Day " + oneburgerGame.prefsManager.GetStoreCurrentDay(selectedStore);
		}
	}

	/// <summary>
	/// Builds the body text for a coin pack. The text is the same for every product apart from its
	/// coinsAmount, with no per-product branch. A pack with 500 coins reads "Pack with 500 coins."
	/// in English and "Pacote com 500 moedas." in PT.
	/// </summary>
	public string GetShopPanelBodyTxt(OneburgerIapPurchasableItemType iapProduct){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			// coinsAmount is read from the product object and concatenated between fixed text. The
			// sentence-final period is part of the suffix, so the amount is never followed by
			// extra spacing.
			return "Pacote com " + iapProduct.coinsAmount + " moedas.";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Paquete con " + iapProduct.coinsAmount + " monedas.";
		} else {
			return "Pack with " + iapProduct.coinsAmount + " coins.";
		}
	}

	/// <summary>
	/// A single flag chooses between the two strings that accompany a rewarded video: true gives
	/// the button label, false the short caption about doubling coins. PT and ES share the same
	/// button label, and every language other than those two receives the English pair.
	/// </summary>
	public string GetRewardedVideoAdText(bool isBtnTxt){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (isBtnTxt) {
				return "VER VÍDEO";
			} else {
				return "dobrar moedas";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (isBtnTxt) {
				return "VER VÍDEO";
			} else {
				return "doblar monedas";
			}
		} else {
			if (isBtnTxt) {
				return "AD MOVIE";
			} else {
				return "double coins";
			}
		}
	}

	/// <summary>
	/// Returns the title for a purchasable store element. The store argument only affects NUGGET,
	/// which is named as chicken wings in BIG_STORE and as nugget elsewhere, in all three
	/// languages. As with the coin pack title, PT and ES fall through to the English table when the
	/// element is not in their list. An empty string is returned when no table knows the element.
	/// </summary>
	public string GetShopPanelTitle(OneBurgerAcquisitionElementType elementType, OneburgerStoreType store){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
				return "FRITADEIRA";
			} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
				return "BACON";
			} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
				return "QUEIJO";
			} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
				return "FOGAREIRO";
			} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
				return "ALFACE";
			} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
				return "MÁQUINA DE REFRIGERANTE";
			} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
				return "TOMATE";
			} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
				return "PÔSTER";
			} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
				return "PLANTA";
			} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
				return "CAIXAS DE SOM";
			} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
				return "MESAS";
			} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
				return "PAPEL DE PAREDE";
			} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
				return "LÂMPADAS COLORIDAS";
			} else if (elementType == OneBurgerAcquisitionElementType.SCONCE) {
				return "ARANDELAS";
			} else if (elementType == OneBurgerAcquisitionElementType.TV) {
				return "TV";
			} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
				return "MÁQUINA DE MILK SHAKE";
			} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
				// NUGGET is the one element whose name depends on the store. For example, NUGGET
				// with BIG_STORE gives "ASINHAS DE FRANGO", while NUGGET with LITTLE_STORE or
				// MEDIUM_STORE gives "NUGGET".
				if (store == OneburgerStoreType.BIG_STORE) {
					return "ASINHAS DE FRANGO";
				} else {
					return "NUGGET";
				}
			} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
				return "SALSICHA";
			} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
				return "PICLES";
			} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
				return "CEBOLA";
			} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
				return "GORGONZOLA";
			} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
				return "JAMON";
			} else if (elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
				return "LÚMINARIAS DE TETO";
			} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
				return "QUADROS NEGROS";
			} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
				return "PILARES DE MADEIRA";
			} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
				return "PRATELEIRA";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			// The Spanish list follows the Portuguese one element for element, in the same order.
			// A new element type therefore has to be added to both lists and to the English table
			// to be named in every language; otherwise PT and ES players see the English word.
			if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
				return "FREÍDORA";
			} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
				return "TOCINO";
			} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
				return "QUESO";
			} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
				return "PLACA CALENTADORA";
			} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
				return "LECHUGA";
			} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
				return "MÁQUINA DE BEBIDAS";
			} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
				return "TOMATE";
			} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
				return "IMAGEN";
			} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
				return "PLANTA";
			} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
				return "ALTAVOZ";
			} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
				return "MESAS";
			} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
				return "PAPEL TAPIZ";
			} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
				return "LÁMPARAS COLORIDAS";
			} else if (elementType == OneBurgerAcquisitionElementType.SCONCE) {
				return "ILUMINACIÓN";
			} else if (elementType == OneBurgerAcquisitionElementType.TV) {
				return "TV";
			} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
				return "MÁQUINA DE MALTEADAS";
			} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
				// This is the same store split as in PT: BIG_STORE gives "ALITAS DE POLLO" and
				// every other store "NUGGET".
				if (store == OneburgerStoreType.BIG_STORE) {
					return "ALITAS DE POLLO";
				} else {
					return "NUGGET";
				}
			} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
				return "SALCHICHA";
			} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
				return "PEPINILLOS";
			} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
				return "CEBOLLA";
			} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
				return "QUESO AZUL";
			} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
				return "JAMÓN";
			} else if (elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
				return "LUCES COLGANTES";
			} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
				return "PIZARRAS";
			} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
				return "PIALRES DE MADERA";
			} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
				return "ESTANTERÍA";
			}
		}

		// These are the English names, also used as the fallback for PT and ES elements missing
		// from their own lists, because the language branches above only return on a match.
		if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
			return "FRYER";
		} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
			return "BACON";
		} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
			return "CHEESE";
		} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
			return "HOT PLATE";
		} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
			return "LETUCCE";
		} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
			return "SOFT DRINK MACHINE";
		} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
			return "TOMATO";
		} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
			return "PICTURE";
		} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
			return "PLANT";
		} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
			return "SPEAKER";
		} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
			return "TABLES";
		} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
			return "WALLPAPER";
		} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
			return "LAMPS";
		} else if (elementType == OneBurgerAcquisitionElementType.SCONCE) {
			return "SCONCES";
		} else if (elementType == OneBurgerAcquisitionElementType.TV) {
			return "TV";
		} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
			return "SHAKE MACHINE";
		} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
			// This is the same split as in the other languages: BIG_STORE yields "CHICKEN WINGS",
			// and any other store, including an unexpected value, yields "NUGGET".
			if (store == OneburgerStoreType.BIG_STORE) {
				return "CHICKEN WINGS";
			} else {
				return "NUGGET";
			}
		} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
			return "SAUSAGE";
		} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
			return "PICKLES";
		} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
			return "ONION";
		} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
			return "BLUE CHEESE";
		} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
			return "JAMON";
		} else if (elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
			return "PENDANT LIGHTS";
		} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
			return "BLACKBOARDS";
		} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
			return "WOODEN PILARS";
		} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
			return "SHELF";
		}

		// This line is only reached for an element absent from the English table as well. The
		// caller then gets an empty title rather than an exception.
		return string.Empty;
	}

	/// <summary>
	/// Returns the play button label. PT and ES get their words and every other language the
	/// English one; there is no fallback beyond that, so the method never returns empty.
	/// </summary>
	public string GetPlayBtnText(){
		
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Jogar";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Jugar";
		} else {
			return "PLAY";
		}
	}

	public string GetBuyBtnText(){

		// PT and ES share "COMPRAR", so only the English branch produces a different word.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "COMPRAR";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "COMPRAR";			
		} else {
			return "BUY";			
		}
	}

	public string GetOrderPanelTitleText() {

		// Returns the heading of the order panel. It follows the same PT, ES, otherwise-English
		// order as the other fixed labels.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Pedido";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Orden";
		} else {
			return "Order";
		}
	}

	public string GetCurrentIncomeText() {

		// Returns only the label for the day's income. The amount is not part of the string, which
		// ends with a colon and no trailing space.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Renda do dia:";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Renta del día:";
		} else {
			return "Current income:";
		}
	}
		
	/// <summary>
	/// Returns the description for a purchasable element. Decoration entries insert the element's
	/// FinalDayEarnPercentAdjust into fixed text, while ingredient and machine entries contain no
	/// number; for example, a value of 5 gives "(Earn 5% more at the end of the day)". SCONCE and
	/// PENDANT_LIGHTS share one description, and the store argument only matters for NUGGET. PT and
	/// ES fall through to English for unlisted elements, and an empty string is returned if no
	/// table matches.
	/// </summary>
	public string GetShopPanelBodyTxt(OneBurgerAcquisitionElementType elementType, OneburgerStoreType store){

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
				return "Comece a fazer deliciosas batatas fritas e aumente sua renda.";
			} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
				return "Turbine seus hambúrgueres com bacon. Bacon é a vida!";
			} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
				return "Você ainda não usa queijo? Sério? Inclua este ingrediente para deliciosos hambúrgueres.";
			} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
				return "Compre fogareiros adicionais para acelerar a entrega de pedidos.";
			} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
				return "Inclua alface em seus ingredientes. Algumas pessoas tentam ser mais saudáveis.";
			} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
				return "Compre esta máquina para aumentar as encomendas com refrigerantes. Ajuda a comida a descer e gera algum dinheiro extra.";
			} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
				return "Seus hambúrgueres podem conter essas lindas e deliciosas fatias de tomate.";
			} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
				// FinalDayEarnPercentAdjust is read from the element and concatenated as-is. Any
				// decimal places or rounding therefore come from that value's own string
				// conversion, and the "%" sign is added by this text.
				return "Que belo poster! Atraia mais clientes e aumente seus lucros. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
				return "Traga mais vida para sua loja! Os clientes vão gostar e voltar mais vezes. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
				return "Compre essas caixas de som e coloque os clientes para dançar. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
				return "Sério? De pé? Compre algumas mesas e seus clientes voltarão com mais frequência. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
				return "Os clientes não estão entendendo o tema de sua hamburgueria. É hora de preencher as paredes com este lindo papel de parede! (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
				return "Esta decoração precisa de mais brilho. Que tal algumas lâmpadas coloridas? (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.SCONCE || elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
				return "Sua loja de hambúrguer é muito escura, precisa de uma iluminação melhor. Essas luminárias são exatamente o que você precisa. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.TV) {
				return "Entretenha seus clientes com esta moderna TV, eles vão adorar. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
				return "Nesses dias quentes, essa máquina de shakes pode ajudar a refrescar os pensamentos!";
			} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
				// The body text splits on the store the same way the title does: BIG_STORE
				// describes chicken wings, and every other store describes nuggets.
				if (store == OneburgerStoreType.BIG_STORE) {
					return "Ei! Você precisa experimentar isso! Estas asas de frango picantes são muito crocantes. Será um ótimo novo acompanhamento.";
				} else {
					return "As crianças estão reclamando, eles querem Nugget! Inclua essa iguaria no seu cardápio.";
				}
			} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
				return "Alguns clientes gostariam de provar coisas diferentes. Compre salsichas e atraia mais clientes.";
			} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
				return "Você é um chef agora! Seus hambúrgueres precisam de um pouco de acidez. Esses picles resolverão o problema.";
			} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
				return "Mais ingredientes trazem mais possibilidades. Compre cebolas e aumente a variedade de seus hambúrgueres.";
			} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
				return "Você não é gourmet se você não estiver usando um bom gorgonzola.";
			} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
				return "Você já tentou usar este jamon em vez de bacon? É muito bom! Você deveria tentar.";
			} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
				return "Menu, mensagens de boas vindas, poemas, o limite é a sua criatividade depois de comprar estes quadros negros. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
				return "Estes pilares de madeira darão uma aparência rústica à sua hamburgueria. É a tendência do momento. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
				return "Esta é uma prateleira decorativa projetada por um arquiteto descolado. Acredite ou não, atrairá muitos clientes entusiastas. (Ganhe " + elementType.FinalDayEarnPercentAdjust + "% mais ao fim de cada dia)";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
				return "Comienza a hacer deliciosas papas fritas y aumenta tus ganancias.";
			} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
				return "Mejora tus hamburguesas con tocino. ¡El tocino es vida!";
			} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
				return "¿Todavía no estás utilizando queso? ¿En serio? Incluye este ingredient para hamburguesas deliciosas.";
			} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
				return "Compra placas calentadoras adicionales para acelerar la entrega de órdenes.";
			} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
				return "Incluye lechuga entre tus ingredients. Algunas personas intentan comer más sano.";
			} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
				return "Compra esta máquina para aumentar la cantidad de órdenes con bebidas. Ayuda a bajar la comida y genera un poco más de ganancias.";
			} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
				return "Sus hamburguesas contienen estas hermosas y deliciosas rodajas de tomate.";
			} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
				// The Spanish decoration texts carry the same percentage insertion as the
				// Portuguese ones. A given element shows the same number in every language; only
				// the surrounding words change.
				return "¡Que gran imagen! Atraiga a más clientes y aumente sus ganancias. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
				return "¡Dale más vida a tu tienda! A los clientes les gustará y vendrán más seguido. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
				return "Compra esa caja y pon a los clientes a bailar. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
				return "¿En serio? ¿Estar parado? Compra algunas mesas y tus clientes vendrán más seguido. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
				return "Los clientes no están entendiendo la temática de tu tienda de hamburguesas. Es hora de estampar las paredes con este hermoso papel tapiz. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
				return "Esta decoración necesita más brillo. ¿Qué te parecen unas lámparas coloridas? (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.SCONCE || elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
				return "Tu tienda de hamburguesas es muy oscura, necesita mejor iluminación. Estos artículos son exactamente lo que necesitas. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.TV) {
				return "Divierte a tus clientes con este moderno TV, a ellos les encantará. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
				return "En los días calientes, ¡esa máquina de malteadas puede ayudar a refrescar los pensamientos!";
			} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
				if (store == OneburgerStoreType.BIG_STORE) {
					return "¡Hey! ¡Necesitas probarlas! Estas alitas de pollo están muy crocantes y calientes. Serán un genial acompañante nuevo.";
				} else {
					return "¡Los niños se están quejando, quieren Nuggets! Incluye esta exquisitez en tu menú.";
				}
			} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
				return "A algunos clientes les gustaría algo diferente. Compra salchichas y atrae a más clientes.";
			} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
				return "¡Ahora eres un chef! Tus hamburguesas necesitan un poco de acidez. Estos pepinillos resolverán el problema.";
			} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
				return "Más ingredientes traen más posibilidades. Compra cebollas y aumenta la variedad de tus hamburguesas.";
			} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
				return "No eres gourmet si no estás usando un buen queso azul.";
			} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
				return "¿Has probado utilizando este jamón en lugar de tocino? ¡Es muy bueno! Deberías intentarlo.";
			} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
				return "Menú, mensajes de bienvenida, poemas, el límite es tu creatividad después de comprar estas pizarras modernas. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
				return "Estos pilares de madera darán un aspecto rústico a tu tienda de hamburguesas. Es la tendencia del momento. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
				return "Este es un estante decorativo diseñado por un arquitecto funky. Lo creas o no, atraerá a muchos clientes entusiastas. (Gana " + elementType.FinalDayEarnPercentAdjust + "% más al final del día)";
			}
		}

		// This is the English table, reached by EN, by unrecognised languages, and by PT or ES
		// elements missing from their lists.
		if (elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE) {
			return "Start making delicious fries and increase your income.";
		} else if (elementType == OneBurgerAcquisitionElementType.BACON) {
			return "Boost your burgers with bacon. Bacon is life!";
		} else if (elementType == OneBurgerAcquisitionElementType.CHEESE) {
			return "You still don't use cheese? Really? Include this ingredient for delicious burgers.";
		} else if (elementType == OneBurgerAcquisitionElementType.HOT_PLATE) {
			return "Buy additional hot plates to fry multiple burgers at the same time.";
		} else if (elementType == OneBurgerAcquisitionElementType.LETTUCE) {
			return "Include lettuce in your ingredients. Some people try to be healthier.";
		} else if (elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE) {
			return "Buy this machine to increase orders with soft drinks. It helps swallowing the food and generates some extra cash.";
		} else if (elementType == OneBurgerAcquisitionElementType.TOMATO) {
			return "The burgers can contain these beautiful and delicious slices of tomato.";
		} else if (elementType == OneBurgerAcquisitionElementType.PICTURE) {
			// Each decoration sentence ends with the percentage clause built from
			// FinalDayEarnPercentAdjust, so changing that value on the element changes the shop
			// text without editing this method.
			return "What a nice picture! Grow the place by attracting more customers and increasing your bottom line. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.PLANT_VASE) {
			return "Bring more life to your store! Customers will like it and come back more often. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.SOUNDBOX) {
			return "Buy a speaker and put the customers to dance. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.TABLE) {
			return "Standing up? Buy some tables and your customers will come back more often. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.WALLPAPER) {
			return "Customers are not understanding the theme of your burger shop. It's time to stamp the walls with this beautiful wallpaper! (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.LAMPS) {
			return "This decoration needs more shine. How about some colorful lamps? (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.SCONCE || elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS) {
			return "Your burger shop is too dark, needs better lighting. These items are exactly what you need. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.TV) {
			return "Entertain your customers with this modern TV, they will love it. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE) {
			return "On those hot days, that shake machine can help refresh the thoughts!";
		} else if (elementType == OneBurgerAcquisitionElementType.NUGGET) {
			// In English too, BIG_STORE gets the chicken wings text and every other store the
			// nuggets text.
			if (store == OneburgerStoreType.BIG_STORE) {
				return "Hey! You need to prove it! These chicken wings are very crispy and hot. It will be a great new side.";
			} else {
				return "The kids are complaining: they want nuggets! Include this delicacy in your menu.";
			}
		} else if (elementType == OneBurgerAcquisitionElementType.SAUSAGE) {
			return "Some customers would like something different. Buy sausages and attract more customers.";
		} else if (elementType == OneBurgerAcquisitionElementType.PICKLES) {
			return "You are now a chef! Your burgers need a little bit of acidity. These pickles will solve the problem.";
		} else if (elementType == OneBurgerAcquisitionElementType.ONION) {
			return "More ingredients bring more possibilities. Buy onions and increase the variety of your burgers.";
		} else if (elementType == OneBurgerAcquisitionElementType.BLUECHEESE) {
			return "You are not gourmet if you are not using a good blue cheese.";
		} else if (elementType == OneBurgerAcquisitionElementType.JAMON) {
			return "Have you tried using this jamon instead of bacon? It's very good! You should try.";
		} else if (elementType == OneBurgerAcquisitionElementType.BLACKBOARDS) {
			return "Menu, welcome messages, poems, the limit is your creativity after buy these modern blackboards. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.WOOD_PILARS) {
			return "These wooden pillars will give a rustic look to your burger shop. It is the trend of the moment. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		} else if (elementType == OneBurgerAcquisitionElementType.SHELF) {
			return "This is a decorative shelf designed by a funky architect. Believe it or not, it will attract a lot of enthusiastic customers. (Earn " + elementType.FinalDayEarnPercentAdjust + "% more at the end of the day)";
		}

		// This line is reached only when the element is missing from the English table as well.
		return string.Empty;
	}

	/// <summary>
	/// Returns the title for an upgrade. Many upgrade values are grouped so they share one title:
	/// for example, the four HOT_PLATE_n_V2 values share one title and the nine fryer V2 and V3
	/// variants share another. Unlike the element methods, English sits in an else branch. A PT or
	/// ES upgrade missing from its list therefore does not fall back to English. Every unmatched
	/// case, in any language, returns upgradeType.Name.
	/// </summary>
	public string GetShopPanelTitle(OneBurgerUpdateElement upgradeType, OneburgerStoreType store) {

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "QUEIJO DE MELHOR QUALIDADE";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "FOGAREIRO MELHOR";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "MAQUINA REFRIGERANTE MELHOR";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "NOVO SABOR";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "FRITADEIRA MELHOR";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "KETCHUP ARTESANAL";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "MOSTARDA DE MELHOR QUALIDADE";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "NOVO BLEND DE CARNES";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "PÃO TIPO BRIOCHE";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "TORNEIRA DE SORVETE MAIS RÁPIDA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "NOVO MIXER";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "TOMATE ORGÂNICO";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "ALFACE DIRETO DA HORTA";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "NOVA RECEITA DE BACON";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "MAIONSE PICANTE";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "SALSICHA ARTESANAL";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "GORGONZOLA DE MELHOR QUALIDADE";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "JAMON DE MELHOR QUALIDADE";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "CEBOLA ORGÂNICA";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "PICLES ARTESANAL";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "MÁQUINA DE MOLHOS MELHOR";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "MÁQUINA COM DUAS TORNEIRAS";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "FOGAREIRO INSTANTÂNEO";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "FRITADEIRA INSTANTÂNEA";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "MÁQUINA DE REFRIGERANTE INSTANTÂNEA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "TORNEIRA DE SORVETE INSTANTÂNEA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "MIXER INSTANTÂNEO";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "MÁQUINA DE MOLHOS INSTANTÂNEA";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			// The Spanish list repeats the Portuguese grouping exactly, so the same values share
			// titles in both languages.
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "MEJORAR QUESO";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "MEJORAR PLACA CALIENTE";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "MEJORAR MÁQUINA DE BEBIDAS";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "NUEVO SABOR DE BEBIDA";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "MEJORAR FREÍDORA";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "MEJORAR KETCHUP";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "MEJORAR MOSTAZA";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "MEJORAR RECETA DE LA CARNE";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "PANES BRIOCHE PARA HAMBURGUESA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "DISPENSADORA DE HELADO MÁS RÁPIDA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "NUEVA MEZCLADORA";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "MEJORAR TOMATES";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "LECHUGA MÁS FRESCA";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "NUEVA RECETA DE TOCINO";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "MAYONESA PICANTE";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "SALCHICHA ARTESANAL";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "MEJORAR QUESO AZUL";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "MEJORAR JAMÓN";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "CEBOLLAS ORGÁNICAS";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "PEPINILLOS ARTESANALES";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "MEJORAR MÁQUINA DE SALSA";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "MÁQUINA DE DOS DISPENSADORES";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "PLACA CALIENTE INSTANTÁNEA";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "FREÍDORA INSTANTÁNEA";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "MÁQUINA DE BEBIDAS INSTANTÁNEA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "DISPENSADORA DE HELADOS INSTANTÁNEA";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "MEZCLADORA INSTANTÁNEA";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "MÁQUINA DE SALSA INSTANTÁNEA";
			}
		} else {
			// English is the else branch here, so it is taken only when the language is neither PT
			// nor ES. Within PT or ES, a missing entry never reaches it.
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "BETTER CHEESE";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "BETTER HOT PLATE";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "BETTER DRINK MACHINE";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "NEW DRINK FLAVOR";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "BETTER FRYER";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "BETTER KETCHUP";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "BETTER MUSTARD";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "BETTER MEAT RECIPE";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "BRIOCHE BURGER BUNS";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "FASTER ICE CREAM TAP";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "NEW MIXER";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "BETTER TOMATO";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "FRESHEST LETTUCE";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "NEW BACON RECIPE";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "SPICY MAYO";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "ARTESANAL SAUSAGE";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "BETTER BLUE CHEESE";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "BETTER JAMON";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "ORGANIC ONIONS";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "ARTESANAL PICKLES";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "BETTER SAUCE MACHINE";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "TWO TAPS MACHINE";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "INSTANT HOT PLATE";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "INSTANT FRYER";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "INSTANT DRINK MACHINE";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "INSTANT ICE CREAM TAP";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "INSTANT MIXER";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "INSTANT SAUCE MACHINE";
			}
		}

		// This line is reached for any upgrade absent from the branch of the current language and
		// returns its Name unchanged. For example, a PT player seeing an upgrade not listed in the
		// PT block gets the raw name, not the English title.
		return upgradeType.Name;
	}

	/// <summary>
	/// Returns the description for an upgrade. It uses the same language branching as the matching
	/// title overload but finer splits: lemon and tropical get separate texts, and the fryers are
	/// split into a V2 set and a V3 set. No entry inserts a number. An unmatched upgrade returns an
	/// empty string rather than the English text or the name; this includes a PT or ES upgrade
	/// missing from its list.
	/// </summary>
	public string GetShopPanelBodyTxt(OneBurgerUpdateElement upgradeType, OneburgerStoreType store) {

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "Queijo é a cola que mantem a vida unida! Melhore esse ingrediente e ganhe mais dinheiro ao usá-lo.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "Com um fogareiro mais eficiente, seus hamburgueres ficarão prontos mais rapidamente.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "Sirva refrigerantes mais rapidamente com essa nova geração de máquinas.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON) {
				return "Sirva a deliciosa soda sabor limão. Os clientes vão adorar.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "Novo sabor! Exótica e refrescante, essa é a definição da nova soda sabor tropical.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2|| upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2) {
				return "Com grandes temperaturas vem grandes produções de frituras.";
			} else if (upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "Seus acompanhamentos prontos ainda mais rapidamente. É sempre possível melhorar.";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "Este novo e saboroso ketchup irá alavancar suas vendas.";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "Esta nova e saborosa mostarda irá alavancar suas vendas.";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "Com essa nova receita, sua carne ficará mais saborosa e suculenta.";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "A escolha do pão ideal pode ser a diferença entre um bom hamburguer e o hamburguer perfeito.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "Melhore sua máquina de shakes e encha os copos com felicidade gelada em menos tempo.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "Troque o mixer e acelere a agitação.";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "Esses tomates orgânicos são a nova sensação entre os clientes.";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "Alfaces super frescos. Nada como verduras entregues diretamente do produtor.";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "Com esse novo método de cozimento do bacon, ele ficará mais crocante e sequinho.";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "Com essa nova receita de maionese picante seus hambúrgueres ficarão incríveis.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "Incentive os pequenos produtores locais comprando essas salsichas artesanais. Seus clientes vão aprovar essa atitude.";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "Você gosta de queijo? Então não tenho dúvidas de que você adorar esse gorgonzola.";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "Esta nova variedade de jamon é, sem dúvida, uma iguaria desejada.";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "Os produtos orgânicos são cada vez mais procurados. Não será diferente com o seu hambúrguer ao usar essas deliciosas cebolas.";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "As melhores hamburguerias fazem seus próprios picles. Isso reduzirá seus custos e aumentará sua receita.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "Mais molho em menos tempo. Compre esta nova máquina de molhos e acelere seus acompanhamentos.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "Ganhe agilidade na entrega com esta nova máquina com duas torneiras.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "Cozinhe os hambúrgueres instantaneamente com este fogareiro de última geração.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "Mais quente impossível. Frite seus acompanhamentos instantaneamente.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "Não perca tempo, sirva suas bebidas instantaneamente.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "Rápido como um piscar de olhos. Sirva o sorvete instantaneamente.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "Mixer tornado. Misture seus shakes instantaneamente.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "Rápido e cheio de sabor. Sirva o molho em seus acompanhamentos instantaneamente.";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			// The Spanish entries mirror the Portuguese grouping, including the separate lemon and
			// tropical texts and the V2 and V3 fryer split.
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "¡El queso es el pegamento que mantiene unida la vida! Mejora este ingrediente y gana más dinero en hamburguesas con este ingrediente.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "¡Con una placa más caliente, tu hamburguesa estará lista más rápido!";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "Sirve refrescos más rápido con esta máquina de nueva generación.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON) {
				return "Sirve la deliciosa gaseosa con sabor a limón. Los clientes lo amarán.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "¡Nuevo sabor! Fresco y exótico, esto establece esta nueva gaseosa con sabor tropical.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2) {
				return "Con grandes temperaturas llega una gran producción de papas fritas.";
			} else if (upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "Tus acompañantes listos aún más rápido. Siempre es posible mejorar.";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "Esta nueva y sabrosa salsa de tomate mejorará tus ventas.";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "Esta sabrosa nueva mostaza mejorará tus ventas.";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "Con esta nueva receta, tu carne se volverá más deliciosa y jugosa.";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "Elegir el mejor pan puede ser la diferencia entre una buena hamburguesa y la hamburguesa perfecta.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "Mejora tu batidora y llena los vasos con esta felicidad helada en menos tiempo.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "Cambia el mezclador de la máquina y sacude más rápido.";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "Estos tomates orgánicos son la nueva sensación entre los clientes.";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "Lechuga fresca y crujiente. No hay nada como la comida entregada directamente del productor.";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "Con este nuevo método de cocinar tocino, se volverá más crujiente y seco.";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "Con esta nueva receta de mayonesa picante, tus hamburguesas mejorarán en gran medida.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "Anima a los pequeños productores locales con estas salchichas hechas a mano. Tus clientes valorarán esta actitud.";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "¿Te gusta el queso? Entonces no tengo dudas de que echarás un vistazo a este nuevo queso azul.";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "Esta nueva variedad de jamón es indudablemente un manjar deseado.";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "Los productos orgánicos son cada vez más buscados. No será diferente con tu hamburguesa cuando uses estas deliciosas cebollas.";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "Las mejores tiendas de hamburguesas hacen sus propios pepinillos. Esto reducirá tus costos y aumentará tus ingresos.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "Más salsa en menos tiempo. Compra esta nueva máquina de salsas y acelera los acompañantes.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "Mejora tu agilidad en la entrega con esta nueva máquina con dos dispensadores.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "Cocine la hamburguesa instantáneamente con este plato caliente de última generación.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "Más caliente imposible. Fríe los acompañantes al instante.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "No pierdas el tiempo, sirve tus bebidas al instante.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "Rápido como un abrir y cerrar de ojos. Sirve el helado al instante.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "Mezclador Tornado. Mezcla tus batidos al instante.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "Rápido y lleno de sabor. Sirve la salsa en tus acompañantes al instante.";
			}
		} else {
			// The English else branch is taken only for languages other than PT and ES.
			if (upgradeType == OneBurgerUpdateElement.CHEESE_V2) {
				return "Cheese is the glue that holds life together! Improve this ingredient and earn more money with burgers with this ingredient.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_V2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_V2) {
				return "With a hotter plate your hamburger will be ready faster!";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V3 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_V4) {
				return "Serve soft drinks faster with this new generation machine.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_LEMON) {
				return "Serve the delicious lemon flavored soda. Customers will love it.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL) {
				return "New flavor! Fresh and exotic, this sets this new tropical flavored soda.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V2 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V2 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V2) {
				return "Higher temperatures brings greater production of fries.";
			} else if (upgradeType == OneBurgerUpdateElement.FRIES_FRYER_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_V3 || upgradeType == OneBurgerUpdateElement.FRIES_FRYER_2_V3 || upgradeType == OneBurgerUpdateElement.NUGGET_FRYER_2_V3) {
				return "Your sides ready even faster!";
			} else if (upgradeType == OneBurgerUpdateElement.KETCHUP_V2) {
				return "This new and tasty ketchup will improve your sales.";
			} else if (upgradeType == OneBurgerUpdateElement.MUSTARD_V2) {
				return "This tasty new mustard will improve your sales.";
			} else if (upgradeType == OneBurgerUpdateElement.MEAT_V2) {
				return "With this new recipe, your meat will become more delicious and juicy.";
			} else if (upgradeType == OneBurgerUpdateElement.BREAD_V2) {
				return "Choosing the best bread can be the difference between a good burger and the perfect burger.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE) {
				return "Upgrade your shake machine and fill the glasses with this chilled happiness in less time.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE) {
				return "Swap the machine mixer and shake faster.";
			} else if (upgradeType == OneBurgerUpdateElement.TOMATO_V2) {
				return "These organic tomatoes are the new sensation among customers.";
			} else if (upgradeType == OneBurgerUpdateElement.LETTUCE_V2) {
				return "Fresh and crispy lettuce. Nothing like food delivered direct from the producer.";
			} else if (upgradeType == OneBurgerUpdateElement.BACON_V2) {
				return "With this new method of cooking bacon, it will become more crispy and dry.";
			} else if (upgradeType == OneBurgerUpdateElement.MAYONNAISE_V2) {
				return "With this new spicy mayonnaise recipe your burgers will greatly improve.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUSAGE_V2) {
				return "Encourage small local producers with these handmade sausages. Your customers will value this attitude.";
			} else if (upgradeType == OneBurgerUpdateElement.BLUE_CHEESE_V2) {
				return "Do you like cheese? So I have no doubt that you will check out this new blue cheese.";
			} else if (upgradeType == OneBurgerUpdateElement.JAMON_V2) {
				return "This new variety of jamon is undoubtedly a desired delicacy.";
			} else if (upgradeType == OneBurgerUpdateElement.ONION_V2) {
				return "Organic products are increasingly sought after. It will not be any different with your burger when using these delicious onions.";
			} else if (upgradeType == OneBurgerUpdateElement.PICKLES_V2) {
				return "The best burger shops make their own pickles. This will lower your costs and increase your revenue.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_V2) {
				return "More sauce in less time. Buy this new machine of sauces and accelerate the sides.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_TWO_TAPS) {
				return "Gain agility in delivery with this new machine with two taps.";
			} else if (upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3 || upgradeType == OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3) {
				return "Cook hamburger instantaneously with this hot plate of last generation.";
			} else if (upgradeType == OneBurgerUpdateElement.FRYER_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.FRIES_INSTANT_STORE_3) {
				return "Hotter impossible. Fry your sides instantly.";
			} else if (upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3) {
				return "Do not waste time, serve your drinks instantly.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3) {
				return "Quick as a blink of an eye. Serve the ice cream instantly.";
			} else if (upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 || upgradeType == OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3) {
				return "Tornado mixer. Mix your shakes instantly.";
			} else if (upgradeType == OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3) {
				return "Fast and full of flavor. Serve sauce in your sides instantly.";
			}
		}

		// This empty string covers every unmatched upgrade in every language. It differs from the
		// title overload, which returns the upgrade's Name.
		return string.Empty;
	}

	/// <summary>
	/// Returns the display name of one of the three store tiers; GetQuestMsgText also embeds it
	/// inside quest sentences. PT and ES fall through to the English names for any store value
	/// outside the three. An empty string is returned when even the English names do not match.
	/// </summary>
	public string GetStoreName(OneburgerStoreType store) {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (store == OneburgerStoreType.LITTLE_STORE) {
				return "HAMBURGUERIA SIMPLES";
			} else if (store == OneburgerStoreType.MEDIUM_STORE) {
				return "HAMBURGUERIA TEMÁTICA";
			} else if (store == OneburgerStoreType.BIG_STORE) {
				return "HAMBURGUERIA GOURMET";
			} 
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (store == OneburgerStoreType.LITTLE_STORE) {
				return "PEQUEÑA TIENDA";
			} else if (store == OneburgerStoreType.MEDIUM_STORE) {
				return "TIENDA TEMÁTICA";
			} else if (store == OneburgerStoreType.BIG_STORE) {
				return "TIENDA GOURMET";
			} 
		}

		// This is the English table, reached by EN, other languages, and PT or ES with an unlisted
		// store.
		if (store == OneburgerStoreType.LITTLE_STORE) {
			return "LITTLE STORE";
		} else if (store == OneburgerStoreType.MEDIUM_STORE) {
			return "THEMATIC STORE";
		} else if (store == OneburgerStoreType.BIG_STORE) {
			return "GOURMET STORE";
		} 

		// This line is only reached for a store value that is none of LITTLE_STORE, MEDIUM_STORE
		// or BIG_STORE.
		return string.Empty;
	}

	public string GetStoreDescription(OneburgerStoreType store) {
		// Returns the store description. It has the same structure as GetStoreName: PT and ES
		// return on a match, and anything else drops to the English texts and then to an empty
		// string.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (store == OneburgerStoreType.LITTLE_STORE) {
				return "Hamburgueria pequena e simples.";
			} else if (store == OneburgerStoreType.MEDIUM_STORE) {
				return "Hamburgueria média. Ótima para iniciar a expansão dos negócios.";
			} else if (store == OneburgerStoreType.BIG_STORE) {
				return "Uma grande hamburgueria. É o començo de um império.";
			} 
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (store == OneburgerStoreType.LITTLE_STORE) {
				return "Tienda de hamburguesas pequeña y básica.";
			} else if (store == OneburgerStoreType.MEDIUM_STORE) {
				return "Una tienda de tamaño mediano. Genial para empezar una expansión del negocio.";
			} else if (store == OneburgerStoreType.BIG_STORE) {
				return "¡Una gran tienda! Es el comienzo de un imperio.";
			} 
		}

		if (store == OneburgerStoreType.LITTLE_STORE) {
			return "Small and basic burger store.";
		} else if (store == OneburgerStoreType.MEDIUM_STORE) {
			return "A medium-sized store. Great to start business expansion.";
		} else if (store == OneburgerStoreType.BIG_STORE) {
			return "A great shop! It is the beginning of an empire.";
		} 

		return string.Empty;
	}

	/// <summary>
	/// Returns a short tag naming what an upgrade improves. Each language switch covers PROFIT and
	/// SPEED. A value outside those two leaves its language's switch, reaches the English switch,
	/// and then ends with an empty string.
	/// </summary>
	public string GetShopPanelUpgradeTxt(OneburgerAcquisitionUpgradeType upgradeType) {

		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			// The switch has no default. Unmatched values continue past it instead of returning,
			// which is what sends them to the English switch.
			switch (upgradeType) {
			case OneburgerAcquisitionUpgradeType.PROFIT:
				return "+Lucro";
			case OneburgerAcquisitionUpgradeType.SPEED:
				return "+Rapidez";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			switch (upgradeType) {
			case OneburgerAcquisitionUpgradeType.PROFIT:
				return "+Ganancia";
			case OneburgerAcquisitionUpgradeType.SPEED:
				return "+Velocidad";
			}
		}

		switch (upgradeType) {
		case OneburgerAcquisitionUpgradeType.PROFIT:
			return "+Profit";
		case OneburgerAcquisitionUpgradeType.SPEED:
			return "+Speed";
		}

		// This line is only reached for an upgrade type that is neither PROFIT nor SPEED.
		return string.Empty;
	}

	/// <summary>
	/// Returns the question asking the player to rate the game. ES is tested before PT, the reverse
	/// of most methods here; the tests exclude each other, so the order does not change any result.
	/// </summary>
	public string getRateGameText() {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "¿Quieres calificar el juego?";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Quer avaliar o jogo?";
		} else {
			return "Do you want to rate the game?";
		}
	}

	/// <summary>
	/// Returns the heading for the rating prompt. It also tests ES first, and every other language
	/// gets the English title.
	/// </summary>
	public string getRateGameTitle() {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Valorar el juego";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Avalie o jogo";
		} else {
			return "Rate the game";
		}
	}

	public string getYesString() {
		// The initial English value is overwritten on every path below, so the result is always
		// "SIM", "SÍ" or "YES".
		string txt = "YES";
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			txt = "SIM";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			txt = "SÍ";
		} else {
			txt = "YES";
		}
		return txt;
	}

	public string getNoString() {
		// Spanish and English both use "NO", so only PT differs, with "NÃO".
		string txt = "NO";
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			txt = "NÃO";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			txt = "NO";
		} else {
			txt = "NO";
		}

		return txt;
	}

	public string GetEndDayText() {
		// Each variant ends with a space, so text appended after it stays separated. For example,
		// "End Day " followed by 4 reads "End Day 4".
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Fim do Dia ";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Fin del día ";
		} else {
			return "End Day ";
		}
	}

	public string GetNewBestText() {
		// Returns the new-record banner text. Unlike GetBestText, it has no trailing colon or
		// space because nothing is expected after it.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Novo Recorde";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Nuevo Récord";
		} else {
			return "New Best";
		}
	}

	public string GetBestText() {
		// Each variant ends with a colon and a space, so a value appended after it is separated.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Recorde: ";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Récord: ";
		} else {
			return "Best: ";
		}
	}

	public string GetDayFinishedText() {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Dia Finalizado";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Día finalizado";
		} else {
			return "Day Finished";
		}
	}

	public string GetTimesUpText() {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Acabou o Tempo!";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "¡Se acabo el tiempo!";
		} else {
			return "Time's Up!";
		}
	}

	public string GetGetReadyText() {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Prepare-se!";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "¡Prepárate!";
		} else {
			return "Get ready!";
		}
	}

	public string GetTrashModeOnMessageTitle() {
		// Returns the heading of the trash-mode notice. GetTrashModeOnMessageText returns the
		// matching body in the same language.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "MODO LIXEIRA ATIVADO";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "MODO BASURA ACTIVADO";
		} else {
			return "TRASH MODE ENABLED";
		}
	}

	public string GetTrashModeOnMessageText() {
		// Returns the body of the trash-mode notice, which explains that clicking an ingredient
		// discards it and frees its position.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Com o modo lixeira ativado, clique em um ingrediente para discartá-lo e liberar a posição para outro ingrediente.";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Con el modo basura activado haz clic en algún ingrediente para descartarlo y liberar la posición a otro ingrediente.";
		} else {
			return "With trash mode enabled, click some ingredient to discard it and release the position to another one.";
		}
	}

	public string GetFirstTimeNeedTrashModeMsgTitle() {
		// Returns the heading of the hint shown when a position is blocked.
		// GetFirstTimeNeedTrashModeMsgText returns its body.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "PRECISA DE UMA LIXEIRA?";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "¿NECESITAS UNA BASURA?";
		} else {
			return "NEED A TRASH?";
		}
	}

	public string GetFirstTimeNeedTrashModeMsgText() {
		// Returns the body of that hint. It points to the button in the top left corner that turns
		// trash mode on.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Você precisa usar uma posição bloqueada por outro ingrediente. Clique no botão no canto superior esquerdo para ativar o modo lixeira.";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "¿Necesitas usar una posición bloqueada por otro ingrediente? Haz clic en el botón en la esquina superior izquierda de la pantalla para habilitar el modo basura.";
		} else {
			return "Do you need to use a position blocked by another ingredient. Click the button at the top left of the screen to enable trash mode.";
		}
	}

	public string GetShopMessageTitle() {
		// Returns the heading of the shop-mode notice. Its body comes from GetShopMessageText,
		// which needs the coin value and an element name.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "MODO LOJA";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "MODO DE COMPRA";
		} else {
			return "SHOP MODE";
		}
	}

	/// <summary>
	/// Returns the tutorial text pointing the player to the shop. value is inserted through its
	/// string form and elementName verbatim, without translation, so a localized name must be
	/// resolved before the call; GetShopPanelTitle returns such names. For example, EN with 50 and
	/// "FRYER" ends with "Get these 50 coins and buy the FRYER".
	/// </summary>
	public string GetShopMessageText(string elementName, int value) {
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Aperte o botão no canto inferior direito da tela e abra o modo loja para melhorar sua hamburgueria. Pegue essas " + value + " moedas para comprar o " + elementName;
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Presiona el botón en la esquina inferior derecha de la pantalla y abre el modo de compra para mejorar tu tienda de hamburguesas. Consigue estas " + value + " monedas y compra el " + elementName;
		} else {
			return "Press the button in the bottom right corner of the screen and open shop mode to improve your burger shop. Get these " + value + " coins and buy the " + elementName;
		}
	}

	public string GetBuyCoinsTagText() {
		// Returns the coin shop tag. PT and ES use different verb forms, and every other language
		// gets the English text.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			return "Compre Moedas";
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			return "Comprar Monedas";
		} else {
			return "Buy Coins";
		}
	}

	public string GetQuestMsgTitle(bool isCompletedQuest) {
		// isCompletedQuest chooses between the current-quest and completed-quest headings. Unlike
		// GetQuestMsgText, the flag is tested inside each language branch.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (!isCompletedQuest) {
				return "MISSÃO ATUAL";
			} else {
				return "MISSÃO COMPLETA";
			}
		} else if ((oneburgerGame.selectedLang == OneburgerLanguageType.ES)) {
			if (!isCompletedQuest) {
				return "MISIÓN ACTUAL";
			} else {
				return "MISIÓN COMPLETADA";
			}
		} else {
			if (!isCompletedQuest) {
				return "CURRENT QUEST";
			} else {
				return "QUEST COMPLETED";
			}
		}
	}

	/// <summary>
	/// Builds the quest sentence. An open quest gets text chosen first by language and then by
	/// quest type, with numbers and names spliced in. Item names come from the GetShopPanelTitle
	/// overloads and store names from GetStoreName; both read the same selectedLang, so everything
	/// stays in one language. A completed quest ignores its type and reports only questReward. An
	/// open quest whose type is none of the six listed returns an empty string.
	/// </summary>
	public string GetQuestMsgText(OneburgerQuest quest, bool isCompletedQuest) {
		// The completion flag is tested before the language, so the completed-quest text below is
		// the same for every quest type.
		if (!isCompletedQuest) {
			if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {

				if (quest.questType == OneburgerQuestType.BUY_ACQUISITION) {
					// quest.questStore is passed as the store, so a NUGGET quest for BIG_STORE
					// names chicken wings. An element missing from the PT list shows its English
					// title inside the Portuguese sentence.
					return "Compre " + GetShopPanelTitle(quest.acquisitionElement.AcquisitionElementType, quest.questStore) + " para a sua " + GetStoreName(quest.questStore) + " e ganhe " + quest.questReward + " moedas";
				} else if (quest.questType == OneburgerQuestType.BUY_UPGRADE) {
					// Upgrade quests use the upgrade overload, so an upgrade missing from the PT
					// list shows its raw Name inside the sentence.
					return "Compre a melhoria " + GetShopPanelTitle(quest.upgradeElement, quest.questStore) + " para a sua " + GetStoreName(quest.questStore) + " e ganhe " + quest.questReward + " moedas";
				} else if (quest.questType == OneburgerQuestType.BUY_STORE) {
					// A store purchase quest names only the target store and the reward; no
					// element or upgrade is looked up.
					return "Expanda seus negócios comprando a " + GetStoreName(quest.questStore) + " e ganhe " + quest.questReward + " moedas";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER) {
					// Delivery quests report progress from currentCount. For example, target 20,
					// reward 100 and count 7 in PT give "Entregue 20 pedidos e ganhe 100 moedas.
					// (Entregues: 7)".
					return "Entregue " + quest.questTarget + " pedidos e ganhe " + quest.questReward + " moedas. (Entregues: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_SIDE) {
					return "Entregue " + quest.questTarget + " pedidos com algum acompanhamento e ganhe " + quest.questReward + " moedas. (Entregues: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_DRINK) {
					return "Entregue " + quest.questTarget + " pedidos com alguma bebida e ganhe " + quest.questReward + " moedas. (Entregues: " + quest.currentCount + ")";
				}

			} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {

				// The Spanish sentences call the same lookups with the same arguments, so names
				// and counts match the Portuguese and English versions.
				if (quest.questType == OneburgerQuestType.BUY_ACQUISITION) {
					return "Compra " + GetShopPanelTitle(quest.acquisitionElement.AcquisitionElementType, quest.questStore) + " para tu " + GetStoreName(quest.questStore) + " y obtén " + quest.questReward + " monedas";
				} else if (quest.questType == OneburgerQuestType.BUY_UPGRADE) {
					return "Comprar mejora " + GetShopPanelTitle(quest.upgradeElement, quest.questStore) + " para tu " + GetStoreName(quest.questStore) + " y obtén " + quest.questReward + " monedas";
				} else if (quest.questType == OneburgerQuestType.BUY_STORE) {
					return "Expande tu negocio comprando la " + GetStoreName(quest.questStore) + " y obtén " + quest.questReward + " monedas";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER) {
					return "Entrega " + quest.questTarget + " pedidos y obtén " + quest.questReward + " monedas. (Entregados: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_SIDE) {
					return "Entrega " + quest.questTarget + " pedidos con un lado y obtén " + quest.questReward + " monedas. (Entregados: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_DRINK) {
					return "Entrega " + quest.questTarget + " pedidos con alguna bebida y obtén " + quest.questReward + " monedas. (Entregados: " + quest.currentCount + ")";
				}

			} else {
				
				if (quest.questType == OneburgerQuestType.BUY_ACQUISITION) {
					return "Buy " + GetShopPanelTitle(quest.acquisitionElement.AcquisitionElementType, quest.questStore) + " for your " + GetStoreName(quest.questStore) + " and earn " + quest.questReward + " coins";
				} else if (quest.questType == OneburgerQuestType.BUY_UPGRADE) {
					return "Buy upgrade " + GetShopPanelTitle(quest.upgradeElement, quest.questStore) + " for your " + GetStoreName(quest.questStore) + " and earn " + quest.questReward + " coins";
				} else if (quest.questType == OneburgerQuestType.BUY_STORE) {
					// For example, BUY_STORE for MEDIUM_STORE with reward 300 reads "Expand your
					// business by buying the THEMATIC STORE and earn 300 coins".
					return "Expand your business by buying the " + GetStoreName(quest.questStore) + " and earn " + quest.questReward + " coins";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER) {
					// The three delivery variants differ only in the phrase about sides or drinks;
					// questTarget, questReward and currentCount go in the same positions.
					return "Delivery " + quest.questTarget + " orders and earn " + quest.questReward + " coins. (Delivered: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_SIDE) {
					return "Delivery " + quest.questTarget + " orders with some side and earn " + quest.questReward + " coins. (Delivered: " + quest.currentCount + ")";
				} else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER_DRINK) {
					return "Delivery " + quest.questTarget + " orders with some drink and earn " + quest.questReward + " coins. (Delivered: " + quest.currentCount + ")";
				}

			}

		} else {
			if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
				// The sentence ends with "\n" and the next part starts with "\n", so the reward
				// line follows a blank line.
				return "Parabéns! Sua missão foi finalizada.\n" 
				+ "\nGanhou " + quest.questReward + " moedas.";
			} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
				return "¡Felicitaciones! Tu misión ha sido completada.\n" 
				                + "\nObtener " + quest.questReward + " monedas.";
			} else {
				return "Congratulations! Your quest has been completed.\n" 
				                + "\nEarn " + quest.questReward + " coins.";
			}			
		}

		// This line is only reached by an open quest whose type is none of the six listed,
		// whatever the language.
		return string.Empty;
	}

	public string GetFirstQuestMessage(bool isTitle) {
		// One method serves both parts of the first-quest notice: isTitle true gives the heading,
		// and false gives the body pointing to the quest panel button.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (isTitle) {
				return "MISSÕES";
			} else {
				return "Você pode ganhar moedas extras completando missões. Aperte o botão no canto superior direito da tela e abra o painel de missões.";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (isTitle) {
				return "MISIONES";
			} else {
				return "Puedes ganar monedas adicionales completando misiones. Haz clic en el botón en la esquina superior derecha de la pantalla y abre el panel de misiones.";
			}
		} else {
			if (isTitle) {
				return "QUESTS";
			} else {
				return "You can earn extra coins by completing quests. Click on button in the upper right corner of the screen and open the quest panel.";
			}			
		}
	}

	public string GetTransformTipMessage(bool isTitle) {
		// isTitle chooses between the heading and the body of the cooking tip.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (isTitle) {
				return "DICA";
			} else {
				return "Note que você pode começar a cozinhar a carne ANTES de alguém pedir, então você terá ela pronta para ser servida e economizará algum tempo.";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (isTitle) {
				return "PISTA";
			} else {
				return "Ten en cuenta que puedes comenzar a cocinar la hamburguesa ANTES de que alguien la ordene, por lo que la tendrás lista esperando servirla y ahorrarás tiempo.";
			}
		} else {
			if (isTitle) {
				return "TIP";
			} else {
				return "Note that you can start cooking the hamburger BEFORE someone orders it, so you will have it ready waiting to be served and save some time.";
			}			
		}
	}

	public string GetBonusTargetMessage(bool isTitle) {
		// isTitle chooses between the heading and the body of the bonus target notice.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (isTitle) {
				return "META BÔNUS";
			} else {
				// The 10% in each body is fixed wording; this method reads no bonus rate, so a
				// change to the rate elsewhere does not change this text.
				return "No início de cada dia, será exibida uma meta bônus. Faça as entregas com agilidade e garanta 10% de moedas extras ao atingir a meta.";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (isTitle) {
				return "OBJETIVO DE BONIFICACIÓN";
			} else {
				return "Al comienzo de cada día se mostrará un objetivo adicional. Entrega órdenes rápidamente y gana el 10% de las monedas extra para alcanzar el objetivo.";
			}
		} else {
			if (isTitle) {
				return "BONUS TARGET";
			} else {
				return "At the beginning of each day a bonus target will be displayed. Deliver orders quickly and earn 10% extra coins if you achieve the target.";
			}			
		}
	}

	public string GetToastMessage(OneburgerToastMessageType msgType) {
		// Unlike most lookups here, an unmatched message type does not return an empty string. It
		// falls out of its language branch to a text built from msgType.ToString(), so the toast
		// is never blank.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (msgType == OneburgerToastMessageType.TOAST_DONT_HAVE_COINS) {
				return "Você não tem moedas suficientes para esta compra!";
			} else if (msgType == OneburgerToastMessageType.TOAST_LAUNCHING_STORE_ERROR) {
				return "Erro ao iniciar a loja!";
			} else if (msgType == OneburgerToastMessageType.TOAST_GENERIC_ERROR) {
				return "Erro!";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (msgType == OneburgerToastMessageType.TOAST_DONT_HAVE_COINS) {
				return "¡No tienes suficientes monedas para esta compra!";
			} else if (msgType == OneburgerToastMessageType.TOAST_LAUNCHING_STORE_ERROR) {
				return "Error al iniciar Store!";
			} else if (msgType == OneburgerToastMessageType.TOAST_GENERIC_ERROR) {
				return "Error!";
			}
		} else {
			if (msgType == OneburgerToastMessageType.TOAST_DONT_HAVE_COINS) {
				return "You don't have enough coins for this purchase!";
			} else if (msgType == OneburgerToastMessageType.TOAST_LAUNCHING_STORE_ERROR) {
				return "Error launching Store!";
			} else if (msgType == OneburgerToastMessageType.TOAST_GENERIC_ERROR) {
				return "Error!";
			}			
		}

		// This fallback text is English whatever the selected language, because it is outside
		// every language branch.
		return "Error: " + msgType.ToString();
	}

	public string GetBonusTargetAnimeTxt(bool startAnime, int value) {
		// startAnime true gives the bonus target with its coin value, for example "Objetivo de
		// bonificación: 250 monedas" for ES and 250. startAnime false gives the target-reached
		// message, which contains no number.
		if (oneburgerGame.selectedLang == OneburgerLanguageType.PT) {
			if (startAnime) {
				return "Meta Bônus: " + value + " moedas";
			} else {
				return "Meta Bônus atingida!";
			}
		} else if (oneburgerGame.selectedLang == OneburgerLanguageType.ES) {
			if (startAnime) {
				return "Objetivo de bonificación: " + value + " monedas";
			} else {
				return "¡Objetivo de bonificación alcanzado!";
			}
		} else {
			if (startAnime) {
				return "Bonus Target: " + value + " coins";
			} else {
				return "Bonus Target reached!";
			}
		}
	}

}
