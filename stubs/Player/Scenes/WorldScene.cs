// The start's stand-in for the WorldScene scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The world map: MissionUIManager starts the flow. The map (missionUI) holds the light that
		// sweeps it and its points: the seven regions, a series each, and the side missions' points,
		// which open their boards; a tap anywhere on the map, in front of the points, puts an open
		// board away. The chapter maps go under TasksUI; the briefing starts hidden, with its gear
		// check window, and so do the windows that ask for a rating and a like.
		const string WorldScene = """
		{
			"MissionUI": {
				"MissionUIManager": {
					"grayBg": "/WorldMap/GrayBg",
					"lightLine": "/WorldMap/LightLine",
					"missionPoints": "/WorldMap/Points",
					"keyMissionPoint": ["/WorldMap/Points/Region1", "/WorldMap/Points/Region2", "/WorldMap/Points/Region3",
						"/WorldMap/Points/Region4", "/WorldMap/Points/Region5", "/WorldMap/Points/Region6", "/WorldMap/Points/Region7"],
					"challengeButton": "/WorldMap/Points/ChallengeMissionPoint",
					"randomTaskButton": "/WorldMap/Points/RandomTaskPoint",
					"eventButton": "/WorldMap/Points/HalloweenMissionPoint",
					"backToWorldButton": "/BackToWorld",
					"missionUI": "/WorldMap",
					"tasksUI": "/TasksUI",
					"taskAndFriend": "/TaskAndFriend",
					"rateWindow": "/RateWindow",
					"likeWindow": "/LikeUsWindow"
				}
			},
			"WorldMap": {
				"children": {
					"GrayBg": { "position": [0, 0, -1], "RectMesh": { "_orginalSize": [720, 480] } },
					"LightLine": { "Rectangle": { "_size": [40, 480] } },
					"BoardHide": { "position": [0, 0, -20], "MissionBoardHideView": {}, "TouchableObject": {}, "Rectangle": { "_size": [720, 480] } },
					"Points": {
						"position": [0, 0, -5],
						"children": {
							"Region1": { "position": [-280, 120, 0], "MissionIcon": { "series": 1 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region2": { "position": [-140, 150, 0], "MissionIcon": { "series": 2 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region3": { "position": [0, 120, 0], "MissionIcon": { "series": 3 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region4": { "position": [140, 150, 0], "MissionIcon": { "series": 4 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region5": { "position": [-210, 10, 0], "MissionIcon": { "series": 5 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region6": { "position": [-70, -20, 0], "MissionIcon": { "series": 6 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"Region7": { "position": [70, 10, 0], "MissionIcon": { "series": 7 }, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"ChallengeMissionPoint": {
								"position": [-250, -150, 0],
								"ChallengeMissionPoint": { "window": "Local/MissionMap/ChallengeWindow" },
								"Rectangle": { "_size": [80, 60] }
							},
							"RandomTaskPoint": {
								"position": [-80, -150, 0],
								"RandomTaskPoint": { "window": "Local/MissionMap/RandomWindow" },
								"TouchableObject": {},
								"Rectangle": { "_size": [80, 60] }
							},
							"HalloweenMissionPoint": { "position": [90, -150, 0], "HalloweenMissionPoint": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } }
						}
					}
				}
			},
			"BackToWorld": { "position": [-320, 200, -50], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } },
			"TasksUI": {
				"SlideList": {},
				"children": {
					"BackArrow": { "active": false }
				}
			},
			"TaskAndFriend": {
				"active": false,
				"position": [0, 0, -210],
				"TaskAndFriendChoose": {
					"taskClose": "/TaskAndFriend/Close",
					"accept": "/TaskAndFriend/Accept",
					"friendChooseView": "/TaskAndFriend/Friends",
					"wpAnimation": "/TaskAndFriend/WarPoints",
					"powerWindow": "/TaskAndFriend/PowerWindow"
				},
				"Mask": {},
				"children": {
					"TaskDetails": {
						"TaskDisplay": {},
						"PowerTipsUI": {
							"bottomTexture": 2,
							"tipsTexture": 2,
							"gunIcons": 4,
							"gunBottom": "/TaskAndFriend/TaskDetails/GunBottom",
							"deviceBottom": "/TaskAndFriend/TaskDetails/DeviceBottom"
						},
						"children": {
							"GunBottom": { "position": [60, -40, -10], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
							"DeviceBottom": { "position": [160, -40, -10], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } }
						}
					},
					"Friends": {
						"position": [-150, 60, -5],
						"FriendsManager": { "prefabFriendItem": "Local/MissionMap/FriendItem" }
					},
					"Close": { "position": [250, 170, -10], "BaseButton": {}, "Rectangle": { "_size": [60, 60] } },
					"Accept": { "position": [200, -150, -10], "BaseButton": {}, "Rectangle": { "_size": [120, 44] } },
					"WarPoints": { "active": false, "WarPointAnimation": {} },
					"PowerWindow": {
						"active": false,
						"CheckPowerWindow": {
							"closeBt": "/TaskAndFriend/PowerWindow/Close",
							"continueButton": "/TaskAndFriend/PowerWindow/Continue",
							"checkButton": "/TaskAndFriend/PowerWindow/Check"
						},
						"children": {
							"Close": { "position": [220, 150, -5], "TouchableObject": {}, "Rectangle": { "_size": [60, 60] } },
							"Continue": { "position": [100, -120, -5], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } },
							"Check": { "position": [-100, -120, -5], "TouchableObject": {}, "Rectangle": { "_size": [120, 44] } }
						}
					}
				}
			},
			"RateWindow": {
				"active": false,
				"RateWindowControler": {
					"rateButton": "/RateWindow/Rate",
					"laterButton": "/RateWindow/Later",
					"noButton": "/RateWindow/No",
					"emailButton": "/RateWindow/Email"
				},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Rate": { "position": [-200, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"Later": { "position": [0, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"No": { "position": [200, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"Email": { "position": [200, 140, -10], "TouchableObject": {}, "Rectangle": { "_size": [100, 44] } }
				}
			},
			"LikeUsWindow": {
				"active": false,
				"LikeWindowControl": {
					"rateButton": "/LikeUsWindow/Like",
					"laterButton": "/LikeUsWindow/Later",
					"noButton": "/LikeUsWindow/No",
					"emailButton": "/LikeUsWindow/Email",
					"closeButton": "/LikeUsWindow/Close"
				},
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Like": { "position": [-200, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"Later": { "position": [0, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"No": { "position": [200, -120, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 56] } },
					"Email": { "position": [200, 140, -10], "TouchableObject": {}, "Rectangle": { "_size": [100, 44] } },
					"Close": { "position": [300, 190, -10], "TouchableObject": {}, "Rectangle": { "_size": [56, 56] } }
				}
			},
			"BackController": { "BackController": {} }
		}
		""";
	}
}
