/// <summary>
/// What the device dialog offers: researching a locked tier, or raising a researched tier's stars.
/// </summary>
public enum DeviceDialogMode
{
	ResearchMode,
	UpgradeMode
}
