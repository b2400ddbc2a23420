/*
 * An empty Unity asset type with no fields or methods of its own.
 */
using com.lantevan.glcore;
using UnityEngine;

public class GunTextureObject : ScriptableObject
{

}
