/*
 * Draws the pay table panel. Build creates the background, the headers, eleven hit and win label
 * pairs, a highlight bar and the bonus, marked and hit captions, then calls ShowPayouts once.
 * ShowPayouts multiplies each PayTable payout by the multiplier and bonus, writes only the paying
 * rows packed from the top, highlights the row for the current hits and returns that row's amount.
 * Build must run before ShowPayouts, because it creates the labels and the bar that ShowPayouts
 * writes to.
 */
using System.Collections.Generic;
using UnityEngine;


public class PayTableView : O486 {
	/// <summary>
	/// Build adds eleven labels to each list, top to bottom, and ShowPayouts indexes them 0 to 10.
	/// </summary>
	List< O559 > hitLabels = new List< O559 >();
	List< O559 > winLabels = new List< O559 >();
	O559 bonusLabel;
	O559 markedLabel;
	O559 hitLabel;
	O730 bonusSprite;
	PayTable payTable;
	O730 highlightBar;
	float displayScale = 1f;
	public PayTableView() {
		payTable = new PayTable();
		payTable.LoadDefaultPayouts();
	}

	public long GetMinimumSpots() {
		return payTable.GetMinimumSpots();
	}

	/// <summary>
	/// Example with marked 2, hits 2, multiplier 1 and bonus 1: hit 1 pays 1 and fills row 0; hit 2
	/// pays 6, fills row 1, is highlighted and is returned. Hits 3 to 10 read 0 and stay blank.
	/// </summary>
	public long ShowPayouts( long marked, long hits, long multiplier, long bonus ) {
		int rowIndex = 0;
		bool anyPaying = false;
		long winAmount = 0;
		highlightBar.O628 = false;
		bonusLabel.O577 = "BONUS X" + bonus;
		// A bonus of 1 hides the caption and the sprite. Any other bonus shows the sprite and
		// passes "snd_thunder" to O2720.O2734 on every call.
		if ( bonus == 1 ) {
			bonusLabel.O577 = string.Empty;
			bonusSprite.O628 = false;
		} else {
			bonusSprite.O628 = true;
			O2720.O2734("snd_thunder");
		}

		markedLabel.O577 = "MARKED " + marked;
		hitLabel.O577 = "HIT " + hits;
		if ( hits == 0 ) {
			hitLabel.O577 = string.Empty;
		}
		// Each pass first blanks label slot hitCount. Rows are written at rowIndex, which is
		// always below hitCount, so a later pass never blanks a row already written. Pass 0 only
		// clears, because payouts start at 1 hit.
		for ( int hitCount = 0 ; hitCount < 11 ; hitCount++ ) {
			O559 clearHitLabel = hitLabels[hitCount];
			O559 clearWinLabel = winLabels[hitCount];
			clearHitLabel.O577 = string.Empty;
			clearWinLabel.O577 = string.Empty;
			if ( hitCount > 0 ) {
				long payout = payTable.GetPayout( marked, hitCount );
				// Both factors apply to the shown and returned amount: 5 marked with 4 hits,
				// multiplier 2 and bonus 4 gives 10 * 2 * 4 = 80.
				payout *= multiplier;
				payout *= bonus;
				if ( payout > 0 ) {
					anyPaying = true;
				}
				bool showRow = true;
				if ( payout == 0 && anyPaying ) {
					showRow = false;
				}
				// Fewer than two marked spots show no rows, since the tables only hold entries
				// from marked 2 up.
				if ( marked < 2 ) {
					showRow = false;
				}
				if (payout == 0 ) {
					showRow = false;
				}
				if ( showRow ) {
					O559 rowHitLabel = hitLabels[rowIndex];
					O559 rowWinLabel = winLabels[rowIndex];
					rowHitLabel.O577 = string.Empty + hitCount;
					rowWinLabel.O577 = string.Empty + payout;
					rowHitLabel.O580 = new Color( 1f, 1f, 1f );
					rowWinLabel.O580 = new Color( 1f, 1f, 1f );
					// When the current hits count has no paying row, winAmount stays 0 and the bar
					// stays hidden.
					if ( hits == hitCount ) {
						rowHitLabel.O580 = new Color( 1f, 1f, 0f );
						rowWinLabel.O580 = new Color( 1f, 1f, 0f );
						winAmount = payout;
						highlightBar.O628 = true;
						highlightBar.y = rowWinLabel.y;
					}
					rowIndex++;
				}

			}


		}
		return winAmount;
	}
	/// <summary>
	/// Layout starts at (0, 0). rowHeight is height / 17, and textScale makes a label's O581 height
	/// equal one row. Example with height 680: rowHeight is 40, the headers sit at y 600, and the
	/// eleven rows run from y 520 down to y 120.
	/// </summary>
	public void Build( float width, float height) {
		float margin = width * 0.05f;
		O1742 textureMaker = new O1742();
		float resourceScale = Futile.resourceScale;
		float cornerSize = width * 0.02f * resourceScale;
		Texture2D backgroundTexture = textureMaker.O1780( (int)( width * resourceScale), (int)(height * resourceScale), (int)cornerSize, 0, 0, 0 );
		Futile.atlasManager.O60( "PayTableBG", backgroundTexture );
		O730 background = new O730( "PayTableBG" );
		background.O763(new Vector2(0f, 0f ));
		background.O746 = width;
		background.O747 = height;
		AddChild( background );

		Texture2D barTexture = textureMaker.O1751(255, 255, 255, 255 );
		Futile.atlasManager.O60( "payTableBar_SMALL", barTexture);
		O559 hitsHeader = new O559( "Helvetica", "HITS" );
		hitsHeader.O600(new Vector2(0f, 0f ));
		float rowHeight = height / 17f;
		float textScale = rowHeight / hitsHeader.O581.height;
		hitsHeader.scale = textScale;
		hitsHeader.x = margin;
		hitsHeader.y = height - rowHeight - rowHeight;
		AddChild( hitsHeader );
		O559 winHeader = new O559( "Helvetica", "WIN" );
		winHeader.O600(new Vector2(1f, 0f ));
		winHeader.scale = textScale;
		winHeader.y = hitsHeader.y;
		winHeader.x = width - margin;
		AddChild( winHeader );
		float rowY = height - rowHeight;
		rowY -= rowHeight * 3f;

		highlightBar = new O730( "payTableBar_SMALL" );
		highlightBar.O760(0.5f, -0.1f);
		// Each factor is a target size divided by the sprite's own O746 or O747, the same members
		// Build sets to width and height on the background. The targets are width minus margin and
		// one row.
		highlightBar.O630 = ( width - margin ) / highlightBar.O746;
		highlightBar.O631 = rowHeight / highlightBar.O747;
		highlightBar.x = width / 2f;
		highlightBar.y = rowY;
		highlightBar.alpha = 0.2f;
		AddChild( highlightBar );

		for ( int row = 0 ; row < 11 ; row++ ) {
			O559 rowHitLabel = new O559("Helvetica", string.Empty + row );
			rowHitLabel.O600(new Vector2(0f, 0f ));
			rowHitLabel.scale = textScale;
			rowHitLabel.y = rowY;
			rowHitLabel.x = margin;
			hitLabels.Add( rowHitLabel );
			// The cubed numbers are only initial text; the closing ShowPayouts call blanks or
			// rewrites all eleven labels.
			O559 rowWinLabel = new O559( "Helvetica", string.Empty + ( row * row * row ) );
			rowWinLabel.O600(new Vector2(1f, 0f ));
			rowWinLabel.scale = textScale;
			
			rowWinLabel.x = width - margin;
			rowWinLabel.y = rowY;
			winLabels.Add( rowWinLabel );
			rowY -= rowHeight;
			
			AddChild( rowHitLabel );
			AddChild( rowWinLabel );
		}

		bonusLabel = new O559( "Helvetica", "BONUS XX" );
		bonusLabel.O580 = new Color( 1f, 1f, 0f );
		bonusLabel.O600(new Vector2(0.5f, 0.5f ));
		bonusLabel.scale = textScale;
		bonusLabel.x = width / 2f;
		// The captions stack upward from the margin at three, two and one text heights, and the
		// bonus sprite sits above them at four.
		bonusLabel.y = margin + ( bonusLabel.O581.height * textScale * 3f );
		AddChild( bonusLabel );
		markedLabel = new O559( "Helvetica", "MARKED X" );
		markedLabel.O600(new Vector2(0.5f, 0.5f ));
		markedLabel.scale = textScale;
		markedLabel.x = width / 2f;
		markedLabel.y = margin + ( markedLabel.O581.height * textScale * 2f );
		AddChild( markedLabel );
		hitLabel = new O559( "Helvetica", "HIT Y" );
		hitLabel.O600(new Vector2(0.5f, 0.5f ));
		hitLabel.scale = textScale;
		hitLabel.x = width / 2f;
		hitLabel.y = margin + ( markedLabel.O581.height * textScale * 1f );
		AddChild( hitLabel );

		bonusSprite = new O730( "4x" );
		bonusSprite.O760(0.5f, 0f);
		bonusSprite.scale = ( width - margin ) * 0.5f / bonusSprite.O746;
		bonusSprite.x = width / 2f;
		bonusSprite.y = margin + ( bonusLabel.O581.height * textScale * 4f );
		bonusSprite.O628 = false;
		AddChild( bonusSprite );


		ShowPayouts(9, 0, 1, 1);
	}

}
