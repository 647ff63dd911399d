// Does the engine's part and no more: fills the store stand-in's catalog, starts the game,
// opens the store as the game would, runs a few frames and prints the stage.
using System;

public static class Program {
	public static void Main() {
		string[] names = { "VIAL", "POUCH", "CAN", "BOTTLE", "JAR", "PILE", "TON" };
		string[] prices = { "$0.99", "$1.99", "$4.99", "$14.99", "$29.99", "$59.99", "$99.99" };
		for ( int i = 0 ; i < names.Length ; i++ ) {
			string title = names[i] + " OF CREDITS (Keno)";
			IAP.catalog.Add( new IAPProduct( O1828.O1837[i], title, prices[i], "USD", title ) );
		}
		O1997 game = new O1997();
		game.Start();
		game.storeView.ShowStore();
		for ( int frame = 0 ; frame < 3 ; frame++ ) {
			game.Update();
		}
		Console.WriteLine( "========== STAGE ==========" );
		Console.Write( Futile.Print() );
	}
}
