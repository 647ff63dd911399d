/*
 * Keeps six long counters in the inherited O2086 store under fixed string keys: pennies, last
 * denomination, total penny in, total penny out, play count and cycle count. Every counter has the
 * same five members. Set writes the key, Get reads it back through Convert.ToInt64, Add reads,
 * sums and writes back, Reset writes a fixed default, and Print reads the value.
 * setAllDefaultValues and printAllValues call these for all six counters in the same order.
 */
using System;

public class GamePrefs : O2081 {

	public void SetPennies( long value ) {
		string key = "PENNIES";
		// The value goes in as a long, and Get converts whatever object is under the key back with
		// Convert.ToInt64, so another numeric type written under the key still reads as a long.
		O2086[key] = value;
	}

	public long GetPennies() {
		string key = "PENNIES";
		// Convert.ToInt64 returns 0 for a null object, so a key holding null reads as zero.
		return Convert.ToInt64( O2086[key] );
	}

	public void AddPennies( long amount ) {
		// This is a read-modify-write through Get and Set, and a negative amount subtracts: 100
		// pennies plus -25 stores 75. Nothing here clamps the sum.
		long value = GetPennies();
		value += amount;
		SetPennies(value);
	}

	public void ResetPennies() {
		// The starting balance is 100. The last denomination resets to 1 and the four totals reset
		// to 0.
		SetPennies(100);
	}

	public void PrintPennies() {
		long value = GetPennies();
	}

	public void SetLastDenom( long value ) {
		string key = "LAST_DENOM";
		O2086[key] = value;
	}
	
	public long GetLastDenom() {
		string key = "LAST_DENOM";
		return Convert.ToInt64( O2086[key] );
	}
	
	public void AddLastDenom( long amount ) {
		long value = GetLastDenom();
		value += amount;
		SetLastDenom(value);
	}
	
	public void ResetLastDenom() {
		SetLastDenom(1);
	}
	
	public void PrintLastDenom() {
		long value = GetLastDenom();
	}

	public void SetTotalPennyIn( long value ) {
		string key = "TOTAL_PENNY_IN";
		O2086[key] = value;
	}
	
	public long GetTotalPennyIn() {
		string key = "TOTAL_PENNY_IN";
		return Convert.ToInt64( O2086[key] );
	}
	
	public void AddTotalPennyIn( long amount ) {
		long value = GetTotalPennyIn();
		value += amount;
		SetTotalPennyIn(value);
	}
	
	public void ResetTotalPennyIn() { 
		SetTotalPennyIn(0);
	}
	
	public void PrintTotalPennyIn() {
		long value = GetTotalPennyIn();
	}

	public void SetTotalPennyOut( long value ) {
		string key = "TOTAL_PENNY_OUT";
		O2086[key] = value;
	}
	
	public long GetTotalPennyOut() {
		string key = "TOTAL_PENNY_OUT";
		return Convert.ToInt64( O2086[key] );
	}
	
	public void AddTotalPennyOut( long amount ) {
		long value = GetTotalPennyOut();
		value += amount;
		SetTotalPennyOut(value);
	}
	
	public void ResetTotalPennyOut() { 
		SetTotalPennyOut(0);
	}
	
	public void PrintTotalPennyOut() {
		long value = GetTotalPennyOut();
	}

	public void SetTotalPlayCount( long value ) {
		string key = "TOTAL_PLAY_COUNT";
		O2086[key] = value;
	}
	
	public long GetTotalPlayCount() {
		string key = "TOTAL_PLAY_COUNT";
		return Convert.ToInt64( O2086[key] );
	}
	
	public void AddTotalPlayCount( long amount ) {
		long value = GetTotalPlayCount();
		value += amount;
		SetTotalPlayCount(value);
	}
	
	public void ResetTotalPlayCount() { 
		SetTotalPlayCount(0);
	}
	
	public void PrintTotalPlayCount() {
		long value = GetTotalPlayCount();
	}

	public void SetTotalCycleCount( long value ) {
		string key = "TOTAL_CYCLE_COUNT";
		O2086[key] = value;
	}
	
	public long GetTotalCycleCount() {
		string key = "TOTAL_CYCLE_COUNT";
		return Convert.ToInt64( O2086[key] );
	}
	
	public void AddTotalCycleCount( long amount ) {
		long value = GetTotalCycleCount();
		value += amount;
		SetTotalCycleCount(value);
	}
	
	public void ResetTotalCycleCount() { 
		SetTotalCycleCount(0);
	}
	
	public void PrintTotalCycleCount() {
		long value = GetTotalCycleCount();
	}

	/// <summary>
	/// Puts every counter back to its starting value: pennies 100, last denomination 1, and the
	/// four totals 0.
	/// </summary>
	public override void setAllDefaultValues () {
		ResetPennies();
		ResetLastDenom();
		ResetTotalPennyIn();
		ResetTotalPennyOut();
		ResetTotalPlayCount();
		ResetTotalCycleCount();
	}

	public override void printAllValues () {
		PrintPennies();
		PrintLastDenom();
		PrintTotalPennyIn();
		PrintTotalPennyOut();
		PrintTotalPlayCount();
		PrintTotalCycleCount();
	}

}
