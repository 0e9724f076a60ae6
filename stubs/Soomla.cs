// Stand-in for the Soomla store (billing, not rebuilt): the types SmartAssets uses, and
// SoomlaStore.Initialize, which keeps the goods and prints the catalogue. Nothing can be bought here.
using System;

namespace Soomla.Store {
	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class PurchaseWithMarket {
		public string productId;
		public double price;
		public PurchaseWithMarket(string productId, double price) {
			this.productId = productId;
			this.price = price;
		}
	}

	public class VirtualGood {
		public string name, description, itemId;
		public PurchaseWithMarket purchaseType;
	}

	public class SingleUseVG : VirtualGood {
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) {
			this.name = name;
			this.description = description;
			this.itemId = itemId;
			this.purchaseType = purchaseType;
		}
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public static class SoomlaStore {
		public static VirtualGood[] goods = new VirtualGood[0];
		/// <summary>
		/// Unlike the real store, which also sets up market billing, this only keeps and prints the
		/// goods.
		/// </summary>
		public static void Initialize(IStoreAssets assets) {
			goods = assets.GetGoods();
			foreach (VirtualGood g in goods) {
				Console.WriteLine("store: " + g.itemId + " " + g.purchaseType.productId + " " + g.purchaseType.price.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}
	}
}
