/*
 * Reads the server's resource version string into three static version numbers and, when an app
 * update is flagged, may first show an update prompt. Each public method wraps a private coroutine
 * in MainThreadRunner.RunCoroutine. Each coroutine starts a callback-based check or download and
 * then yields every frame until the callback sets a local flag. The download routines save the
 * version numbers stored by CheckVersion, so UpdateApk has to finish before LoadRussiaAssets or
 * LoadHalloweenAssets for the saved versions to be current.
 */
using Thrift.Collections;
using System;
using System.Collections;

using UnityEngine;
using System.Collections.Generic;

public class AssetDownLoadControl
{
    public const string HAD_LOAD_FIRST_ASSETS = "hadLoadFirstAssets";

    private static int _RussiaAssetVersion = 0;
	private static int _halloweenVersion = 0;
	private static int _USAAssetVersion = 1;
	
    public static bool downLoadRussiaAssetsInGame = false;
    public static int hadLoadFristAssets = 0;
	/// <summary>
	/// Compared as a string: "0" lets the prompt be skipped on some checks, and "1" makes declining
	/// the prompt quit the app.
	/// </summary>
	public static string needUpdateForce = "0";
	
	public static THashSet<byte> assetDownloadData = new THashSet<byte>();

    public static int RussiaAssetVersion
    {
        get { return _RussiaAssetVersion; }
    }
	
	public static int halloweenVersion
	{
		get { return _halloweenVersion; }
	}


    /// <summary>
    /// A null response starts another request with the same arguments, so the check repeats and
    /// onDone runs only after some response arrives.
    /// </summary>
    private static void CheckVersion(int checkResourcesVersionCount, System.Action onDone)
    {
        NetworkCenter.CheckVersion(checkResourcesVersionCount, (HttpClient.VersionResponse versionInfo) =>
        {
			Debug.Log("versioninfo:  " + (versionInfo == null ? null : versionInfo.resourceVersion));
            if (versionInfo == null)
            {
                CheckVersion(checkResourcesVersionCount, onDone);
                return;
            }

            // The string is split on underscores: index 0 is the USA version, 1 Russia and 2
            // Halloween. For example, "4_7_2" gives USA 4, Russia 7 and Halloween 2. With fewer
            // than three parts, the index access throws.
            string[] versions = versionInfo.resourceVersion.Split('_');
			
			Log.Normal("======version " + versionInfo.version + "=====" + versionInfo.needUpdate);
            if (versionInfo.needUpdate)
            {
				Log.Normal("GameGlobal.updateApkWindowShowCount:  " + GameGlobal.updateApkWindowShowCount);
				Log.Normal("Force:  "+ needUpdateForce);
				// The prompt is skipped only when the show counter is not a multiple of 5 and the
				// update is not forced. At counter 0, 5, 10 and so on it is shown; with counter 3
				// and force "0" the versions are applied directly.
				if (GameGlobal.updateApkWindowShowCount % 5 != 0 && needUpdateForce.Equals("0"))
				{
					_RussiaAssetVersion = Convert.ToInt32(versions[1]);
					_USAAssetVersion = Convert.ToInt32(versions[0]);
					_halloweenVersion = Convert.ToInt32(versions[2]);
					onDone();
					
				}
				else
				{
					
					Log.Normal("need to update apk");
					string notes = versionInfo.notes.Replace("\n", "&");
					// The first action only opens the update URL and does not call onDone. The
					// second quits when forced, and otherwise applies the versions and continues.
					ConfirmWindow.GetInstance().InitialWindow(notes, () => {Log.Normal("versionInfo.url:  " + versionInfo.url);Application.OpenURL(versionInfo.url);}, () =>
					                                          {
							Debug.LogError("needupdate 1:  " + needUpdateForce);
							if (needUpdateForce.Equals("1"))
							{
								
								Application.Quit();
							} 
							else
							{
								_RussiaAssetVersion = Convert.ToInt32(versions[1]);
								_USAAssetVersion = Convert.ToInt32(versions[0]);
								_halloweenVersion = Convert.ToInt32(versions[2]);
								onDone();
							}
					});
				}

                // Incremented once for each response that flags an update, whether or not the
                // prompt was shown.
                GameGlobal.updateApkWindowShowCount++;
            }
            else
            {
                _RussiaAssetVersion = Convert.ToInt32(versions[1]);
				_USAAssetVersion = Convert.ToInt32(versions[0]);
				_halloweenVersion = Convert.ToInt32(versions[2]);
                onDone();
            }
			
			
        });
    }
	
	private static IEnumerator RoutineUpdateApk()
    { 
        bool isGotRet = false; //Is get the ret of the task?
		
        Log.Normal("Check version");
      
        CheckVersion(3, () =>
        {
		    Log.Normal("Check version end");
			isGotRet = true;
		
		});
		
        // Yields one frame at a time until CheckVersion's onDone sets the flag, so the returned
        // Coroutine completes only after the versions are stored.
        while (!isGotRet)
        {
            yield return 0;
        }
    }
	
    public static Coroutine UpdateApk()
    {
        return MainThreadRunner.RunCoroutine(RoutineUpdateApk());
    }
	
	private static IEnumerator RoutineCheckRussiaResourcesVersion()
	{
		bool gotRet = false;
	
		DynamicResources.CheckAndDownloadRussiaAsset((string name) =>
		{
			
		}, () =>
		{
			// The Russia version is saved only once the download routine reports completion.
			StorageManager.SaveAssetsVersion(_RussiaAssetVersion, ResourceType.Russia);
				
			gotRet = true;
			
		});
		
		while (!gotRet)
		{
			yield return 0;
		}
	}
	
	
	private static IEnumerator RoutineCheckHalloweenResourcesVersion()
	{
		bool gotRet = false;
	
		DynamicResources.CheckAndDownHalloweenAssets( (string name) =>
		{
			
		}, () =>
		{
			Log.Normal("halloween end");
			NetworkCenter.CompleteAssetDownload(2);
			StorageManager.SaveAssetsVersion(_halloweenVersion, ResourceType.Halloween);
				
			gotRet = true;
			
		});
		
		while (!gotRet)
		{
			yield return 0;
		}
	}
	
	/// <summary>
	/// Yields once and ends, so LoadFirstAssets completes a frame later without downloading
	/// anything.
	/// </summary>
	private static IEnumerator NofirstDownload()
	{
		yield return true;	
	}
	
	
	/// <summary>
	/// Uses the same wait pattern for the USA assets and saves the version under ResourceType.USA.
	/// </summary>
	private static IEnumerator RoutineCheckUSAResourcesVersion()
	{
		bool gotRet = false;
	
		DynamicResources.CheckAndDownloadUSAAsset((string name) =>
		{
			
		}, () =>
		{
			StorageManager.SaveAssetsVersion(_USAAssetVersion, ResourceType.USA);
				
			gotRet = true;
			
		});
		
		while (!gotRet)
		{
			yield return 0;
		}
	}
	
	public static Coroutine LoadHalloweenAssets()
	{
			return MainThreadRunner.RunCoroutine(RoutineCheckHalloweenResourcesVersion());
	}
	
	public static Coroutine LoadRussiaAssets()
	{
		
		return MainThreadRunner.RunCoroutine(RoutineCheckRussiaResourcesVersion());
	}
	
	public static Coroutine LoadFirstAssets()
	{
		return MainThreadRunner.RunCoroutine(NofirstDownload());
	}
}
