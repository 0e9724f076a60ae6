using Soomla;

namespace Soomla.Store {
/// <summary>
/// Store assets for Soomla: six single-use goods bought through the platform market. There are no
/// currencies, currency packs or categories.
/// </summary>
public class SmartAssets : IStoreAssets {
	public const string test = "android.test.purchased";
	/// <summary>
	/// These product IDs must match the IDs registered with the market. Each good also reuses the
	/// same string as its item id, such as "100gmoney" for both.
	/// </summary>
	public const string GMONEY_100_PRODUCT_ID = "100gmoney";
	public const string GMONEY_500_PRODUCT_ID = "500gmoney";
	public const string GMONEY_1000_PRODUCT_ID = "1000gmoney";

	public const string DMONEY_5_PRODUCT_ID = "5dmoney";
	public const string DMONEY_10_PRODUCT_ID = "10dmoney";
	public const string DMONEY_50_PRODUCT_ID = "50dmoney";
	                         
	/// <summary>
	/// A single-use good can be bought repeatedly. The number passed to PurchaseWithMarket is the
	/// price amount given for that product.
	/// </summary>
	public static VirtualGood GMONEY_100 = new SingleUseVG( 
		"100 golden points",     		                                   	// name
		"pack of 100 golden points",										// description
		"100gmoney",	                                                     // item id
		new PurchaseWithMarket(GMONEY_100_PRODUCT_ID, 0.49)// the way this virtual item is purchased
	);
	
	public static VirtualGood GMONEY_500 = new SingleUseVG( 
		"500 golden points",     		                                   	// name
		"500 golden points",																	// description
		"500gmoney",	                                                     // item id
		new PurchaseWithMarket(GMONEY_500_PRODUCT_ID, 1.99)// the way this virtual item is purchased
	);
	
	public static VirtualGood GMONEY_1000 = new SingleUseVG( 
		"1000 golden points",     		                                   	// name
		"1000 golden points",																	// description
		"1000gmoney",	                                                     // item id
		new PurchaseWithMarket(GMONEY_1000_PRODUCT_ID, 2.99)// the way this virtual item is purchased
	);
	
	
	public static VirtualGood DMONEY_5 = new SingleUseVG( 
		"5 diamond points",     		                                   	// name
		"5 diamond points",																	// description
		"5dmoney",	                                                     // item id
		new PurchaseWithMarket(DMONEY_5_PRODUCT_ID, 0.69)// the way this virtual item is purchased
	);
	
	public static VirtualGood DMONEY_10 = new SingleUseVG( 
		"10 diamond points",     		                                   	// name
		"10 diamond points",																	// description
		"10dmoney",	                                                     // item id
		new PurchaseWithMarket(DMONEY_10_PRODUCT_ID, 0.99)// the way this virtual item is purchased
	);
	
	
	public static VirtualGood DMONEY_50 = new SingleUseVG( 
		"50 diamond points",     		                                   	// name
		"50 diamond points",																	// description
		"50dmoney",	                                                     // item id
		new PurchaseWithMarket(DMONEY_50_PRODUCT_ID, 3.95)// the way this virtual item is purchased
	);

		/// <summary>
		/// Returns a fixed asset version of 0.
		/// </summary>
		public int GetVersion() {
		return 0;
	}
	
	/// <summary>
	/// Empty arrays rather than null, so callers that iterate them simply find nothing.
	/// </summary>
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{    
		};
	}
	
	/// <summary>
	/// This list and its order are the only goods Soomla receives from this class. A new pack must
	/// be added here as well as declared above.
	/// </summary>
	public VirtualGood[] GetGoods() {
		return new VirtualGood[]{
			GMONEY_100,GMONEY_500,GMONEY_1000, DMONEY_5,DMONEY_10,DMONEY_50
		};
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[] {
		};
	}	

	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{
		};
	}
}
}
