using UnityEngine;

/// <summary>
/// One owned gun in the gun list: its uid and asset, with the level and quality read from the
/// player's gun lists, and its picture for that level.
/// </summary>
public class GunItem : MonoBehaviour
{
	public Sprite image;

	public int uId;
	public GunTextureData gunData;
	public int gunLevel;
	public int quality;

	public void InitialData(int uid)
	{
		uId = uid;
		gunData = StaticData.GetGunData(UserInformation.GetGunIdByUid(uid));
		RefreshGunData();
	}

	/// <summary>
	/// Re-reads level and quality after an upgrade.
	/// </summary>
	public void RefreshGunData()
	{
		gunLevel = UserInformation.GetGunLevelByUid(uId);
		quality = UserInformation.GetGunQualityByUid(uId);
		image.SetImageRegion(gunData.GetTexture(gunLevel));
	}
}
