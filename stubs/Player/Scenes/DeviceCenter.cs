// The start's stand-in for the DeviceCenter scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The laboratory: its manager makes a card for each device from the card prefab into the
		// strip (a container as wide as the screen, whose box the cards' buttons are clipped to) and
		// starts its flow in Awake. The three dialogs start hidden: a device's card set (a card per
		// research tier, whose research and upgrade buttons show as the data and the player's
		// progress allow; closing it brings the strip back), the research of a first tier, and the
		// research or upgrade of a tier (each mode's button under its own part), each over its
		// backdrop; both take the materials' pictures from the common material table. The back key
		// closes the dialog on top, else returns to the scene before.
		const string DeviceCenter = """
		{
			"DeviceResearchManager": { "DeviceResearchManager": {
				"cardsDialog": "/CardsDialog",
				"researchDialog": "/ResearchDialog",
				"upgradeDialog": "/UpgradeDialog",
				"devicesListWrapper": "/DevicesList",
				"prefabDeviceCard": "Local/Prefabs/UI/DeviceCenter/DeviceCard",
				"developeButton": "/ResearchDialog/Develope"
			} },
			"DevicesList": { "UIContainer": {}, "Rectangle": { "_size": [720, 400] } },
			"CardsDialog": {
				"active": false,
				"position": [0, 500, -50],
				"DeviceCardsView": {
					"items": ["/CardsDialog/Tier1", "/CardsDialog/Tier2", "/CardsDialog/Tier3"],
					"closeButton": "/CardsDialog/Close",
					"devicesListWrapper": "/DevicesList"
				},
				"children": {
					"Tier1": {
						"position": [-220, 0, -1],
						"DeviceItem": { "researchButton": "/CardsDialog/Tier1/Research", "upgradeButton": "/CardsDialog/Tier1/Upgrade" },
						"children": {
							"Research": { "active": false, "position": [0, -100, -1], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } },
							"Upgrade": { "active": false, "position": [0, -100, -1], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } }
						}
					},
					"Tier2": {
						"position": [0, 0, -1],
						"DeviceItem": { "researchButton": "/CardsDialog/Tier2/Research", "upgradeButton": "/CardsDialog/Tier2/Upgrade" },
						"children": {
							"Research": { "active": false, "position": [0, -100, -1], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } },
							"Upgrade": { "active": false, "position": [0, -100, -1], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } }
						}
					},
					"Tier3": {
						"position": [220, 0, -1],
						"DeviceItem": { "researchButton": "/CardsDialog/Tier3/Research", "upgradeButton": "/CardsDialog/Tier3/Upgrade" },
						"children": {
							"Research": { "active": false, "position": [0, -100, -1], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } },
							"Upgrade": { "active": false, "position": [0, -100, -1], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } }
						}
					},
					"Close": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } }
				}
			},
			"ResearchDialog": {
				"active": false,
				"position": [0, 500, -100],
				"DeviceDevelopeView": {
					"materialsTextures": "Local/CommonUI/MaterialManager",
					"developeButton": "/ResearchDialog/Develope",
					"backButton": "/ResearchDialog/Back"
				},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Develope": { "position": [0, -160, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } },
					"Back": { "position": [300, 180, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } }
				}
			},
			"UpgradeDialog": {
				"active": false,
				"position": [0, 500, -100],
				"DeviceResearchView": {
					"materialsTextures": "Local/CommonUI/MaterialManager",
					"upgradeButton": "/UpgradeDialog/UpgradeUI/Upgrade",
					"researchButton": "/UpgradeDialog/ResearchUI/Research",
					"upgradeUI": "/UpgradeDialog/UpgradeUI",
					"researchUI": "/UpgradeDialog/ResearchUI",
					"backButton": "/UpgradeDialog/Back"
				},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"UpgradeUI": { "children": {
						"Upgrade": { "position": [0, -170, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } }
					} },
					"ResearchUI": { "children": {
						"Research": { "position": [0, -170, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } }
					} },
					"Back": { "position": [300, 180, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } }
				}
			},
			"BackController": { "BackController": {} }
		}
		""";
	}
}
