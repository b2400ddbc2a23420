/*
 * Checks the USA, Russia and Halloween asset packs against the server and downloads whatever the
 * server lists as needed. Each CheckAndDownload method loads the stored version for its pack,
 * passes it to NetworkCenter.CheckResourcesVersion, and on a non-empty AssetMap hands the result
 * to CheckWifiAndDownload. On mobile data that step first asks the user to confirm. Otherwise it
 * starts RoutineDownLoadAssets on MainThreadRunner, which fetches the bundles one at a time, saves
 * each to storage and updates the progress tip. The static downLoadKeys and isDownloading fields
 * are shared by every run, so one run's progress is visible to the next.
 */
using System.Collections.Generic;
using System;
using Lantevan.common;
using System.Collections;
using System.Security.Cryptography;
using UnityEngine;

public class DynamicResources
{
    /// <summary>
    /// Pack ids passed to NetworkCenter.CheckResourcesVersion to choose which pack the server
    /// compares.
    /// </summary>
    const int USA_ASSETS = 0;

    const  int RUSSIA_ASSETS = 1;

    const int HALLOWEEN_ASSETS = 2;

    /// <summary>
    /// Overwritten with the stored version each time the matching check method runs.
    /// </summary>
    public static int localUSAAssetsVersion = 1;

    public static int localRussiaAssetsVersion = 1;

    public static int loaclHalloweenAssetsVersion = 1;

    /// <summary>
    /// Keys already saved in the current download run; the routine skips them and clears the list
    /// only after the whole run finishes.
    /// </summary>
    public static List<string> downLoadKeys = new List<string>();
    /// <summary>
    /// Reset to null when RoutineDownLoadAssets finishes.
    /// </summary>
    public static Action downloadCallBack = null;
    /// <summary>
    /// True from the start of RoutineDownLoadAssets until after its onDone callback has run.
    /// </summary>
    public static bool isDownloading=false;

    /// <summary>
    /// Builds the prompt by placing the pack name and size between three localized text pieces.
    /// </summary>
    static string getTips(string name, string size)
    {
        return StaticData.textSettings.NEW_ASSETS_LEFT_TIPS + name + StaticData.textSettings.NEW_ASSETS_MIDDLE_TIPS + size
            + StaticData.textSettings.NEW_ASSETS_RIGHT_TIPS;
    }
    /// <summary>
    /// For "x/y/pack.bundle", startIndex is 3 and the length is 15 - 3 - 1 = 11, giving
    /// "pack.bundle"; with no '/', startIndex is -1 and the whole string is returned.
    /// </summary>
    static string GetFileNameFromURL(string URL)
    {
        int startIndex = URL.LastIndexOf('/');
        return URL.Substring(startIndex + 1, URL.Length - startIndex - 1);
    }

    /// <summary>
    /// Retry runs onRetry; the other button quits the application.
    /// </summary>
    private static void ShowCheckVersionFailedDialog(Action onRetry)
    {
        ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.VERSION_CHECK_FAILED, () => 
        {
            // Retry rechecks the pack whose check failed.
            onRetry.Invoke();
        }
        , () =>
        {
            Application.Quit();
        }
        ,null,false );
    }

    /// <summary>
    /// The Android Java class is created on first access and then reused.
    /// </summary>
    private static AndroidJavaClass _alarm;
    private static AndroidJavaClass alarm
    {
        get
        {
            if (_alarm == null)
            {
                _alarm = new AndroidJavaClass("com.lantevan.notification.CheckWifi");
            }
          return _alarm;
        }
    }

    /// <summary>
    /// 检查wifi
    /// </summary>
    /// <returns>返回是否开始下载</returns>
    static bool CheckWifiAndDownload(AssetVersionInfo info,string tipsString, Action<string> onStartDownload, Action onDone)
    {
        var reachability = Application.internetReachability;
        if (reachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            //change to MB
            float assetsSize = 0;
            foreach (var key in info.AssetMap.Keys)
            {
                assetsSize += info.AssetMap[key].Size;
            }
            ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.DOWNLOAD_TIPS+( assetsSize/1000f).ToString("F2") + "MB?", () =>
            {
                StartDownLoadAssets(info, onStartDownload, onDone);
            }
            , () =>
            {
                alarm.CallStatic("startCheckWifi");
                Application.Quit();
            },null,false);
            return false;
        }
        StartDownLoadAssets(info, onStartDownload, onDone);
        return true;
    }


    /// <summary>
    /// Unless the current scene is MAIN, a network mask is shown until the server answers. A null
    /// answer offers a retry that re-runs this whole method, including reloading the stored
    /// version. An empty AssetMap means nothing is needed, so onDone runs at once.
    /// </summary>
    public static void CheckAndDownloadRussiaAsset(Action<string> onStartDownload, Action onDone)
    {
        if (SceneController.currentScene != SceneController.SceneState.MAIN)

        {
            NetWorkMask.GetInstance().Show();
        }

        StorageManager.LoadAssetsVersion((version) =>
        {
            Log.Normal("localassetversion:  " + localRussiaAssetsVersion);
            Log.Normal("version:  " + version);
            localRussiaAssetsVersion = version;
            NetworkCenter.CheckResourcesVersion(RUSSIA_ASSETS, version, (info) =>
            {
                NetWorkMask.Hide();
                if (info == null)
                {
                    Debug.LogError("AssetVersionInfo is null!");
                    ShowCheckVersionFailedDialog(() => CheckAndDownloadRussiaAsset(onStartDownload, onDone));
                    return;
                }
                Log.Normal("info.AssetMap.Count:   "+info.AssetMap.Count);
                if (info.AssetMap.Count > 0)
                {
                    //change to MB
                    float assetsSize = 0;
                    foreach (var key in info.AssetMap.Keys)
                    {
                        assetsSize += info.AssetMap[key].Size;
                    }

                    CheckWifiAndDownload(info, getTips("Russia", (assetsSize/1000f).ToString("F2")), onStartDownload, () =>
                        {
                            onDone.Invoke();
                            DataAnalysis.CheckDownLoad("Russia", "Finish");
                        });
                    // "Begin" is recorded as soon as CheckWifiAndDownload returns, even when it is
                    // only waiting on the mobile-data prompt.
                    DataAnalysis.CheckDownLoad("Russia", "Begin");
                }
                else
                {
                    onDone.Invoke();
                }

            });

        }, ResourceType.Russia);
    }

    /// <summary>
    /// Follows the same flow as the Russia check, but uses the Halloween pack id, ResourceType and
    /// version field.
    /// </summary>
    public static void CheckAndDownHalloweenAssets(Action<string> onStartDownload, Action onDone)
    {
        if (SceneController.currentScene != SceneController.SceneState.MAIN)

        {
            NetWorkMask.GetInstance().Show();
        }

        StorageManager.LoadAssetsVersion((version) =>
        {
            Log.Normal("localassetversion:  " + loaclHalloweenAssetsVersion);
            Log.Normal("version:  " + version);
            loaclHalloweenAssetsVersion = version;
            NetworkCenter.CheckResourcesVersion(HALLOWEEN_ASSETS, version, (info) =>
            {
                NetWorkMask.Hide();
                if (info == null)
                {
                    Debug.LogError("AssetVersionInfo is null!");
                    ShowCheckVersionFailedDialog(() => CheckAndDownHalloweenAssets(onStartDownload, onDone));
                    return;

                }
                if (info.AssetMap.Count > 0)
                {
                    //change to MB
                    float assetsSize = 0;
                    foreach (var key in info.AssetMap.Keys)
                    {
                        assetsSize += info.AssetMap[key].Size;
                    }

                    CheckWifiAndDownload(info, getTips("Halloween", (assetsSize / 1000f).ToString("F2")), onStartDownload, () =>
                    {
                        onDone.Invoke();
                        DataAnalysis.CheckDownLoad("Halloween", "Finish");


                    });
                    DataAnalysis.CheckDownLoad("Halloween", "Begin");

                }
                else
                {
                    onDone.Invoke();
                }

            });

        }, ResourceType.Halloween);
    }

    /// <summary>
    /// 检查美国地图资源更新情况 
    /// </summary>
    public static void CheckAndDownloadUSAAsset(Action<string> onStartDownload, Action onDone)
    {
        // Works like the other pack checks, but shows no network mask while waiting for the
        // server.
        StorageManager.LoadAssetsVersion((version) =>
        {
            localUSAAssetsVersion = version;
            NetworkCenter.CheckResourcesVersion(USA_ASSETS, version, info =>
            {
                if (info == null)
                {
                    ShowCheckVersionFailedDialog(() => CheckAndDownloadUSAAsset(onStartDownload, onDone));
                    return;
                }
                if (info.AssetMap.Count > 0)
                {
                    //change to MB
                    float assetsSize = 0;
                    foreach (var key in info.AssetMap.Keys)
                    {
                        assetsSize += info.AssetMap[key].Size;
                    }

                    CheckWifiAndDownload(info,  getTips("USA", (assetsSize / 1000f).ToString("F2")), onStartDownload, () =>
                    {
                        onDone.Invoke();
                        DataAnalysis.CheckDownLoad("USA", "Finish");

                    });
                    DataAnalysis.CheckDownLoad("USA", "Begin");

                }
                else
                {
                    onDone.Invoke();
                }
            });
        }, ResourceType.USA);
    }

    /// <summary>
    /// Downloads run as a coroutine so the routine can wait between polls without blocking.
    /// </summary>
    static void StartDownLoadAssets(AssetVersionInfo info, Action<string> onStartDownload, Action onDone)
    {
        MainThreadRunner.RunCoroutine(RoutineDownLoadAssets(info, onStartDownload, onDone));

    }

    private static void ShowDialogDownloadFailed(AssetBean assetBean, Action onDone)
    {
    }

    /// <summary>
    /// Fetches the bundle from its URL and saves non-null bytes under the file name taken from the
    /// URL before signalling onDone; null bytes go to ShowDialogDownloadFailed.
    /// </summary>
    private static void DownLoadAssetBean(AssetBean assetBean, Action onDone, Action<float> onProgress)
    {
        Log.Error("====download asset===");
        NetworkCenter.DownLoadFile(assetBean.URL, binary =>
        {
            if (binary != null)
            {
                StorageManager.SaveAssetBundle(binary, GetFileNameFromURL(assetBean.URL));
                onDone.Invoke();
            }
            else
            {
                ShowDialogDownloadFailed(assetBean, onDone);
            }
        }, onProgress);
    }

    /// <summary>
    /// First sums the sizes of keys that do not start with "-", then downloads each remaining key
    /// in sequence, polling every 0.1 s until its save completes.
    /// </summary>
    static IEnumerator RoutineDownLoadAssets(AssetVersionInfo assetVersions, Action<string> onStartDownload, Action onDone)
    {

        DownloadTipsControl.instance.Show(new Vector2(300,-150),1,"end");
        isDownloading = true;

        Debug.LogError("RoutineDownLoadAssets");

        float assetsSize = 0;
        foreach (var key in assetVersions.AssetMap.Keys)
        {
            Log.Error("key:  "+key);
            if (!key.StartsWith("-"))
            {
                assetsSize += assetVersions.AssetMap[key].Size;
            }
        }
        // The count starts from keys already saved, so the progress shown carries on from an
        // earlier run.
        int downLoadCount = downLoadKeys.Count;
            foreach (var key in assetVersions.AssetMap.Keys)
            {
            if (key.StartsWith("-"))
            {
                continue;
            }
            // Each download fills its own slice of the bar: with 4 entries and downLoadCount 1 the
            // slice is 0.25 to 0.5, and half progress maps to 0.375. The divisor counts "-" keys
            // too.
            float startProgress = (float)downLoadCount / (float)assetVersions.AssetMap.Count;
            float max = (float)(downLoadCount + 1) / (float)assetVersions.AssetMap.Count;
            bool gotRet = false;
                // Invoked for every key without "-", including keys skipped because they were
                // already saved.
                onStartDownload.Invoke (key);
                AssetBean assetBean = assetVersions.AssetMap[key];
            if (!downLoadKeys.Contains(key))
            {
                DownLoadAssetBean(assetBean, () =>
                {
                    gotRet = true;
                }, (progress) =>
                {
                    float current = startProgress + (max - startProgress) * progress;
                    // Capped at 0.99 so that only the final "end" call shows the bar as full.
                    if (current >= 1f)
                    {
                        current = 0.99f;
                    }
                    // With assetsSize 4000 and current 0.375, the tip reads "1.50/4.00MB".
                    DownloadTipsControl.instance.Show(new Vector2(300, -150), current, (assetsSize*current/1000f).ToString("F2") + "/" + (assetsSize/1000f).ToString("F2") + "MB");
                });
                while (!gotRet)
                {
                    yield return new WaitForSeconds(0.1f);
                }
                downLoadCount++;
                // Recorded so that a repeated run skips this key and counts it toward progress.
                downLoadKeys.Add(key);
            }
        }

        DownloadTipsControl.instance.Show(new Vector2(300, -150), 1, "end");
        downLoadKeys.Clear();
        // onDone runs before isDownloading is reset, so code inside it still sees isDownloading as
        // true.
        onDone.Invoke();

        
         isDownloading = false;
        downloadCallBack = null;
    }

    /// <summary>
    /// Builds an AssetBundle from raw bytes, waits on the create request, and then passes the
    /// bundle to onDone.
    /// </summary>
    static IEnumerator RoutineCreateAssetBundleFromMemory(byte[] binary, Action<AssetBundle> onDone)
    {
        AssetBundleCreateRequest req = AssetBundle.CreateFromMemory(binary);
        yield return req;
        onDone.Invoke(req.assetBundle);
    }

}
