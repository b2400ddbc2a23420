using UnityEngine;

/// <summary>
/// A gun's asset: its base stats and its pictures, one per upgrade level.
/// </summary>
public class GunTextureData : ScriptableObject
{
	public GunBaseData data;
	public TextureRegion[] texturesShow;

	/// <summary>
	/// Level 0 and level 1 share the first picture; level n uses entry n-1.
	/// </summary>
	public TextureRegion GetTexture(int level)
	{
		return texturesShow[level == 0 ? 0 : level - 1];
	}
}
