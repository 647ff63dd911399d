/*
 * Credits for chips 1 to 7, from 100 up to 50000, are stored in O2086 under CHIP1 to CHIP7 by
 * setAllDefaultValues. GetChipCredits reads them back, and O2168 through O2210 are fixed-chip
 * shortcuts.
 */
using System;

public class StorePrefs : O2081 {
	static long[] defaultCredits = { 100, 1000, 2500, 7500, 15000, 30000, 50000 };

	public long GetChipCredits( int chip ) {
		string key = "CHIP" + chip;
		// Throws KeyNotFoundException until setAllDefaultValues has run, and for any chip outside
		// 1 to 7.
		return Convert.ToInt64( O2086[key] );
	}

	public long O2168() {
		return GetChipCredits(1);
	}

	public long O2175() {
		return GetChipCredits(2);
	}

	public long O2182() {
		return GetChipCredits(3);
	}

	public long O2189() {
		return GetChipCredits(4);
	}

	public long O2196() {
		return GetChipCredits(5);
	}

	public long O2203() {
		return GetChipCredits(6);
	}

	public long O2210() {
		return GetChipCredits(7);
	}

	public override void setAllDefaultValues () {
		for ( int chip = 1 ; chip <= defaultCredits.Length ; chip++ ) {
			O2086["CHIP" + chip] = defaultCredits[chip - 1];
		}
	}

	public override void printAllValues () {
		for ( int chip = 1 ; chip <= defaultCredits.Length ; chip++ ) {
			long value = GetChipCredits( chip );
		}
	}

}
