using UnityEngine;
using UnityEngine.Purchasing;

public class purchaser : MonoBehaviour, IStoreListener {

	// the majols products of the shop, in the order of the shop's price texts
	public static string[] productIds = {"majols_pack_1", "majols_pack_2", "majols_pack_3", "majols_pack_4"};

	// the store's price of each product in the player's currency, written by shopTextTap
	public static string[] localizedPricesStrings = {"", "", "", ""};

	// Use this for initialization
	void Start () {
		ConfigurationBuilder builder = new ConfigurationBuilder ();
		foreach (string productId in productIds) {
			builder.AddProduct (productId, ProductType.Consumable);
		}
		UnityPurchasing.Initialize (this, builder);
	}

	public void OnInitialized (IStoreController controller) {
		foreach (Product product in controller.products) {
			localizedPricesStrings [System.Array.IndexOf (productIds, product.id)] = product.localizedPriceString;
		}
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		print ("Store not available: " + error);
	}
}
