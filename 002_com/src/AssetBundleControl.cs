/*
 * On Start, downloads one asset bundle file from a fixed URL and writes its raw bytes unchanged to
 * a fixed project path; nothing is loaded from the bundle.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class AssetBundleControl : MonoBehaviour {

	private string _assetName;
	
	private string _bundleURL = "127.0.0.1:8080/site/Prefab_Boss0.unity3d";
	private string _loaclPath = "Assets/DownLoadBundleTest/boss0.unity3d";

	
	
	void Start()
	{
		StartCoroutine("DownloadAssetBundle");

	}
	
	IEnumerator DownloadAssetBundle()
	{
		using (WWW www = new WWW(_bundleURL))
		{
			yield return www;
			File.WriteAllBytes(_loaclPath, www.bytes);
		}
	}
	
}
