using Soomla.Store;

/// <summary>
/// This class defines our game's economy, which includes virtual goods, virtual currency,
/// currency packs, and virtual categories.
/// </summary>
public class My_Soomla_Shop_Items : IStoreAssets {

    /// <summary>
    /// Each constant is both the Soomla item id and the market product id, so it has to match the
    /// product id set up in Google Play exactly.
    /// </summary>
    public const string SHELLS_1_GOOGLE_ID = "shells_1";
    public const string SHELLS_2_GOOGLE_ID = "shells_2";
	public const string SHELLS_3_GOOGLE_ID = "shells_3";
	public const string SHELLS_4_GOOGLE_ID = "shells_4";

    public const string SHELLS_SPECIAL_OFFER_1_GOOGLE_ID = "shells_special_offer_1";

/// <summary>
/// The shell amount appears only in the display name here. The price is the double passed to
/// PurchaseWithMarket.
/// </summary>
public static VirtualGood SHELLS_1 = new SingleUseVG (
            "Couple o' Shells (+200 shells)", // name
            "Couple o' Shells (+200 shells)", // description
			SHELLS_1_GOOGLE_ID,                      // item id
            new PurchaseWithMarket(           // the way this virtual good is purchased
            SHELLS_1_GOOGLE_ID,   // id of the Product in Market(google play) store
                                     1.99     // price of the product)
			                       )
		);

public static VirtualGood SHELLS_2 = new SingleUseVG (
    "Box o' Shells (+500 shells)", // name
    "Box o' Shells (+500 shells)", // description
    SHELLS_2_GOOGLE_ID,                      // item id
    new PurchaseWithMarket(           // the way this virtual good is purchased
        SHELLS_2_GOOGLE_ID,   // id of the Product in Market(google play) store
        2.99     // price of the product)
    )
);

public static VirtualGood SHELLS_3 = new SingleUseVG (
    "Bucket o' Shells (+1500 shells)", // name
    "Bucket o' Shells (+1500 shells)", // description
    SHELLS_3_GOOGLE_ID,                      // item id
    new PurchaseWithMarket(           // the way this virtual good is purchased
        SHELLS_3_GOOGLE_ID,   // id of the Product in Market(google play) store
        9.99     // price of the product)
    )
);

public static VirtualGood SHELLS_4 = new SingleUseVG (
    "Pile o' Shells (+4000 shells)", // name
    "Pile o' Shells (+4000 shells)", // description
    SHELLS_4_GOOGLE_ID,                      // item id
    new PurchaseWithMarket(           // the way this virtual good is purchased
        SHELLS_4_GOOGLE_ID,   // id of the Product in Market(google play) store
        19.99     // price of the product)
    )
);

public static VirtualGood SHELLS_SPECIAL_OFFER_1 = new SingleUseVG (
    "SPECIAL OFFER", // name
    "SPECIAL OFFER", // description
    SHELLS_SPECIAL_OFFER_1_GOOGLE_ID,                      // item id
    new PurchaseWithMarket(           // the way this virtual good is purchased
        SHELLS_SPECIAL_OFFER_1_GOOGLE_ID,   // id of the Product in Market(google play) store
        4.99     // price of the product)
    )
);


    public int GetVersion() {
        return 0;
    }

    /// <summary>
    /// @see IStoreAssets
    /// </summary>
    public VirtualCurrency[] GetCurrencies(){
        // No virtual currency or currency packs are defined; shells are sold only as goods.
        return new VirtualCurrency[]{};
    }

    /// <summary>
    /// @see IStoreAssets
    /// </summary>
    public VirtualCurrencyPack[] GetCurrencyPacks(){
        return new VirtualCurrencyPack[]{};
    }

	/// <summary>
	/// @see IStoreAssets
	/// </summary>
	public VirtualCategory[] GetCategories(){
		return new VirtualCategory[]{};
	}

	/// <summary>
	/// @see IStoreAssets
	/// </summary>
    public VirtualGood[] GetGoods()
	{
        // Only goods listed here are handed to the store, so a new VirtualGood field must also be
        // added to this array.
        return new VirtualGood[] {SHELLS_1, SHELLS_2, SHELLS_3, SHELLS_4, SHELLS_SPECIAL_OFFER_1};
    }

}//EOF
