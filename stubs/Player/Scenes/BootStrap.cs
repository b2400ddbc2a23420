// The start's stand-in for the BootStrap scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The first scene: ApplicationLifeTrace first (the texts, the prefs, the SDKs), the
		// components kept across scenes that set their instance in Awake (MusicManager,
		// ExitGameController and NetWorkMask are made by their classes on demand, so that a
		// reload makes no second one), the log-in choice with its buttons, and LoadingView, which
		// runs the boot.
		const string BootStrap = """
		{
			"ApplicationLifeTrace": { "ApplicationLifeTrace": {} },
			"MainThreadRunner": { "MainThreadRunner": {} },
			"Vungle": { "VunglePlugin": {}, "VungleControl": {} },
			"NavigationControl": { "NavigationControl": {} },
			"TapjoyControl": { "TapjoyControl": {} },
			"BackController": { "BackController": {} },
			"ChooseLogon": {
				"ChooseLogon": {},
				"children": {
					"Facebook": { "position": [-220, -120, -10], "BaseButton": {}, "Rectangle": { "_size": [180, 60] } },
					"GooglePlus": { "position": [0, -120, -10], "BaseButton": {}, "Rectangle": { "_size": [180, 60] } },
					"Guest": { "position": [220, -120, -10], "BaseButton": {}, "Rectangle": { "_size": [180, 60] } }
				}
			},
			"LoadingView": { "LoadingView": {} }
		}
		""";
	}
}
