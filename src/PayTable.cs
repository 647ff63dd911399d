/// <summary>
/// Holds keno payouts in a flat 110-slot array indexed by (marked - 1) * 10 + hits, giving each
/// marked count from 1 to 10 a ten-slot row that starts at hits 0. The constructor fills the
/// default schedule. LoadReducedPayouts and LoadBoostedPayouts write the same slots (marked 2 to
/// 10, hits 0 to marked), so loading one table fully replaces the previous one. GetPayout reads a
/// slot, and GetMinimumSpots finds the lowest spot count that pays when every spot hits.
/// </summary>
public class PayTable {
	/// <summary>
	/// Slots that no table sets keep the array's initial 0. These are the whole marked-1 row and
	/// the hits above marked on smaller cards.
	/// </summary>
	int[] payouts;

	public PayTable(  ) {
		payouts = new int[110];
		LoadDefaultPayouts();
	}
	
	public void SetPayout( int marked, int hits, int payout ) {
		// A marked count of 0 is ignored, because marked - 1 would otherwise produce a negative
		// index.
		if ( marked == 0 ) {
			return;
		}
		
		marked--;
		// Example: SetPayout(4, 3, 5) stores 5 at index 3 * 10 + 3 = 33. Rows are ten wide, so
		// hits 10 on marked m shares a slot with hits 0 on marked m + 1, and every table keeps
		// that slot at 0. Marked 10 with hits 10 lands on index 100, inside the 110 slots.
		int index = marked * 10 + hits;
		payouts[index] = payout;
	}

	/// <summary>
	/// Returns the first spot count whose all-hit payout is nonzero, or 0 if no count up to 9 pays.
	/// With the default table, spots 0 and 1 read 0 and spots 2 reads index 12 = 6, so the result
	/// is 2.
	/// </summary>
	public long GetMinimumSpots() {
		for ( int spots = 0 ; spots < 10 ; spots++ ) {
			long payout = GetPayout( spots, spots );
			if ( payout > 0 ) {
				return spots;
			}
		}
		return 0;
	}

	/// <summary>
	/// Uses the same index formula as SetPayout, with marked 0 returning 0. The long index is cast
	/// to int, and an index beyond the 110 slots throws IndexOutOfRangeException.
	/// </summary>
	public long GetPayout( long marked, long hits ) {
		if ( marked == 0 ) {
			return 0;
		}
		
		marked--;
		long index = marked * 10 + hits;
		return payouts[ (int)index];
	}

	public void LoadDefaultPayouts() {
		SetPayout( 2, 0, 0 );
		SetPayout( 2, 1, 1 );
		SetPayout( 2, 2, 6 );
		
		SetPayout( 3, 0, 0 );
		SetPayout( 3, 1, 0 );
		SetPayout( 3, 2, 3 );
		SetPayout( 3, 3, 40 );
	
		SetPayout( 4, 0, 0 );
		SetPayout( 4, 1, 0 );
		SetPayout( 4, 2, 1 );
		SetPayout( 4, 3, 5 );
		SetPayout( 4, 4, 110 );
	
		SetPayout( 5, 0, 0 );
		SetPayout( 5, 1, 0 );
		SetPayout( 5, 2, 1 );
		SetPayout( 5, 3, 2 );
		SetPayout( 5, 4, 10 );
		SetPayout( 5, 5, 500 );
	
		SetPayout( 6, 0, 0 );
		SetPayout( 6, 1, 0 );
		SetPayout( 6, 2, 0 );
		SetPayout( 6, 3, 1 );
		SetPayout( 6, 4, 5 );
		SetPayout( 6, 5, 50 );
		SetPayout( 6, 6, 1500 );
	
		SetPayout( 7, 0, 0 );
		SetPayout( 7, 1, 0 );
		SetPayout( 7, 2, 0 );
		SetPayout( 7, 3, 1 );
		SetPayout( 7, 4, 7 );
		SetPayout( 7, 5, 15 );
		SetPayout( 7, 6, 250 );
		SetPayout( 7, 7, 5000 );
	
		SetPayout( 8, 0, 0 );
		SetPayout( 8, 1, 0 );
		SetPayout( 8, 2, 0 );
		SetPayout( 8, 3, 1 );
		SetPayout( 8, 4, 5 );
		SetPayout( 8, 5, 10 );
		SetPayout( 8, 6, 50 );
		SetPayout( 8, 7, 400 );
		SetPayout( 8, 8, 15000 );
	
		SetPayout( 9, 0, 0 );
		SetPayout( 9, 1, 0 );
		SetPayout( 9, 2, 0 );
		SetPayout( 9, 3, 1 );
		SetPayout( 9, 4, 3 );
		SetPayout( 9, 5, 6 );
		SetPayout( 9, 6, 25 );
		SetPayout( 9, 7, 250 );
		SetPayout( 9, 8, 6000 );
		SetPayout( 9, 9, 10000 );
	
		SetPayout( 10, 0, 0 );
		SetPayout( 10, 1, 0 );
		SetPayout( 10, 2, 0 );
		SetPayout( 10, 3, 0 );
		SetPayout( 10, 4, 2 );
		SetPayout( 10, 5, 5 );
		SetPayout( 10, 6, 12 );
		SetPayout( 10, 7, 50 );
		SetPayout( 10, 8, 300 );
		SetPayout( 10, 9, 2500 );
		SetPayout( 10, 10, 20000 );

	}
	
	/// <summary>
	/// Flatter schedule over the same slots: 2 of 2 pays 11 instead of 6, 1 of 2 pays 0, and 8 of
	/// 8, 9 of 9 and 10 of 10 each top out at 2500.
	/// </summary>
	public void LoadReducedPayouts() {
		SetPayout( 2, 0, 0 );
		SetPayout( 2, 1, 0 );
		SetPayout( 2, 2, 11 );
		
		SetPayout( 3, 0, 0 );
		SetPayout( 3, 1, 0 );
		SetPayout( 3, 2, 1 );
		SetPayout( 3, 3, 37 );
	
		SetPayout( 4, 0, 0 );
		SetPayout( 4, 1, 0 );
		SetPayout( 4, 2, 1 );
		SetPayout( 4, 3, 4 );
		SetPayout( 4, 4, 81 );
	
		SetPayout( 5, 0, 0 );
		SetPayout( 5, 1, 0 );
		SetPayout( 5, 2, 0 );
		SetPayout( 5, 3, 2 );
		SetPayout( 5, 4, 12 );
		SetPayout( 5, 5, 402 );
	
		SetPayout( 6, 0, 0 );
		SetPayout( 6, 1, 0 );
		SetPayout( 6, 2, 0 );
		SetPayout( 6, 3, 1 );
		SetPayout( 6, 4, 4 );
		SetPayout( 6, 5, 67 );
		SetPayout( 6, 6, 800 );
	
		SetPayout( 7, 0, 0 );
		SetPayout( 7, 1, 0 );
		SetPayout( 7, 2, 0 );
		SetPayout( 7, 3, 1 );
		SetPayout( 7, 4, 2 );
		SetPayout( 7, 5, 10 );
		SetPayout( 7, 6, 228 );
		SetPayout( 7, 7, 800 );
	
		SetPayout( 8, 0, 0 );
		SetPayout( 8, 1, 0 );
		SetPayout( 8, 2, 0 );
		SetPayout( 8, 3, 0 );
		SetPayout( 8, 4, 2 );
		SetPayout( 8, 5, 5 );
		SetPayout( 8, 6, 50 );
		SetPayout( 8, 7, 790 );
		SetPayout( 8, 8, 2500 );
	
		SetPayout( 9, 0, 0 );
		SetPayout( 9, 1, 0 );
		SetPayout( 9, 2, 0 );
		SetPayout( 9, 3, 0 );
		SetPayout( 9, 4, 1 );
		SetPayout( 9, 5, 4 );
		SetPayout( 9, 6, 11 );
		SetPayout( 9, 7, 254 );
		SetPayout( 9, 8, 1200 );
		SetPayout( 9, 9, 2500 );
	
		SetPayout( 10, 0, 0 );
		SetPayout( 10, 1, 0 );
		SetPayout( 10, 2, 0 );
		SetPayout( 10, 3, 0 );
		SetPayout( 10, 4, 0 );
		SetPayout( 10, 5, 1 );
		SetPayout( 10, 6, 14 );
		SetPayout( 10, 7, 75 );
		SetPayout( 10, 8, 890 );
		SetPayout( 10, 9, 1200 );
		SetPayout( 10, 10, 2500 );

		
	}
	
	/// <summary>
	/// Matches LoadDefaultPayouts in every slot except 7 of 7, which pays 5500 instead of 5000.
	/// </summary>
	public void LoadBoostedPayouts() {
		SetPayout( 2, 0, 0 );
		SetPayout( 2, 1, 1 );
		SetPayout( 2, 2, 6 );

		SetPayout( 3, 0, 0 );
		SetPayout( 3, 1, 0 );
		SetPayout( 3, 2, 3 );
		SetPayout( 3, 3, 40 );

		SetPayout( 4, 0, 0 );
		SetPayout( 4, 1, 0 );
		SetPayout( 4, 2, 1 );
		SetPayout( 4, 3, 5 );
		SetPayout( 4, 4, 110 );

		SetPayout( 5, 0, 0 );
		SetPayout( 5, 1, 0 );
		SetPayout( 5, 2, 1 );
		SetPayout( 5, 3, 2 );
		SetPayout( 5, 4, 10 );
		SetPayout( 5, 5, 500 );

		SetPayout( 6, 0, 0 );
		SetPayout( 6, 1, 0 );
		SetPayout( 6, 2, 0 );
		SetPayout( 6, 3, 1 );
		SetPayout( 6, 4, 5 );
		SetPayout( 6, 5, 50 );
		SetPayout( 6, 6, 1500 );

		SetPayout( 7, 0, 0 );
		SetPayout( 7, 1, 0 );
		SetPayout( 7, 2, 0 );
		SetPayout( 7, 3, 1 );
		SetPayout( 7, 4, 7 );
		SetPayout( 7, 5, 15 );
		SetPayout( 7, 6, 250 );
		SetPayout( 7, 7, 5500 );

		SetPayout( 8, 0, 0 );
		SetPayout( 8, 1, 0 );
		SetPayout( 8, 2, 0 );
		SetPayout( 8, 3, 1 );
		SetPayout( 8, 4, 5 );
		SetPayout( 8, 5, 10 );
		SetPayout( 8, 6, 50 );
		SetPayout( 8, 7, 400 );
		SetPayout( 8, 8, 15000 );

		SetPayout( 9, 0, 0 );
		SetPayout( 9, 1, 0 );
		SetPayout( 9, 2, 0 );
		SetPayout( 9, 3, 1 );
		SetPayout( 9, 4, 3 );
		SetPayout( 9, 5, 6 );
		SetPayout( 9, 6, 25 );
		SetPayout( 9, 7, 250 );
		SetPayout( 9, 8, 6000 );
		SetPayout( 9, 9, 10000 );

		SetPayout( 10, 0, 0 );
		SetPayout( 10, 1, 0 );
		SetPayout( 10, 2, 0 );
		SetPayout( 10, 3, 0 );
		SetPayout( 10, 4, 2 );
		SetPayout( 10, 5, 5 );
		SetPayout( 10, 6, 12 );
		SetPayout( 10, 7, 50 );
		SetPayout( 10, 8, 300 );
		SetPayout( 10, 9, 2500 );
		SetPayout( 10, 10, 20000 );

	}

}
