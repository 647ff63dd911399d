// Stand-in for the Futile 2D framework: nodes, labels, sprites and buttons, and an atlas of textures by name.
// Nothing is drawn: Futile.Print() writes the stage out as text, each visible label's text on a line.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Futile {
	public static float resourceScale = 1f;
	public static AtlasManager atlasManager = new AtlasManager();
	public static Screen screen = new Screen();
	public static O486 stage = new O486();

	public static string Print() {
		StringBuilder text = new StringBuilder();
		stage.Write( text );
		return text.ToString();
	}
}

public class AtlasManager {
	public Dictionary< string, Texture2D > textures = new Dictionary< string, Texture2D >();

	public void O60( string name, Texture2D texture ) {
		textures[name] = texture;
	}

	public bool O58( string name ) {
		return textures.ContainsKey( name );
	}
}

public class Screen {
	/// <summary>
	/// Fixed at 1024 by 768 in this stub, whereas Futile's screen size comes from the device's
	/// display.
	/// </summary>
	public float width = 1024f;
	public float O382 = 768f;
}

public class Node {
	public float x;
	public float y;
	public float alpha = 1f;
	public float O630 = 1f;
	public float O631 = 1f;
	public float anchorX = 0.5f;
	public float anchorY = 0.5f;
	public object O626;
	public bool O628 = true;

	public float scale {
		get { return O630; }
		set { O630 = value; O631 = value; }
	}

	public virtual void Write( StringBuilder text ) {
	}
}

public class O486 : Node {
	public List< Node > children = new List< Node >();

	public void AddChild( Node node ) {
		children.Add( node );
	}

	public override void Write( StringBuilder text ) {
		if ( O628 ) {
			foreach ( Node child in children ) {
				child.Write( text );
			}
		}
	}
}

public class O559 : Node {
	public string fontName;
	public string O577;
	public Color O580 = new Color( 1f, 1f, 1f );

	public O559( string fontName, string text ) {
		this.fontName = fontName;
		O577 = text;
	}

	public Rect O581 {
		get {
			string[] lines = O577.Split( '\n' );
			int longest = 0;
			foreach ( string line in lines ) {
				longest = Math.Max( longest, line.Length );
			}
			// This is a fixed estimate of 10 per character of the longest line and 20 per line,
			// where Futile measures labels from the font's glyphs.
			return new Rect( longest * 10f, lines.Length * 20f );
		}
	}

	public void O597( float x, float y ) {
		anchorX = x;
		anchorY = y;
	}

	public void O600( Vector2 anchor ) {
		O597( anchor.x, anchor.y );
	}

	public override void Write( StringBuilder text ) {
		if ( O628 && O577.Length > 0 ) {
			text.AppendLine( O577 );
		}
	}
}

public class O730 : Node {
	public Texture2D texture;
	public Color O745 = new Color( 1f, 1f, 1f );

	public O730( string elementName ) {
		texture = Futile.atlasManager.textures[elementName];
	}

	public float O746 {
		get { return texture.width * O630; }
		set { O630 = value / texture.width; }
	}

	public float O747 {
		get { return texture.height * O631; }
		set { O631 = value / texture.height; }
	}

	public void O760( float x, float y ) {
		anchorX = x;
		anchorY = y;
	}

	public void O763( Vector2 anchor ) {
		O760( anchor.x, anchor.y );
	}
}

public class O1073 : O730 {
	public O1073( string elementName ) : base( elementName ) {
	}
}

public class O814 : O486 {
	public O730 sprite;
	public O559 O836;
	public Color downColor;
	public event Action< O814 > SignalPress;

	public O814( string elementName ) {
		sprite = new O730( elementName );
		AddChild( sprite );
	}

	public void AddLabel( string fontName, string text, Color color ) {
		O836 = new O559( fontName, text );
		O836.O580 = color;
		AddChild( O836 );
	}

	public void SetColors( Color up, Color down ) {
		sprite.O745 = up;
		downColor = down;
	}

	// A player's touch on the button.
	public void Press() {
		if ( SignalPress != null ) {
			SignalPress( this );
		}
	}
}
