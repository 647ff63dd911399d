// Stand-in for the GoKit tween library. There are no frames here: a tween sets each property to its end at once.
using System.Collections.Generic;
using System.Reflection;

public enum EaseType {
	BackOut
}

public class TweenConfig {
	public List< (string name, float end, bool relative) > floatProps = new List< (string name, float end, bool relative) >();
	public EaseType easeType;

	public TweenConfig floatProp( string name, float end, bool relative ) {
		floatProps.Add( ( name, end, relative ) );
		return this;
	}

	public TweenConfig setEaseType( EaseType type ) {
		easeType = type;
		return this;
	}
}

public static class Go {
	public static void to( object target, float duration, TweenConfig config ) {
		foreach ( var prop in config.floatProps ) {
			FieldInfo field = target.GetType().GetField( prop.name );
			float end = prop.end;
			if ( prop.relative ) {
				end += (float)field.GetValue( target );
			}
			field.SetValue( target, end );
		}
	}
}
