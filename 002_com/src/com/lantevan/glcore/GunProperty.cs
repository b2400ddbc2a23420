namespace com.lantevan.glcore
{
	/// <summary>
	/// The tech columns of a gun category, in the order of UserInformation.weaponLevel.
	/// </summary>
	public enum GunProperty
	{
		Damage,
		FIRINGRARE,
		ClipSize,
		ReloadRate,
		Specialty
	}
}
