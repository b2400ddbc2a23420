using UnityEngine;

/// <summary>
/// Shop detail of a key material: the device it unlocks (device id = material id - 1000) with its
/// first-tier picture and stats.
/// </summary>
public class GoodsDeviceView : MonoBehaviour
{
	public Sprite image;
	public DeviceProperty propertyView;

	public void Show(int keyMaterialId)
	{
		ScriptableObstacle device = StaticData.GetDeviceData(keyMaterialId - 1000, 1);
		gameObject.SetActive(true);
		if (device == null)
		{
			return;
		}
		image.SetImageRegion(device.image);
		StartCoroutine(propertyView.ShowProperty(device));
	}
}
