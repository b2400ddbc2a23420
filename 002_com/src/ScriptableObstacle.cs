/*
 * Asset describing one device at one upgrade level: stats, growth rates, prices and four material
 * requirements. deviceName and image are derived from id and level. The two methods compare the
 * requirements against the player's material stock.
 */
using UnityEngine;

public class ScriptableObstacle : ScriptableObject {
	#region Fields
	public int id = 200000;
	public int keyMaterialID = 3001;
	public int fullLife = 100;
	public int cost = 2;
	public int sizeI = 2;
	public int sizeJ = 2;
	public Vector2 bottomOffset;
	public float damage;
	public float coolingTime;
	public int attackRegion;
	public int attractiveZombieRadius;
	public CampType campType;
	public float speciality;
	public com.lantevan.device.DeviceUpgradeType deviceLevel = com.lantevan.device.DeviceUpgradeType.Low;
	public string obtainCondition = "Obtain Key Material at USA LA 6";

	public string deviceName
	{
		get
		{
			string name = NameSettingData.GetDeviceData(this.id).deviceName;

            // Low, and any level other than High or Middle, gets the -I suffix.
            if (this.deviceLevel == com.lantevan.device.DeviceUpgradeType.High)
				name += "-III";
            else if (this.deviceLevel == com.lantevan.device.DeviceUpgradeType.Middle)
				name += "-II";
			else
				name += "-I";

			return name;
		}
	}
	public TextureRegion image
	{
		get { return StaticData.GetDeviceImage(this.id, (int)this.deviceLevel); }
	}
	
	/// <summary>
	/// Both arrays are read together by slot, and both methods read exactly slots 0 to 3.
	/// </summary>
	public int[] needMaterialID = new int[4];
	public int[] needMaterialAmount = new int[4];
    public DeviceCategory deviceCategory;

    public float costGrowth;
	public float hpGrowth;
	
	public float damageGrowth;
	public float cdGrowth;
	public float arGrowth;
	public float rangeGrowth;
	public float specialGrowth;
	
	public string description;
	
	public int researchPrice;
	public int upgradePrice;
	public int upgradeStone;
	
	#endregion
	#region IPublicMethods
	
	public bool CheckMeterialaAfford ()
	{
		// All four slots must be covered, and the key material is checked only for Low level
		// devices.
		for (int i = 0; i < 4; i++) {
			if (UserInformation.GetMaterialAmount (this.needMaterialID [i]) < this.needMaterialAmount [i])
				return false;
		}
		
		if (this.deviceLevel == com.lantevan.device.DeviceUpgradeType.Low && !UserInformation.CheckKeymaterial (this.keyMaterialID))
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Returns the shortfall per slot, clamped at zero: needing 10 with 4 owned gives 6, and with
	/// 12 owned gives 0.
	/// </summary>
	public int[] GetMaterialsLack ()
	{
		int[] lack = new int[4];
		for (int i = 0; i < 4; i++) {
			lack [i] = needMaterialAmount [i] - UserInformation.GetMaterialAmount (needMaterialID [i]);
			if (lack [i] < 0)
				lack [i] = 0;
		}
		return lack;
	}
	#endregion
}
