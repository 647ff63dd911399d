/// <summary>
/// Adds purchased credits to the pennies kept in the shared GamePrefs.
/// </summary>
public class CreditMeter {
	GamePrefs gamePrefs;

	public CreditMeter( GamePrefs gamePrefs ) {
		this.gamePrefs = gamePrefs;
	}

	public void O1932( long credits ) {
		gamePrefs.AddPennies( credits );
	}

}
