/*
 * Caches loaded asset bundles in one static dictionary keyed by URL and shared by every caller.
 * LoadAssetBundle starts a coroutine that either hands back the cached bundle at once or downloads
 * it, stores it under its URL and passes it to onDone, reporting progress along the way. Unload
 * finds the entry that holds a given bundle, removes it, unloads the bundle and then asks Unity to
 * free unused assets.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class AssetBundleManager
{
	/// <summary>
	/// Keys are the exact URL strings given to LoadAssetBundle, so one file reached through two
	/// differently written URLs is cached twice.
	/// </summary>
	private static Dictionary<string,AssetBundle> _assetMap= new Dictionary<string, AssetBundle>();
	public static int Count
	{
		get {return _assetMap.Count;}
	}
	
	public static bool Contains(string URL)
	{
		return _assetMap.ContainsKey(URL);
	}
	
	public static bool Contains(AssetBundle asset)
	{
		return _assetMap.ContainsValue(asset);
	}
	
	/// <summary>
	/// Throws KeyNotFoundException when url was never loaded, so check Contains(url) first.
	/// </summary>
	public static AssetBundle GetAssetBundle(string url)
	{
		return _assetMap[url];
	}
	
	public static Coroutine LoadAssetBundle(string url, Action<AssetBundle> onDone, Action<float> onProgress = null, bool loadFromCacheOrDownload = false)
    {
	     return MainThreadRunner.RunCoroutine(RoutineLoadAssetBundle(url, onDone, onProgress, loadFromCacheOrDownload));
	}
	
	private static IEnumerator RoutineLoadAssetBundle(string url, Action<AssetBundle> onDone, Action<float> onProgress = null, bool loadFromCacheOrDownload = false)
	{
		string guid = System.Guid.NewGuid().ToString();
		// A cache hit calls onDone before the final progress report of 1 and ends without waiting
		// a frame.
		if(Contains(url))
		{
			onDone(_assetMap[url]);
			if (onProgress != null) onProgress(1);
			yield break;
		}
		else
		{
	        //加载AssetBundleInstance
			WWW www = new WWW(url);
		    while (!www.isDone)
			{
				if(onProgress != null)
					onProgress(www.progress);
				yield return 0;
			}
			if (onProgress != null) onProgress(1);

			try {
				// On a failed request the error is logged and onDone receives null.
				if(www.error == null)
				{
					// If an overlapping load of the same URL finished first, its cached bundle is returned.
					if(Contains(url))
					{
						onDone(_assetMap[url]);
					}
					else
					{
						_assetMap.Add(url, www.assetBundle);
						onDone(www.assetBundle);
					}
				}
				else
				{
					Debug.LogError(www.error);
					onDone(null);
				}
			}
			catch{
			}

		}// end else
	}//end RoutineLoadAssetBundle
	
	
	
	public static void Unload(AssetBundle bundle, bool unloadAll)
	{
		if(Contains(bundle))
		{
		    // Only the first key mapped to this bundle is removed; the loop stops right away, so
		    // the dictionary is not enumerated again after it changes.
		    foreach(string j in _assetMap.Keys)
		    {
				if(_assetMap[j] == bundle)
				{
					_assetMap.Remove(j);
					break;
				}
			}
			
			if(bundle != null)
			{
				bundle.Unload(unloadAll);
			}
		}
		else
		{
			Debug.LogError("AssetBundle Not Exist");
		}
		
		//有点太浪费性能了
		Resources.UnloadUnusedAssets();
	}

}
