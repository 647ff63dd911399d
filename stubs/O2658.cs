// Stand-in for the game's tracking client. There is no tracking server here: it logs each event.
using UnityEngine;

public static class O2658 {
	public static void O2665( string trackedEvent ) {
		Debug.Log( "TRACK " + trackedEvent );
	}
}
