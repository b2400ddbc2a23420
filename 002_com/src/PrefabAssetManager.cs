/*
 * Keeps one internal and one external AssetBundle in static slots; Bind fills a slot and Load
 * reads from the slot the flag selects.
 */
using UnityEngine;

public class PrefabAssetManager
{
    static AssetBundle _assetBundleInternal, _assetBundleExternal;

    public PrefabAssetManager()
    {

    }

    /// <summary>
    /// Binding again with the same flag replaces the bundle held before.
    /// </summary>
    public static void Bind(AssetBundle bundle, bool isExternal = false)
    {
        if (isExternal)
        {
            _assetBundleExternal = bundle;
        }
        else
        {
            _assetBundleInternal = bundle;
        }
    }
    /// <summary>
    /// Expects Bind to have filled the selected slot first.
    /// </summary>
    public static UnityEngine.Object Load(string path, System.Type type, bool isExternal=false)
    {
        if (isExternal)
        {
            return _assetBundleExternal.Load(path, type);
        }
        else
        {

            return _assetBundleInternal.Load(path, type);
        }
    }

}
