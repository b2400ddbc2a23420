/*
 * An empty component that only inherits BaseMonoBehaviour.
 */
using UnityEngine;

public class DeviceBox : BaseMonoBehaviour 
{
}
