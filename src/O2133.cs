/*
 * Base of the popup views: it holds the owning game, and O2135 wraps the node's O628, so hiding a
 * view leaves its children out of Futile.Print.
 */
using UnityEngine;

public class O2133 : O486 {
	public O1997 O2134;

	public O2133( O1997 owner ) {
		O2134 = owner;
	}

	public bool O2135 {
		get { return O628; }
		set { O628 = value; }
	}

	public virtual void createView( float lx, float ly ) {
	}

	public virtual void process() {
	}

	public O1073 createBackground( float width, float height ) {
		string atlasName = "PopupBG" + width + height;
		float resourceScale = Futile.resourceScale;
		O1742 textureMaker = new O1742();
		// Pixel size scales by resourceScale and the corner is 4% of width (512 wide at scale 1
		// gives 20); O746 and O747 then size the sprite back to width by height.
		Texture2D texture = textureMaker.O1780( (int)( width * resourceScale ), (int)( height * resourceScale ), (int)( width * 0.04f * resourceScale ), 255, 255, 255 );
		Futile.atlasManager.O60( atlasName, texture );
		O1073 background = new O1073( atlasName );
		background.O746 = width;
		background.O747 = height;
		AddChild( background );
		return background;
	}

	public void O2149() {
		O2135 = true;
	}

	public void O2150() {
		O2135 = false;
	}

}
