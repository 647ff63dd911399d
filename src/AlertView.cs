/// <summary>
/// Popup centred on the screen over a rounded white background half the screen's width and height,
/// with a title label and a message label; createView leaves it hidden, and O2644 sets both texts
/// and shows it.
/// </summary>
public class AlertView : O2133 {
	public O559 titleLabel;
	public O559 messageLabel;

	public AlertView( O1997 owner ) : base( owner ) {
	}

	public override void createView( float lx, float ly ) {
		base.createView( lx, ly );
		x = lx / 2f;
		y = ly / 2f;
		createBackground( lx / 2f, ly / 2f );
		titleLabel = new O559( "HelveticaStroke", string.Empty );
		titleLabel.y = ly / 8f;
		AddChild( titleLabel );
		messageLabel = new O559( "Helvetica", string.Empty );
		AddChild( messageLabel );
		O2135 = false;
	}

	public void O2644( string title, string message ) {
		titleLabel.O577 = title;
		messageLabel.O577 = message;
		O2149();
	}

}
