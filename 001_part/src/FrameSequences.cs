using System;
using UnityEngine;

/// <summary>
/// Named lists of frames for a SpriteAnimation.
/// </summary>
public class FrameSequences : ScriptableObject
{
	[Serializable]
	public class Sequence
	{
		public string name;
		public TextureRegion[] frames = new TextureRegion[0];
	}
	
	public Sequence[] sequences = new Sequence[0];
	
	/// <summary>
	/// The sequence with that name, or the first one for null; null when there is none.
	/// </summary>
	internal Sequence Find( string name )
	{
		if( sequences == null || sequences.Length == 0 )
			return null;
		if( name == null )
			return sequences[0];
		foreach( var s in sequences )
			if( s != null && s.name == name )
				return s;
		return null;
	}
}
