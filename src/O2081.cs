/*
 * Base for prefs: values kept by key in O2086, which subclasses fill in setAllDefaultValues.
 */
using System.Collections.Generic;

public abstract class O2081 {
	public Dictionary< string, object > O2086 = new Dictionary< string, object >();

	public abstract void setAllDefaultValues();

	public abstract void printAllValues();
}
