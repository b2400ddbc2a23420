/*
 * Asset pairing a title type with its texture region.
 */
using UnityEngine;

public class TitleObject : ScriptableObject
{
	public TitleType titleType;
	
	public TextureRegion Image;
}
