// The start's stand-in for the BootStrap scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The first scene: ApplicationLifeTrace first (the texts, the prefs, the SDKs), the
		// components kept across scenes that set their instance in Awake, the log-in choice, and
		// LoadingView, which runs the boot.
		const string BootStrap = """
		{
			"ApplicationLifeTrace": { "ApplicationLifeTrace": {} },
			"MainThreadRunner": { "MainThreadRunner": {} },
			"NetWorkMask": { "NetWorkMask": {} },
			"MusicManager": { "MusicManager": {}, "AudioSource": {} },
			"ExitGameController": { "ExitGameController": {} },
			"VungleControl": { "VungleControl": {} },
			"Vungle": { "VunglePlugin": {} },
			"NavigationControl": { "NavigationControl": {} },
			"TapjoyControl": { "TapjoyControl": {} },
			"BackController": { "BackController": {} },
			"ChooseLogon": { "ChooseLogon": {}, "children": { "Guest": { "position": [0, -100, -10], "BaseButton": {}, "Rectangle": { "_size": [200, 60] } } } },
			"LoadingView": { "LoadingView": {} }
		}
		""";
	}
}
