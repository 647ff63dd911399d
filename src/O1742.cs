/*
 * Draws textures pixel by pixel: a rectangle of one colour with transparent rounded corners, a
 * solid 4 by 4 one with alpha, and a white rounded one whose corner radius is a quarter of its
 * height.
 */
using System;
using UnityEngine;

public class O1742 {

	public Texture2D O1780( int width, int height, int corner, int r, int g, int b ) {
		Texture2D texture = new Texture2D( width, height );
		Color fill = new Color( r / 255f, g / 255f, b / 255f );
		Color clear = new Color( 0f, 0f, 0f, 0f );
		for ( int py = 0 ; py < height ; py++ ) {
			for ( int px = 0 ; px < width ; px++ ) {
				// dx and dy measure how far the pixel lies past the rectangle inset by corner on
				// each side; with width 10, corner 3 and px 0, dx is 3.
				int dx = Math.Max( 0, Math.Max( corner - px, px - ( width - 1 - corner ) ) );
				int dy = Math.Max( 0, Math.Max( corner - py, py - ( height - 1 - corner ) ) );
				bool outside = dx * dx + dy * dy > corner * corner;
				texture.SetPixel( px, py, outside ? clear : fill );
			}
		}
		texture.Apply();
		return texture;
	}

	public Texture2D O1751( int r, int g, int b, int a ) {
		Texture2D texture = new Texture2D( 4, 4 );
		Color fill = new Color( r / 255f, g / 255f, b / 255f, a / 255f );
		for ( int py = 0 ; py < 4 ; py++ ) {
			for ( int px = 0 ; px < 4 ; px++ ) {
				texture.SetPixel( px, py, fill );
			}
		}
		texture.Apply();
		return texture;
	}

	public Texture2D O1745( int width, int height ) {
		return O1780( width, height, height / 4, 255, 255, 255 );
	}

}
