/*
 * Start builds game and store prefs at their defaults, a credit meter over the game prefs, and the
 * alert, pay table and store views sized from the screen, then adds them to the stage. Update
 * drives the store each frame and needs Start to have run first.
 */
using UnityEngine;

public class O1997 : MonoBehaviour {
	public GamePrefs O2008;
	public StorePrefs O2014;
	public CreditMeter O2001;
	public AlertView O2013;
	public PayTableView payTableView;
	public StoreView storeView;

	public void Start() {
		O2008 = new GamePrefs();
		O2008.setAllDefaultValues();
		O2014 = new StorePrefs();
		O2014.setAllDefaultValues();
		O2001 = new CreditMeter( O2008 );
		float width = Futile.screen.width;
		float height = Futile.screen.O382;

		O2013 = new AlertView( this );
		O2013.createView( width, height );

		// The "4x" bonus art is missing: a blank texture stands in its place.
		Futile.atlasManager.O60( "4x", new Texture2D( 64, 64 ) );
		payTableView = new PayTableView();
		payTableView.Build( width / 4f, height );
		Futile.stage.AddChild( payTableView );

		storeView = new StoreView( this );
		storeView.createView( width, height );
		Futile.stage.AddChild( storeView );
		Futile.stage.AddChild( O2013 );
	}

	public void Update() {
		storeView.process();
		storeView.RetryLoadingProducts();
	}

}
