/// <summary>
/// Seven product ids, one per chip; O1838 is the same array, not a copy, so an element changed
/// through either changes both.
/// </summary>
public static class O1828 {
	public static string O1836 = string.Empty;
	public static string[] O1837 = {
		"com.aldero.kenoclassic.chip1",
		"com.aldero.kenoclassic.chip2",
		"com.aldero.kenoclassic.chip3",
		"com.aldero.kenoclassic.chip4",
		"com.aldero.kenoclassic.chip5",
		"com.aldero.kenoclassic.chip6",
		"com.aldero.kenoclassic.chip7"
	};
	public static string[] O1838 = O1837;
}
