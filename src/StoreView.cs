/*
 * Runs the credit store screen. The constructor initializes IAP and requests product data, and
 * OnProductDataReceived fills the products list when that data arrives. ShowStore either
 * re-requests when nothing has loaded, or labels each button from its matching product, stores the
 * product id in the button's O626 and slides the panel in. A button press starts a consumable
 * purchase whose callback awards credits or reports the failure, and both paths close the store.
 * Each step is reported as a STORE& string to O2658.O2665.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class StoreView : O2133 {
	float buttonY = 0f;
	float buttonSpacing = 0f;
	float viewWidth = 0f;
	float viewHeight = 0f;
	private string lastReportedError = string.Empty;
	/// <summary>
	/// This counter is static and starts high, so the first RetryLoadingProducts call after a
	/// failure retries at once. After a retry it restarts from 0 and waits 1800 calls.
	/// </summary>
	private static int retryCounter = 99999;
	private static int storeMode = 1;
	private bool productLoadFailed;


	private List<O814> productButtons = new List< O814 >();
	private List< IAPProduct > products = new List< IAPProduct >();
	/// <summary>
	/// The delegate is static and created on the first RestorePurchases call, so every call hands
	/// IAP the same instance.
	/// </summary>
	private static Action<string> restoreCallback;


	public StoreView( O1997 owner ) : base( owner ) {
		InitStore();
		RequestProducts();
	}

	public string StripParenthetical( string title ) {
		// Removes a trailing parenthetical and the whitespace before it, so "Pouch (Extra)"
		// becomes "Pouch". The match begins at the first spaced "(" that can reach a final ")", so
		// "A (b) (c)" becomes "A". A title that does not end in ")" is left unchanged.
		Regex pattern = new Regex(@"\s+\(.+?\)$", RegexOptions.IgnoreCase);
		return pattern.Replace(title, string.Empty);
	}

	public void InitStore () {
		string storeKey = O1828.O1836;
		IAP.init( storeKey );
	}

	public void RequestProducts() {
		productLoadFailed = false;
		string[] primaryIds = O1828.O1838;
		string[] secondaryIds = O1828.O1837;
		// The list is replaced rather than cleared, so products from an earlier response are
		// dropped before the new callback appends.
		products = new List< IAPProduct >();
		O2658.O2665("STORE&step=REQUEST_PRODUCTS");
		IAP.requestProductData(primaryIds, secondaryIds, OnProductDataReceived);
	}

	public void AwardPurchase( string productId ) {
		long credits = GetCreditsForProduct(productId);
		// The total cycle count is zeroed before the credits are added, and the store closes
		// before the alert appears.
		O2134.O2008.SetTotalCycleCount(0);
		O2134.O2001.O1932(credits);
		O2658.O2665("STORE&step=AWARD&productid=" + productId + "&penny=" + credits);
		CloseStore();
		O2134.O2013.O2644("WOOO HOOO!", "WE LOVE YOU\nAWARD " + credits + " CREDITS");
	}

	public void OnPurchaseSucceeded( string productId ) {
		AwardPurchase(productId);
	}
	
	public bool MatchesPattern( string pattern, string text ) {
		Regex regex = new Regex( pattern, RegexOptions.IgnoreCase );
		MatchCollection matches = regex.Matches( text );
		if ( matches.Count > 0 ) {
			return true;
		}
		return false;
	}

	public void OnPurchaseFailed(string productId) {
		// Reporting first stores the current error as last seen, so the next process call does not
		// send it again.
		ReportLastError();
		string error = IAP.lastError;
		CloseStore();
		bool showAlert = true;
		// A "user canceled" error, matched case-insensitively anywhere in the text, closes the
		// store without an alert.
		if (MatchesPattern("user canceled", error)) {
			showAlert = false;
		}
		if (showAlert) {
			string message = "PURCHASE FAILED\n" + error;
			O2134.O2013.O2644("FAILED", message);
		}

	}

	public void PurchaseProduct( string productId ) {
		string theProductID = productId;
		O2658.O2665("STORE&step=TRY&item=" + theProductID );
		// The plugin calls this lambda with the result, and both branches end in CloseStore
		// through OnPurchaseSucceeded or OnPurchaseFailed.
		IAP.purchaseConsumableProduct(theProductID, (bool didSucceed) => {
			if (didSucceed) {
				O2658.O2665("STORE&step=GOOD&item=" + theProductID );
				OnPurchaseSucceeded( theProductID );
			} else {
				O2658.O2665("STORE&step=BAD&item=" + theProductID );
				//show an alert that the transaction failed
				OnPurchaseFailed( theProductID );
			}
		});
	}

	public void RestorePurchases() {
		if (restoreCallback == null) restoreCallback = new Action<string>(OnRestoreCompleted);
		IAP.restoreCompletedTransactions(restoreCallback);
	}

	public void SlideIn() {
		float targetY = y;
		// The current y is kept as the target. The panel jumps half of Futile.screen.O382 below
		// zero, then tweens back to the target over 0.4 seconds with a BackOut ease.
		y = -Futile.screen.O382/2;
		TweenConfig config = new TweenConfig();
		config.floatProp("y", targetY, false);
		config.setEaseType( EaseType.BackOut );
		Go.to(this, 0.4f, config );
	}

	/// <summary>
	/// Maps each of seven fixed product ids to an O2014 getter. An id that matches none of them
	/// yields 0 credits, which AwardPurchase still applies.
	/// </summary>
	public long GetCreditsForProduct( string productId ) {
		long	pennyGain = 0;
		if ( productId.Equals( "com.aldero.kenoclassic.chip1" ) ) {
			pennyGain = O2134.O2014.O2168();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip2" ) ) {
			pennyGain = O2134.O2014.O2175();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip3" ) ) {
			pennyGain = O2134.O2014.O2182();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip4" ) ) {
			pennyGain = O2134.O2014.O2189();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip5" ) ) {
			pennyGain = O2134.O2014.O2196();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip6" ) ) {
			pennyGain = O2134.O2014.O2203();
		}
		if ( productId.Equals( "com.aldero.kenoclassic.chip7" ) ) {
			pennyGain = O2134.O2014.O2210();
		}
		return pennyGain;
	}

	/// <summary>
	/// Pairs products[i] with productButtons[i] by position, so it needs no more products than the
	/// seven buttons that createView builds. The button's O626 becomes the id that a press later
	/// purchases.
	/// </summary>
	public void RefreshProductButtons() {
		int count = products.Count;
		for ( int i = 0; i < count; i++ ) {
			IAPProduct product = products[i];
			O814 button = productButtons[i];
			string title = StripParenthetical(product.title);
			string productId = product.productId;
			long credits = GetCreditsForProduct( productId );
			button.O836.O577 = title + "       " + product.price + "\n" + credits + " CREDITS";
			button.O626 = string.Empty + product.productId;
		}
	}
	public void ShowStore() {
		int count = products.Count;
		// An empty list means the request failed or has not answered yet. The code shows an alert
		// and requests again instead of opening an empty panel.
		if (count == 0) {
			Debug.Log("NO PRODUCTS ARE AVAILABLE NOW!");
			O2134.O2013.O2644("CANT CONNECT TO STORE", "INTERNET DOWN?\nBE SURE INTERNET IS UP\nAND TRY AGAIN IN A FEW MINUTES");
			O2658.O2665("STORE&step=NOLOAD");
			RequestProducts();
			return;
		}
		O2658.O2665("STORE&step=ENTER");
		RefreshProductButtons();
		SlideIn();
		O2149();
	}
	public O814 CreateButton( string label, float width, float height ) {
		// Textures are cached by width and height, so buttons of the same size share one: width
		// 500 and height 80 use "TheCycleButton50080".
		string atlasName = "TheCycleButton" + width + height;
		if (!Futile.atlasManager.O58( atlasName ) ) {
			O1742 textureMaker = new O1742();
			Texture2D texture = textureMaker.O1745( (int)(width * Futile.resourceScale ), (int)(height * Futile.resourceScale) );
			Futile.atlasManager.O60( atlasName, texture );
		}
		O814 button = new O814( atlasName );
		button.AddLabel( "HelveticaStroke", label, new Color(1f, 1f, 1f ) );
		button.O836.scale = ( height / button.O836.O581.height ) * 0.7f;
		button.O836.O597(0.5f, 0.55f);
		button.y = buttonY;
		button.x = 0f;
		// Each call places its button at buttonY and then moves buttonY down one spacing, so
		// consecutive buttons stack downward.
		buttonY -= buttonSpacing;
		AddChild( button );
		return button;
	}

	public override void createView( float lx, float ly ) {
		base.createView (lx, ly);

		viewWidth = lx;
		viewHeight = ly;
		buttonY = ly - 256f;
		// Example with ly 800: buttonSpacing is 100, and the steps below leave buttonY at 0 + 700
		// / 2 - 50 = 300. The seven product buttons therefore sit at 300 down to -300, each 500
		// wide and 80 high.
		buttonSpacing = ly / 8f;


		buttonY = ly / 2f;
		buttonY -= buttonSpacing / 2f;
		buttonY = 0f;

		float buttonCount = 7f;
		float columnHeight = buttonCount * buttonSpacing;

		buttonY += columnHeight / 2f;
		buttonY -= buttonSpacing / 2f;

		float buttonWidth = buttonSpacing * 5f;
		float buttonHeight = buttonSpacing * 0.8f;
		float panelWidth= lx/ 2f;
		float panelHeight= ly/ 1f;

		x = lx / 2f;
		y = ly / 2f;
		O1073 background = createBackground( panelWidth, panelHeight );
		background.O745 = new Color(0f, 0.6f, 0f);

		// Placeholder text and an O626 of 0 stay until RefreshProductButtons replaces them. The
		// creation order here is the order in which products are matched to buttons.
		O814 vialButton = CreateButton("VIAL OF CREDITS     $0.99\n100 CREDITS", buttonWidth, buttonHeight);
		vialButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		vialButton.O626 = 0;
		vialButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( vialButton );
		
		O814 pouchButton= CreateButton("POUCH OF CREDITS     $1.99\n1000 CREDITS", buttonWidth, buttonHeight);
		pouchButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		pouchButton.O626 = 0;
		pouchButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( pouchButton );
		
		O814 canButton= CreateButton("CAN OF CREDITS     $4.99\n123123 CREDITS", buttonWidth, buttonHeight);
		canButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		canButton.O626 = 0;
		canButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( canButton );
		
		O814 bottleButton= CreateButton("BOTTLE OF CREDITS     14.99\n15.00 CREDITS", buttonWidth, buttonHeight);
		bottleButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		bottleButton.O626 = 0;
		bottleButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( bottleButton );
		
		O814 jarButton = CreateButton("JAR OF CREDITS     29.99\n1231 CREDITS", buttonWidth, buttonHeight);
		jarButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		jarButton.O626 = 0;
		jarButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( jarButton );

		O814 pileButton= CreateButton("PILE OF CREDITS    59.99\n1231 CREDITS", buttonWidth, buttonHeight);
		pileButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		pileButton.O626 = 0;
		pileButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( pileButton );
		
		O814 tonButton= CreateButton("TON OF CREDITS      99.99\n1231 CREDITS", buttonWidth, buttonHeight);
		tonButton.SetColors(new Color(0f, 0.5f, 1f), new Color(1f, 1f, 1f) );
		tonButton.O626 = 0;
		tonButton.SignalPress += OnProductButtonPressed;
		productButtons.Add( tonButton );

		// With ly 800 the close button starts at -350 and is raised by 800 - 8 - 80 to 362, at x =
		// lx / 4.
		buttonY = -(ly / 2f);
		buttonY += buttonSpacing /2f;

		float padding = 8f;
		O814 closeButton= CreateButton("X", buttonHeight, buttonHeight );
		closeButton.SetColors(new Color(1f, 0f, 0.5f), new Color(1f, 1f, 1f) );
		closeButton.x = panelWidth/2f;
		closeButton.y += panelHeight - padding - buttonHeight;
		closeButton.SignalPress += OnCloseButtonPressed;
		
		O2135 = false;
	}

	public void OnProductButtonPressed( O814 button ) {
		PurchaseProduct(button.O626.ToString());
	}
	public void CloseStore() {
		O2658.O2665("STORE&step=EXIT");
		O2150();
	}

	public void OnCloseButtonPressed( O814 button ) {
		O2720.O2741();
		CloseStore();
	}
		
		
	
	/// <summary>
	/// Sends only an error that differs from the last one seen and is longer than three characters.
	/// Shorter errors are still remembered, so no error is sent again on every process call.
	/// </summary>
	public void ReportLastError() {
		string error = IAP.lastError;
		if ( !error.Equals( lastReportedError ) ) {
			if ( error.Length > 3 ) {
				O2658.O2665("STORE&error=" + error );
			}
			lastReportedError = error;

		}
	}

	public void RetryLoadingProducts() {
		// The counter advances on every call, including calls when loading has not failed.
		retryCounter++;
		if ( productLoadFailed ) {
			if ( retryCounter < 1800 ) {
				return;
			}
			retryCounter = 0;
			Debug.Log( "Trying to load store again" );
			RequestProducts();
		}
	}

	public override void process() {
		base.process();
		ReportLastError();
	}
	

	private void OnProductDataReceived( List<IAPProduct> receivedProducts ) {
		// A null list marks the load as failed so that RetryLoadingProducts can act. An empty list
		// is accepted and leaves products empty, which ShowStore treats as unavailable.
		if ( receivedProducts == null ) {
			O2658.O2665("STORE&mz=Error_Receiving_Product_List");
			productLoadFailed = true;
			ReportLastError();
			return;
		}
		int count = receivedProducts.Count;
		O2658.O2665("STORE&step=productCount_" + count );
		for ( int i = 0 ; i < count ; i++ ) {
			IAPProduct product = receivedProducts[i];
			string price = product.price;
			string currency = product.currencyCode;
			string description = product.description;
			string productId = product.productId;
			string fullTitle = product.title;
			string title = StripParenthetical( product.title );
			Debug.Log( "==========================================" );
			Debug.Log( "           ID :" + productId );
			Debug.Log( "   FULL TITLE :" + fullTitle );
			Debug.Log( "        TITLE :" + title );
			Debug.Log( "        PRICE :" + price );
			Debug.Log( "     CURRENCY :" + currency );
			Debug.Log( "         DESC :" + description );
			// Products keep the order the plugin returned them in, and that order decides which
			// button each product is paired with.
			products.Add( product );
		}

	}
	
	private static void OnRestoreCompleted( string result ) {

	}

}
