using System;

/// <summary>
/// SetClickEvent without an argument. As an extension it is only tried when the instance form
/// (with a TouchWrapper) doesn't fit, so `() => ...` lands here and `delegate { }` stays there.
/// </summary>
public static class TouchableObjectExtensions
{
	public static void SetClickEvent( this TouchableObject touchableObject, Action handler )
	{
		touchableObject.SetClickEvent( handler == null ? null : (Action<TouchWrapper>)( w => handler() ) );
	}
}
