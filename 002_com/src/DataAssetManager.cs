/*
 * Holds one asset bundle set by Bind and loads typed assets from it, so Bind must run before Load.
 */
using System;
using UnityEngine;

public class DataAssetManager
{
	private static AssetBundle _assetBundle;
	
	public static void Bind(AssetBundle bundle)
	{
		Log.Error("bind data bundle");
		_assetBundle = bundle;
	}
	
	
	public static UnityEngine.Object Load(string path, Type type)
	{
		Log.Normal("_assetBundle is null:   " + (_assetBundle == null));
		return _assetBundle.Load(path, type);
	}
}
