/// <summary>
/// The scenes the game loads, named as the scene files; None until LoadingView loads the first one.
/// </summary>
public enum SceneType
{
	None,
	BootStrap,
	LogonPage,
	Menu,
	WorldScene,
	Test_Qi,
	Battle_Elf,
	DeviceCenter,
	WeaponCenter,
	SundryGoods,
	Gacha
}
