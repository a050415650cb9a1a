using UnityEngine;
using Soomla.Store;

public class SoomlaIAPScript : MonoBehaviour, IStoreAssets {

	/// <summary>
	/// COINS_ID is shared by the currency and the pack, so both must change together.
	/// </summary>
	public static string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";	
	public static string COINS_ID = "coins_id";	
	public static string COINS_PACK10_ID = "coins10_ID";	
	
	/// <summary>
	/// A lifetime good is bought once and stays owned.
	/// </summary>
	public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
			// name
			"Unlock All Cars",
			// description
			"Lets unlock everything and have more fun with this game!", 			
			// item id
			NO_ADS_LIFETIME_PRODUCT_ID, 			
			// the way this virtual good is purchased
			new PurchaseWithMarket("com.example.stuntracer.unlockall" , 2.99));
	
	////////////////////////////////
	public static VirtualCurrency COINS = new VirtualCurrency(
			"Coins",
			"My Coins",
			COINS_ID			
			);
	////////////////////////////////
	public static VirtualCurrencyPack COINS10 = new VirtualCurrencyPack(
			"10 Pack", 								// name
			"10 coins", 					// description
			COINS_PACK10_ID,			 					// item id
			10,											// number of currencies in the pack
			COINS_ID,									// the currency associated with this pack
		new PurchaseWithMarket("com.game.pack10",  0.99));
	
	
	/// <summary>
	/// see parent.
	/// IMPORTANT!!! Notice that every time you update values that are already in the user's device
	/// you have to increment the version number that you return so that this new version is saved
	/// in the user's device.
	/// </summary>
	/// <returns>The version.</returns>  
	public int GetVersion() {
		return 0;
	}
	
	/// <summary>
	/// see parent.
	/// </summary>
	/// <returns>The currencies.</returns>
	public VirtualCurrency[] GetCurrencies() {
		// Every pack's currency id must match a currency returned here.
		return new VirtualCurrency[]{COINS};
	}
	
	/// <summary>
	/// see parent.
	/// </summary>
	/// <returns>The goods.</returns>
	public VirtualGood[] GetGoods() {
		return new VirtualGood[] {NO_ADS_LTVG};
	}
	
	/// <summary>
	/// see parent.
	/// </summary>
	/// <returns>The currency packs.</returns>
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		// Each purchase adds 10 to the COINS balance, e.g. 25 becomes 35.
		return new VirtualCurrencyPack[] {COINS10};
	}
	
	/// <summary>
	/// see parent.
	/// </summary>
	/// <returns>The categories.</returns>
	public VirtualCategory[] GetCategories() {
		// No categories are defined, so the goods are left ungrouped.
		return new VirtualCategory[]{};
	}

	void Start () {
		SoomlaStore.Initialize (this);
	}
}
