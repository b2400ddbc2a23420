// The start's stand-in for the LogonPage scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The new player's pages: the name (the text field, the dice, Next), then the hero's
		// portrait (its four pictures and titles, the arrows, Start); the back key.
		const string LogonPage = """
		{
			"PutNamePage": {
				"PutNamePage": {},
				"children": {
					"InputBar": { "position": [0, 40, -5], "UITextInput": {}, "TouchableObject": {}, "Rectangle": { "_size": [300, 60] } },
					"Sifter": { "position": [200, 40, -10], "TouchableObject": {}, "Rectangle": { "_size": [70, 70] } },
					"Next": { "position": [0, -150, -10], "BaseButton": {}, "Rectangle": { "_size": [180, 60] } }
				}
			},
			"ChooseHeroType": {
				"ChooseHeroType": {},
				"children": {
					"Icon": { "position": [0, 40, -5], "ImageSwitch": { "icons": 4 }, "Sprite": {} },
					"Title": { "position": [0, 150, -5], "ImageSwitch": { "icons": 4 }, "Sprite": {} },
					"LeftArrow": { "position": [-280, 40, -10], "BaseButton": {}, "Rectangle": { "_size": [60, 90] } },
					"RightArrow": { "position": [280, 40, -10], "BaseButton": {}, "Rectangle": { "_size": [60, 90] } },
					"StartButton": { "position": [220, -190, -10], "BaseButton": {}, "Rectangle": { "_size": [180, 60] } }
				}
			},
			"BackController": { "BackController": {} }
		}
		""";
	}
}
