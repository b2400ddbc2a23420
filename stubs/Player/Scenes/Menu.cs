// The start's stand-in for the Menu scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The lobby: the five buildings (each model's picture above its upgrade button; an open
		// building's model goes to its scene), the daily-task and Halloween entrances, the back
		// key, the manager that opens the gun dialog or the login calendar on entering, the
		// buttons along the top (profile, settings, gifts, whose red dot is made when gifts wait,
		// friend points) and the bottom (upgrade switch, gun dialog), the floating video button,
		// and the windows they open.
		const string Menu = """
		{
			"Airfield": {
				"position": [-250, 20, 0],
				"MenuBuilding": {
					"buildingType": "Airfield",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Airfield", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Airfield", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Airfield",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Laboratory": {
				"position": [-80, 20, 0],
				"MenuBuilding": {
					"buildingType": "Laboratory",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Laboratory", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Laboratory", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Laboratory",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Ordnance": {
				"position": [90, 20, 0],
				"MenuBuilding": {
					"buildingType": "Ordnance",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Ordnance", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Ordnance", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Ordnance",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Gacha": {
				"position": [260, 20, 0],
				"MenuBuilding": {
					"buildingType": "Gacha",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Gacha", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Gacha", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Gacha",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Shop": {
				"position": [-80, -130, 0],
				"MenuBuilding": {
					"buildingType": "Shop",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Shop", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Shop", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Shop",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"DailyTaskButton": { "position": [300, 180, -10], "DailyTaskControl": {}, "Rectangle": { "_size": [80, 60] } },
			"HalloweenEntrance": { "position": [290, -190, -10], "HalloweenEntrance": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
			"BackController": { "BackController": {} },
			"MenuManager": { "MenuManager": { "gunDialog": "/GunDialog", "logonReward": "/LogonReward", "airfield": "/Airfield" } },

			"Portrait": { "position": [-310, 200, -10], "Player.WindowButton": { "window": "/UserDetailWindow" }, "Sprite": {}, "Rectangle": { "_size": [60, 60] } },
			"SettingButton": { "position": [-230, 200, -10], "Player.WindowButton": { "window": "/SettingWindow" }, "Rectangle": { "_size": [60, 60] } },
			"GiftButton": { "position": [-150, 200, -10], "TouchableObject": {}, "RedPointView": { "point": null }, "Rectangle": { "_size": [60, 60] } },
			"FriendPointButton": { "position": [-70, 200, -10], "Player.WindowButton": { "window": "/FriendPointWindow" }, "Rectangle": { "_size": [60, 60] } },
			"UpgradeSwitch": { "position": [-310, -200, -10], "Player.UpgradeSwitch": {}, "Rectangle": { "_size": [80, 50] } },
			"GunDialogButton": { "position": [-220, -200, -10], "Player.WindowButton": { "window": "/GunDialog" }, "Rectangle": { "_size": [80, 50] } },
			// It floats at (270, -90) and a little above.
			"VedioButton": { "VedioButton": {}, "TouchableObject": {}, "Sprite": {}, "Rectangle": { "_size": [60, 40] } },

			// The windows, each with its backdrop behind its buttons; they lay themselves out when shown.
			"UserDetailWindow": {
				"active": false,
				"UserDetailWindow": { "titleImage": "/UserDetailWindow/Title", "closeButton": "/UserDetailWindow/Close", "faceBookButton": "/UserDetailWindow/Facebook" },
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Image": { "position": [-220, 120, -1], "ImageSwitch": { "icons": 4 }, "Sprite": {} },
					"Title": { "position": [-220, -40, -1], "ImageSwitch": { "icons": 4 }, "Sprite": {} },
					"Close": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } },
					"Facebook": { "position": [200, -180, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 44] } }
				}
			},
			// At x -190 when shown.
			"SettingWindow": {
				"active": false,
				"SettingWindow": {},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Close": { "position": [510, 200, -10], "BaseButton": {}, "Rectangle": { "_size": [60, 60] } },
					"SoundButton": { "position": [90, 100, -10], "BaseButton": {}, "Rectangle": { "_size": [80, 60] } },
					"MusicButton": { "position": [290, 100, -10], "BaseButton": {}, "Rectangle": { "_size": [80, 60] } },
					"NotificationSwitch": {
						"position": [90, 20, -10],
						"NotificationSwitch": {},
						"children": { "TouchObject": { "TouchableObject": {}, "Rectangle": { "_size": [60, 40] } } }
					},
					"FacebookButton": { "position": [90, -60, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"FacebookDisButton": { "position": [90, -60, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"GoogleButton": { "position": [290, -60, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"GoogleDisButton": { "position": [290, -60, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"Like": { "position": [490, -60, -10], "TouchableObject": {}, "Rectangle": { "_size": [100, 44] } },
					"RateButton": { "position": [90, -140, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"EmailButton": { "position": [290, -140, -10], "BaseButton": {}, "Rectangle": { "_size": [140, 44] } },
					"LikeButton": { "position": [490, -140, -10], "TouchableObject": {}, "Rectangle": { "_size": [100, 44] } }
				}
			},
			// Awake joins the gift button, so it starts shown, above the screen.
			"GiftWindow": {
				"position": [0, 520, -300],
				"GiftWindowController": {
					"prefabGift": "Local/Prefabs/UI/MainMenu/GiftItem", "giftList": "/GiftWindow/GiftList", "claimAllBt": "/GiftWindow/ClaimAll",
					"closeBt": "/GiftWindow/Close", "mask": "/GiftWindow/Mask", "giftButton": "/GiftButton"
				},
				"children": {
					"Mask": { "active": false, "position": [0, 0, 20], "Mask": {} },
					"Close": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } },
					"ClaimAll": { "position": [220, -200, -10], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } },
					"GiftList": { "UIContainer": {}, "Rectangle": { "_size": [640, 360] } }
				}
			},
			"FriendPointWindow": {
				"active": false,
				"FriendPointWindow": { "closeButton": "/FriendPointWindow/Close" },
				"children": { "Close": { "position": [200, 150, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } } }
			},
			"LogonReward": {
				"active": false,
				"LogonRewardView": { "prefabRewards": "Local/Prefabs/UI/MainMenu/RewardItem", "colseButton": "/LogonReward/Close" },
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Close": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } }
				}
			},
			"GunDialog": {
				"active": false,
				"position": [0, 0, -300],
				"GunDialogManager": {
					"prefabGun": "Local/Prefabs/UI/MainMenu/GunItem", "gunList": "/GunDialog/GunList", "gunUpgrade": "/GunUpgrade",
					"closeButton": "/GunDialog/Close", "mask": "/GunDialog/Mask"
				},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Close": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } },
					"GunList": { "position": [0, 0, -5], "UILandscapeList": { "ItemSize": 150 }, "UILandscapeListDefalutController": {}, "Rectangle": { "_size": [640, 220] } }
				}
			},
			"GunUpgrade": {
				"active": false,
				"position": [0, 500, -350],
				"GunUpgradeControl": { "upgradeButton": "/GunUpgrade/Upgrade", "backButton": "/GunUpgrade/Back" },
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Upgrade": { "position": [0, -150, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } },
					"Back": { "position": [320, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } }
				}
			}
		}
		""";
	}
}
