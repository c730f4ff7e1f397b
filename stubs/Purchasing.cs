// Stand-in for the app store's billing (Unity IAP). There is no store here: it offers no products,
// so initialization fails and nothing is ever paid, unless a test's own call to offer() gives it some.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType { Consumable }

	public enum InitializationFailureReason { NoProductsAvailable }

	public class Product {
		public string id;
		public string localizedPriceString;
	}

	public interface IStoreController {
		Product[] products { get; }
	}

	public interface IStoreListener {
		void OnInitialized (IStoreController controller);
		void OnInitializeFailed (InitializationFailureReason error);
	}

	public class ConfigurationBuilder {
		internal List<string> productIds = new List<string> ();
		public ConfigurationBuilder AddProduct (string id, ProductType type) { productIds.Add (id); return this; }
	}

	public static class UnityPurchasing {
		class Store : IStoreController { public Product[] products { get; set; } }

		static Dictionary<string, string> offered = new Dictionary<string, string> ();

		// For tests only: the store offers this product at this localized price (null: no longer).
		public static void offer (string id, string localizedPrice) {
			if (localizedPrice == null) offered.Remove (id); else offered[id] = localizedPrice;
		}

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder) {
			Product[] products = builder.productIds.Where (offered.ContainsKey).Select (id => new Product { id = id, localizedPriceString = offered[id] }).ToArray ();
			if (products.Length == 0)
				listener.OnInitializeFailed (InitializationFailureReason.NoProductsAvailable);
			else
				listener.OnInitialized (new Store { products = products });
		}
	}
}
