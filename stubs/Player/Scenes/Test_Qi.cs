// The start's stand-in for the Test_Qi scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The battle. The zombies: ZombieSystemManager starts the battle's flow; the factory and the
		// spawner are found by others. The device placement (the researched devices come into the
		// wrapper, whose cell grid's arrows nudge them; a tap puts one down). The hero (below the
		// touch that aims and fires it) with the scene's four guns, its four gun icons, one per gun
		// category, and its four skills (the last is the helper's title skill; a skill's lock covers
		// it while it is locked).
		// The end screens come before the HUD, which hides them once they are awake: the win screen
		// (its banner reports the battle; base, next and retry) and the fail screen (revive, then the
		// way back to the base). The HUD with the start button, the pause menu (resume, music, sound,
		// home, task map, retry), the gun meter, the effects that others find, and the back key.
		const string Test_Qi = """
		{
			"ZombieSystemManager": { "ZombieSystemManager": { "obstacleCreater": "/ObstacleCreater" } },
			"ObstacleCreater": {
				"ObstacleCreater": { "obstacleWraper": "/ObstacleCreater/ObstacleWraper", "cellBottomCreater": "/ObstacleCreater/CellBottomCreater" },
				"children": {
					// A 2x2 device here stands on the cells from row 7, column 15.
					"ObstacleWraper": {
						"position": [14, 16, -20],
						"ObstacleWraper": { "obstacleCreater": "/ObstacleCreater" },
						"TouchableObject": {},
						"Rectangle": {}
					},
					"CellBottomCreater": {
						"position": [14, 16, -20],
						"CellBottomCreater": {
							"obstacleWrapper": "/ObstacleCreater/ObstacleWraper",
							"arrows": ["/ObstacleCreater/CellBottomCreater/Up", "/ObstacleCreater/CellBottomCreater/Down",
								"/ObstacleCreater/CellBottomCreater/Left", "/ObstacleCreater/CellBottomCreater/Right"]
						},
						"children": {
							"Up": { "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [40, 30] } },
							"Down": { "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [40, 30] } },
							"Left": { "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [30, 40] } },
							"Right": { "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [30, 40] } }
						}
					}
				}
			},
			"ZombieFactory": { "ZombieFactory": {} },
			"ZombieAppear": { "ZombieAppear": {} },
			"GamingTouchManager": { "GamingTouchManager": { "hero": "/Hero" } },
			"Hero": {
				"position": [0, -210, 0],
				"Hero": {
					"skillsWrapper": "/Skills",
					"gunsIcon": ["/GunIcons/MachineGun", "/GunIcons/FlameGun", "/GunIcons/GrenadeGun", "/GunIcons/LaserGun"],
					"guns": ["/Hero/bodyWrapper/MachineGun", "/Hero/bodyWrapper/FlameGun", "/Hero/bodyWrapper/GrenadeGun", "/Hero/bodyWrapper/LaserGun"],
					"beAttackedAnimation": 2,
					"blackMask": "/Hero/BlackMask"
				},
				"AudioSource": {},
				"children": {
					"BlackMask": { "active": false, "position": [0, 0, -100], "Mask": {} },
					// The scene's own guns, hidden: the campaign puts the player's guns in their slots, a
					// challenge its one gun in its category's slot.
					"bodyWrapper": {
						"children": {
							"MachineGun": { "active": false, "position": [0, 50, 0], "Gun": { "category": "MachineGun", "gunPropertyData": "Data/Guns/1101", "gunFightTexture": 5 } },
							"FlameGun": { "active": false, "position": [0, 50, 0], "Gun": { "category": "FlameGun", "gunPropertyData": "Data/Guns/1201", "gunFightTexture": 5 } },
							"GrenadeGun": { "active": false, "position": [0, 50, 0], "Gun": { "category": "GrenadeGun", "gunPropertyData": "Data/Guns/1303", "gunFightTexture": 5 } },
							"LaserGun": { "active": false, "position": [0, 50, 0], "Gun": { "category": "LaserGun", "gunPropertyData": "Data/Guns/1404", "gunFightTexture": 5 } }
						}
					}
				}
			},
			"GunIcons": {
				"children": {
					"MachineGun": {
						"position": [-330, -210, -10],
						"GunIconView": { "index": "MachineGun", "hero": "/Hero", "selectedBar": "/GunIcons/Selected" },
						"TouchableObject": {},
						"Rectangle": { "_size": [50, 50] }
					},
					"FlameGun": {
						"position": [-270, -210, -10],
						"GunIconView": { "index": "FlameGun", "hero": "/Hero", "selectedBar": "/GunIcons/Selected" },
						"TouchableObject": {},
						"Rectangle": { "_size": [50, 50] }
					},
					"GrenadeGun": {
						"position": [-210, -210, -10],
						"GunIconView": { "index": "GrenadeGun", "hero": "/Hero", "selectedBar": "/GunIcons/Selected" },
						"TouchableObject": {},
						"Rectangle": { "_size": [50, 50] }
					},
					"LaserGun": {
						"position": [-150, -210, -10],
						"GunIconView": { "index": "LaserGun", "hero": "/Hero", "selectedBar": "/GunIcons/Selected" },
						"TouchableObject": {},
						"Rectangle": { "_size": [50, 50] }
					},
					"Selected": { "Sprite": {} }
				}
			},
			"Skills": {
				"SkillsControler": { "skills": ["/Skills/Skill1", "/Skills/Skill2", "/Skills/Skill3", "/Skills/Skill4"], "hero": "/Hero" },
				"children": {
					"Skill1": { "position": [150, -210, -10], "SkillView": { "index": 1 }, "TouchableObject": {}, "Rectangle": { "_size": [50, 50] },
						"children": { "lockIcon": { "active": false, "position": [0, 0, -1], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } } } },
					"Skill2": { "position": [210, -210, -10], "SkillView": { "index": 2 }, "TouchableObject": {}, "Rectangle": { "_size": [50, 50] },
						"children": { "lockIcon": { "active": false, "position": [0, 0, -1], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } } } },
					"Skill3": { "position": [270, -210, -10], "SkillView": { "index": 3 }, "TouchableObject": {}, "Rectangle": { "_size": [50, 50] },
						"children": { "lockIcon": { "active": false, "position": [0, 0, -1], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } } } },
					"Skill4": {
						"position": [330, -210, -10],
						"SkillView": { "index": 4, "coolingTime": 50 },
						"TitleSkillViewer": { "icons": 4 },
						"TouchableObject": {},
						"Rectangle": { "_size": [50, 50] },
						"children": { "lockIcon": { "active": false, "position": [0, 0, -1], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } } }
					}
				}
			},
			"GameWin": {
				"position": [0, 0, -200],
				"GameWinUI": {
					"buttonToBase": "/GameWin/ToBase",
					"buttonToWorld": "/GameWin/ToWorld",
					"buttonRetry": "/GameWin/Retry",
					"heroImage": "/GameWin/HeroImage",
					"victoryUI": "/GameWin/Victory",
					"levelUpUI": "/GameWin/LevelUp",
					"materialManager": "Local/CommonUI/MaterialManager"
				},
				"Mask": {},
				"AudioSource": {},
				"children": {
					"Victory": { "position": [0, 0, -10], "TouchableObject": {}, "Rectangle": { "_size": [400, 200] } },
					"HeroImage": { "position": [-250, 150, -10], "ImageSwitch": { "icons": 4 }, "Sprite": {} },
					"ToBase": { "position": [-150, -190, -10], "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
					"ToWorld": { "position": [0, -190, -10], "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
					"Retry": { "position": [150, -190, -10], "RetryButton": {}, "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
					"LevelUp": {
						"active": false,
						"position": [0, 0, -50],
						"LevelUpUI": { "closeButton": "/GameWin/LevelUp/Ok" },
						"Mask": {},
						"children": {
							"Ok": { "position": [0, -150, -10], "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } }
						}
					}
				}
			},
			"GameOver": {
				"position": [0, 0, -200],
				"GameOverUI": {
					"buttons": "/GameOver/Revive/Buttons",
					"ReviveUI": "/GameOver/Revive",
					"reviveButton": "/GameOver/Revive/Buttons/Revive",
					"freeRevive": "/GameOver/Revive/Buttons/Free",
					"closeButton": "/GameOver/Revive/Buttons/Close",
					"failWindow": "/GameOver/FailWindow",
					"baseButtonText": "/GameOver/FailWindow/Base/Text"
				},
				"Mask": {},
				"AudioSource": {},
				"children": {
					"Revive": {
						"children": {
							"Buttons": {
								"active": false,
								"children": {
									"Revive": { "position": [-100, -100, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } },
									"Free": { "position": [100, -100, -10], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } },
									"Close": { "position": [250, 150, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } }
								}
							}
						}
					},
					"FailWindow": {
						"active": false,
						"children": {
							"Base": {
								"position": [0, -150, -10],
								"ButtonToScene": { "toScene": "Menu" },
								"Sprite": {},
								"TouchableObject": {},
								"Rectangle": { "_size": [140, 50] }
							}
						}
					}
				}
			},
			"FightingUI": {
				"FightingUIControl": { "startButton": "/FightingUI/StartButton", "gameWinUI": "/GameWin", "gameOverUI": "/GameOver" },
				"children": {
					"StartButton": { "position": [0, -150, -10], "TouchableObject": {}, "Rectangle": { "_size": [140, 50] } }
				}
			},
			"PauseMenu": {
				"PauseMenuView": {
					"pauseMenu": "/PauseMenu/Menu",
					"pauseButton": "/PauseMenu/PauseButton",
					"resumeButton": "/PauseMenu/Menu/Resume",
					"musicButton": "/PauseMenu/Menu/Music",
					"soundButton": "/PauseMenu/Menu/Sound",
					"homeButton": "/PauseMenu/Menu/Home",
					"taskButton": "/PauseMenu/Menu/Task"
				},
				"children": {
					"PauseButton": { "position": [330, 210, 0], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } },
					"Menu": {
						"active": false,
						"children": {
							// The backdrop lies behind the refill window (z -300) that the retry may open.
							"Mask": { "position": [0, 0, 60], "Mask": {} },
							"Resume": { "position": [0, 80, -10], "TouchableObject": {}, "Rectangle": { "_size": [160, 50] } },
							"Music": { "position": [-60, 170, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } },
							"Sound": { "position": [60, 170, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } },
							"Home": { "position": [-150, -60, -10], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
							"Task": { "position": [0, -60, -10], "Sprite": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
							"Retry": { "position": [150, -60, -10], "RetryButton": {}, "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } }
						}
					}
				}
			},
			"GunBulletEnergy": { "GunEnergyView": {} },
			"ExplosionPoolManager": { "ExplosionPoolManager": {} },
			"WaveTips": { "WaveTipsControl": {} },
			"Background": { "BackgroundController": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
