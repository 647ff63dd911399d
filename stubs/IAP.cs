// Stand-in for the IAP plug-in and the app store behind it. No store is reached: the catalog is the store's
// list of products, filled by the example or a test. A purchase is never paid unless a test sets paysPurchases.
using System;
using System.Collections.Generic;

public class IAPProduct {
	public string productId;
	public string title;
	public string price;
	public string currencyCode;
	public string description;

	public IAPProduct( string productId, string title, string price, string currencyCode, string description ) {
		this.productId = productId;
		this.title = title;
		this.price = price;
		this.currencyCode = currencyCode;
		this.description = description;
	}
}

public static class IAP {
	public static List< IAPProduct > catalog = new List< IAPProduct >();
	public static string lastError = string.Empty;
	public static bool paysPurchases;
	public static string purchaseError;

	public static void init( string key ) {
	}

	// Answers null while the catalog is empty, as when no store can be reached.
	public static void requestProductData( string[] ids, string[] moreIds, Action< List< IAPProduct > > done ) {
		if ( catalog.Count == 0 ) {
			done( null );
			return;
		}
		done( catalog.FindAll( product => Array.IndexOf( ids, product.productId ) >= 0 || Array.IndexOf( moreIds, product.productId ) >= 0 ) );
	}

	public static void purchaseConsumableProduct( string productId, Action< bool > done ) {
		if ( paysPurchases ) {
			done( true );
			return;
		}
		lastError = purchaseError ?? "the purchase of " + productId + " was not paid";
		done( false );
	}

	public static void restoreCompletedTransactions( Action< string > done ) {
		done( "nothing to restore" );
	}
}
