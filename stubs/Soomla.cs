// Plain stand-in for the Soomla store (a billing service): it lists the catalogue it is given; nothing is bought here.
using System;

namespace Soomla.Store {

	public interface IStoreAssets {
		int GetVersion ();
		VirtualCurrency[] GetCurrencies ();
		VirtualGood[] GetGoods ();
		VirtualCurrencyPack[] GetCurrencyPacks ();
		VirtualCategory[] GetCategories ();
	}

	public class PurchaseWithMarket {
		public string ProductId;
		public double Price;

		public PurchaseWithMarket (string productId, double price) { ProductId = productId; Price = price; }

		public override string ToString () { return "(" + ProductId + ", " + Price + ")"; }
	}

	public class VirtualItem {
		public string Name, Description, ItemId;
		public PurchaseWithMarket Purchase;

		public VirtualItem (string name, string description, string itemId, PurchaseWithMarket purchase) {
			Name = name; Description = description; ItemId = itemId; Purchase = purchase;
		}
	}

	public class VirtualCurrency : VirtualItem {
		public VirtualCurrency (string name, string description, string itemId) : base (name, description, itemId, null) {}
	}

	public class VirtualGood : VirtualItem {
		public VirtualGood (string name, string description, string itemId, PurchaseWithMarket purchase) : base (name, description, itemId, purchase) {}
	}

	public class LifetimeVG : VirtualGood {
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchase) : base (name, description, itemId, purchase) {}
	}

	public class VirtualCurrencyPack : VirtualItem {
		public int Amount;
		public string CurrencyItemId;

		public VirtualCurrencyPack (string name, string description, string itemId, int amount, string currencyItemId, PurchaseWithMarket purchase) : base (name, description, itemId, purchase) {
			Amount = amount; CurrencyItemId = currencyItemId;
		}
	}

	public class VirtualCategory {}

	public static class SoomlaStore {
		/// <summary>
		/// This stub only prints one line per good and per currency pack, finding each pack's
		/// currency by item id; the real SoomlaStore.Initialize also sets up the market billing
		/// service.
		/// </summary>
		public static void Initialize (IStoreAssets assets) {
			foreach (var good in assets.GetGoods ())
				Console.WriteLine ("Store offers " + good.Name + " " + good.Purchase);
			foreach (var pack in assets.GetCurrencyPacks ()) {
				var currency = Array.Find (assets.GetCurrencies (), c => c.ItemId == pack.CurrencyItemId);
				Console.WriteLine ("Store offers " + pack.Name + " of " + pack.Amount + " " + currency.Name + " " + pack.Purchase);
			}
		}
	}
}
