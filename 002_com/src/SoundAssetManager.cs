using System;
using UnityEngine;

/// <summary>
/// Loads sounds from the bound sound bundle, or from Resources while no bundle is bound.
/// </summary>
public class SoundAssetManager
{
	private static AssetBundle _assetBundle;

	public static void Bind(AssetBundle bundle)
	{
		_assetBundle = bundle;
	}

	public static UnityEngine.Object Load(string path, Type type)
	{
		if (_assetBundle != null)
		{
			return _assetBundle.Load(path, type);
		}
		return Resources.Load(path, type);
	}
}
