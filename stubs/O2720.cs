// Stand-in for the game's sound player. There is no audio device here: it logs each clip it is asked to play.
using UnityEngine;

public static class O2720 {
	public static void O2734( string clip ) {
		Debug.Log( "SOUND " + clip );
	}

	public static void O2741() {
		O2734( "snd_click" );
	}
}
