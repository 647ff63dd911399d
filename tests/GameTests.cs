using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class GameTests {
	StringWriter log = new StringWriter();

	O1997 StartGame( bool storeReachable = true ) {
		// IAP's fields are static and shared by every test, so each start resets them; the
		// assembly attribute stops tests from running at the same time and clobbering them.
		IAP.catalog.Clear();
		IAP.paysPurchases = false;
		IAP.purchaseError = null;
		IAP.lastError = string.Empty;
		if ( storeReachable ) {
			FillCatalog();
		}
		// Debug.Log in the stubs writes to Console, so sounds and tracking lines land in this
		// test's log; the redirect is never undone.
		Console.SetOut( log );
		O1997 game = new O1997();
		game.Start();
		return game;
	}

	void FillCatalog() {
		for ( int i = 0 ; i < 7 ; i++ ) {
			// Prices run from $0.99 to $6.99 by index, titles read CHIP 1 to CHIP 7 with (Keno),
			// and descriptions are empty.
			IAP.catalog.Add( new IAPProduct( O1828.O1837[i], "CHIP " + ( i + 1 ) + " (Keno)", "$" + i + ".99", "USD", string.Empty ) );
		}
	}

	/// <summary>
	/// Counts log lines that contain the text, not occurrences, so a line holding it twice counts
	/// once.
	/// </summary>
	int Logged( string text ) {
		string[] lines = log.ToString().Split( '\n' );
		return lines.Count( line => line.Contains( text ) );
	}

	/// <summary>
	/// Only visible labels with nonempty text add lines, in child order, and a hidden container
	/// skips all its children.
	/// </summary>
	static string Shown( Node node ) {
		StringBuilder text = new StringBuilder();
		node.Write( text );
		return text.ToString();
	}

	static List< O814 > Buttons( O1997 game ) {
		return game.storeView.children.OfType< O814 >().ToList();
	}

	[Fact]
	public void PrefsStartWithDefaultsAndAddAndReset() {
		GamePrefs prefs = StartGame().O2008;
		Assert.Equal( 100, prefs.GetPennies() );
		Assert.Equal( 1, prefs.GetLastDenom() );
		Assert.Equal( 0, prefs.GetTotalPennyIn() + prefs.GetTotalPennyOut() + prefs.GetTotalPlayCount() + prefs.GetTotalCycleCount() );
		prefs.AddPennies( 25 );
		prefs.AddTotalPlayCount( 2 );
		Assert.Equal( 125, prefs.GetPennies() );
		Assert.Equal( 2, prefs.GetTotalPlayCount() );
		prefs.setAllDefaultValues();
		Assert.Equal( 100, prefs.GetPennies() );
		Assert.Equal( 0, prefs.GetTotalPlayCount() );
	}

	[Fact]
	public void PayTableHoldsThreeSchedulesAndTheMinimumSpots() {
		Assert.Equal( 2, StartGame().payTableView.GetMinimumSpots() );
		// The default schedule pays 5000 for 7 of 7 and 20000 for 10 of 10; each Load call
		// replaces the schedule in place, so later asserts see the reduced and then the boosted
		// amounts.
		PayTable payTable = new PayTable();
		Assert.Equal( 5000, payTable.GetPayout( 7, 7 ) );
		Assert.Equal( 20000, payTable.GetPayout( 10, 10 ) );
		Assert.Equal( 0, payTable.GetPayout( 0, 0 ) );
		payTable.LoadReducedPayouts();
		Assert.Equal( 800, payTable.GetPayout( 7, 7 ) );
		Assert.Equal( 0, payTable.GetPayout( 2, 1 ) );
		payTable.LoadBoostedPayouts();
		Assert.Equal( 5500, payTable.GetPayout( 7, 7 ) );
	}

	[Fact]
	public void ShowPayoutsListsThePayingRowsAndHighlightsTheHit() {
		PayTableView view = StartGame().payTableView;
		Assert.Equal( 10, view.ShowPayouts( 4, 3, 2, 1 ) );
		// Rows appear only for hit counts 2, 3 and 4, each as a hit count followed by its win; the
		// row that was hit shows yellow and the others white.
		Assert.Equal( "HITS\nWIN\n2\n2\n3\n10\n4\n220\nMARKED 4\nHIT 3\n", Shown( view ) );
		List< O559 > labels = view.children.OfType< O559 >().ToList();
		Assert.Equal( new Color( 1f, 1f, 0f ), labels.Single( label => label.O577 == "10" ).O580 );
		Assert.Equal( new Color( 1f, 1f, 1f ), labels.Single( label => label.O577 == "220" ).O580 );
		Assert.Equal( 0, Logged( "snd_thunder" ) );
	}

	[Fact]
	public void ShowPayoutsWithABonusShowsItsLabelAndSpriteAndThunders() {
		PayTableView view = StartGame().payTableView;
		Assert.Equal( 440, view.ShowPayouts( 4, 4, 1, 4 ) );
		Assert.Contains( "BONUS X4\n", Shown( view ) );
		Assert.True( view.children.OfType< O730 >().Last().O628 );
		Assert.Equal( 1, Logged( "SOUND snd_thunder" ) );
	}

	[Fact]
	public void ShowPayoutsForFewerThanTwoSpotsShowsNoRows() {
		PayTableView view = StartGame().payTableView;
		// One spot is below the minimum of 2, so no rows are listed and 0 is returned.
		Assert.Equal( 0, view.ShowPayouts( 1, 1, 1, 1 ) );
		Assert.Equal( "HITS\nWIN\nMARKED 1\nHIT 1\n", Shown( view ) );
	}

	[Fact]
	public void ShowStoreOpensWithAButtonAProduct() {
		O1997 game = StartGame();
		// Start leaves the store hidden; with products loaded, ShowStore shows it.
		Assert.False( game.storeView.O2135 );
		game.storeView.ShowStore();
		Assert.True( game.storeView.O2135 );
		List< O814 > buttons = Buttons( game );
		// The label drops the title's (Keno) and puts the price on the first line and the chip's
		// default credits from StorePrefs on the second.
		Assert.Equal( "CHIP 1       $0.99\n100 CREDITS", buttons[0].O836.O577 );
		Assert.Equal( "CHIP 7       $6.99\n50000 CREDITS", buttons[6].O836.O577 );
	}

	[Fact]
	public void StoreWithNoProductsAlertsAndLoadsAgainLater() {
		O1997 game = StartGame( false );
		game.storeView.ShowStore();
		Assert.False( game.storeView.O2135 );
		Assert.True( game.O2013.O2135 );
		Assert.Equal( "CANT CONNECT TO STORE", game.O2013.titleLabel.O577 );
		// Two requests have been logged by now, all while the catalog was empty.
		Assert.Equal( 2, Logged( "REQUEST_PRODUCTS" ) );
		FillCatalog();
		// Once the catalog is filled, 1800 frames must bring exactly one more request, after which
		// ShowStore can open the store.
		for ( int frame = 0 ; frame < 1800 ; frame++ ) {
			game.Update();
		}
		Assert.Equal( 3, Logged( "REQUEST_PRODUCTS" ) );
		game.storeView.ShowStore();
		Assert.True( game.storeView.O2135 );
	}

	[Fact]
	public void PaidPurchaseAwardsItsCredits() {
		O1997 game = StartGame();
		// A nonzero cycle count lets the test see that a paid purchase resets it to 0.
		game.O2008.SetTotalCycleCount( 5 );
		IAP.paysPurchases = true;
		game.storeView.ShowStore();
		// The second button buys chip 2, worth 1000 credits by default, so 100 pennies become
		// 1100.
		Buttons( game )[1].Press();
		Assert.Equal( 1100, game.O2008.GetPennies() );
		Assert.Equal( 0, game.O2008.GetTotalCycleCount() );
		Assert.False( game.storeView.O2135 );
		Assert.Equal( "WOOO HOOO!", game.O2013.titleLabel.O577 );
		Assert.Contains( "AWARD 1000 CREDITS", game.O2013.messageLabel.O577 );
	}

	[Fact]
	public void FailedPurchaseAlertsUnlessTheUserCanceled() {
		O1997 game = StartGame();
		game.storeView.ShowStore();
		Buttons( game )[0].Press();
		Assert.Equal( 100, game.O2008.GetPennies() );
		Assert.False( game.storeView.O2135 );
		Assert.True( game.O2013.O2135 );
		// With paysPurchases false the stub sets lastError to a not-paid message, which the alert
		// shows below PURCHASE FAILED.
		Assert.Equal( "PURCHASE FAILED\n" + IAP.lastError, game.O2013.messageLabel.O577 );

		// Hiding the alert first lets the second half tell that a cancel leaves it hidden.
		game.O2013.O2150();
		// This becomes lastError; the store still closes, but no alert opens.
		IAP.purchaseError = "User canceled the purchase";
		game.storeView.ShowStore();
		Buttons( game )[0].Press();
		Assert.False( game.storeView.O2135 );
		Assert.False( game.O2013.O2135 );
	}

	[Fact]
	public void CloseButtonClicksAndClosesTheStore() {
		O1997 game = StartGame();
		game.storeView.ShowStore();
		// The last O814 child comes after the seven product buttons and closes the store.
		Buttons( game ).Last().Press();
		Assert.False( game.storeView.O2135 );
		Assert.Equal( 1, Logged( "SOUND snd_click" ) );
	}

	[Fact]
	public void ProcessReportsEachNewStoreErrorOnce() {
		O1997 game = StartGame();
		// Two frames with the same lastError must log its tracking line once, and a later frame
		// with the different value abc must log nothing for it.
		IAP.lastError = "store is down";
		game.Update();
		game.Update();
		IAP.lastError = "abc";
		game.Update();
		Assert.Equal( 1, Logged( "STORE&error=store is down" ) );
		Assert.Equal( 0, Logged( "STORE&error=abc" ) );
	}

}
