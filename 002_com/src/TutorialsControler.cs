/*
 * Tracks tutorial progress as two static counters: _currStep picks the chapter and _smallStep
 * picks the line within it. The Show methods display the line at [_currStep][_smallStep] only when
 * the caller's step equals the current step, and they advance _smallStep when the player dismisses
 * it. NextStep and SetStep move between chapters and report the step through NetworkCenter.
 * InitialTutorialStep rebuilds the step from the highest unlocked mission and a few ownership
 * checks. SetTutorialLanguage replaces every text table.
 */
using UnityEngine;

public class TutorialsControler
{
    public static int MaxStep = 18;

    /// <summary>
    /// Starts at 20, past the last chapter row (16). Until SetStep or InitialTutorialStep lowers
    /// it, hasFinished is true and a Show call only matches if it passes step 20.
    /// </summary>
    private static int _currStep = 20;

    /// <summary>
    /// Holds the line index within the current chapter. NextStep, SetSmallStep and
    /// InitialTutorialStep reset it to 0, but SetStep does not.
    /// </summary>
    private static int _smallStep = 0;

    /// <summary>
    /// Holds the main dialogue per chapter: row r contains the lines for step r, read in order as
    /// _smallStep climbs. There are 17 rows, indices 0 to 16, and row 0 is all empty. An index past
    /// a row's end yields an empty string and an error log.
    /// </summary>
    private static string[][] _tutorialMainText = new string[][]
        {
            new[]
                {string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                },

            new[]
                {
                    "Incoming! A large group zombies has been detected. They're on their way, but we're ready to fight, sir!",
                    "Defense system is online! We're safe for now.",
                    "Warning! A large wave of zombies is inbound.",
                    "Zombie Titan! Nobody's been able to kill one!",
                    "The shield's down! Sir, hold on!",
                    "You can't stop him, sir. I'll cover your retreat. Fall back! ",
                    "Sir? Sir, wake up! Can you hear me? Sir?",
                },
                
            new[]
                {
                    "Damn, these monsters are coming from everywhere! The command center has been completely destroyed! Are we really the only ones who've escaped?",
                    "Sir, an abandoned military base has been found up ahead. It doesn't look like it's been compromised. We're saved!",
                    "Excellent. We may have lost all of our supplies and weapons, but as long as you're able to collect some decent resources and scavenge some materials, I can help you rebuild everything!",
                    "Hey, there's no time to lose! Look! They're coming from the south-east! Please, protect us!",
                    "This is the only heliport. We need it if we're going to fight the enemy!",
                },
            new[]
                {
                    "The scale of the disaster is unprecedented. The virus has ravaged the entire globe. See for yourself!",
                    "Please select the current mission area.",
                    "We can't be sure what's going to come for us, but we can't just fade away like the morning mist. We need to know what's out there. And we need to let whatever's out there know that we mean business.",
                    "Clear out all the monsters in the area!",
                    "Let's go!",
                },
            new[]
                {
                    "Kill them all!",
                    "Congratulations, sir. You've reached the next level!",
                    "Click 'Next' to quickly enter the next stage."
                },
            new[]
                {
                    "This area needs to be cleared out.",
                    "Sir, some good news! We've finally made contact with the outside world! We can now invite other officers in the area to come and join us.",
                    "Click here to recruit a comrade!",
                    "It's time to go!",
                },
            new[]
                {
                    "This ally can increase your power and speed.",
                    "It'll be difficult to escape this by going alone and relying on yourself.",
                    "Click the communicator icon, then shoot like crazy!",
                    "Let's keep fighting!",
                },
            new[]
                {
                    "It's time to show them what we're made of!",
                    "Ah, the Doctor's made some improvements to the base. Let's go and take a look.",
                    "Click the 'Base' button to return to base. "
                },
            new[]
                {
                    "Sir, thanks to you, our Laboratory is now up and running. Let's go and take a look at what we can do.",
                    "Let's go in!",
                    "Each time you get a new material, you can see which devices can be developed with it here. In addition to the material, you may also need other items and some gold coins. ",
                    "Click 'Research' to view Ramparts of different levels.",
                    "Click 'Research' to develop this basic rampart!",
                    "Here we can see how much ordinary material we have now.",
                    "Click 'Research' to confirm.",
                },
            new[]
                {
                    "The Laboratory's now back at full capacity! We can prepare a nice surprise for the zombies before fighting them again.",
                    "Here are the devices that you've already developed.",
                    "Your available Refuel Points.",
                    "Nicely done. We've got through the most dangerous 8 hours. We need to find out who the instigator is. Waiting up ahead is a creature we've never encountered before."
                },
            new[]
                {
                    "We've just got a couple of Crystals. Let's take a look at how to use them."
                },
            new[]
                {
                    "Wow, you now have a backpack for your weapons!",
                    "Let's try out our MP5.",
                    "You're almost there…",
                    "Wow, your MP5 has been transformed. Let's go and try it out!"
                },
            new[]
                {
                    "Sir, the base is now in a very good condition! A merchant found our base and now she's moved in. If you're interested you can go and take a look at what she's got available. You can also upgrade your weapons.",
                    "Click 'Base' button"
                },
            new[]
                {
                    "Hey there, handsome. I've just opened my store, come and have a look. We have everything you could ever need.",
                    "See the store over there?"
                },
            new[]
                {
                    "Welcome to the store. Here, you'll find some unexpected surprises.",
                    "Now, we sell a total of 12 items.",
                    "Every once in a while, I'll go and make a purchase.",
                    "Of course, you can refresh instantly with some Gems.",
                    "This weapon looks great! Let's buy it!",
                    "Wow, you made a good choice! Do you need it?"
                },
            new[]
                {
                    "Now, let's take a look at the weapon you've just bought."
                },
            new[]
                {
                    "Let's equip the weapon we've just bought.",
                    "Let's equip it.",
                    "We could easily take on a small group of zombies with this weapon. Also, we've just got a couple of Crystals. Let's take a look at how to use them."
                },
        };

    /// <summary>
    /// Holds secondary text paired line for line with _tutorialMainText, also in 17 rows. Row
    /// lengths need not match; row 1 has 8 entries against 7 main lines. Numbered points inside one
    /// string are joined with '&amp;'.
    /// </summary>
    private static string[][] _tutorialSmallText = new string[][]
        {
            new[]
                {string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                 string.Empty},
            new[]
                {
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                    string.Empty
                },

            new[]
                {
                    "A virus has swept over the whole world ",
                    "It looks like this could be the only choice. A temporary base like this could provide you with a place to work and rebuild... and most importantly, to survive. ",
                    "After battles, you can not only collect gold coins and items, but also important materials that can be used to improve our technology level through research.",
                    "Don't forget the mission. You're a soldier, and wiping out the enemy is your goal.",
                    string.Empty
                },
            new[]
                {
                    "If we're really going to stop this disaster and save the world, it looks like we'll have to move around. We can't just stay here, waiting to die. ",
                    string.Empty,
                    "1. Each mission will use War Points&2. If you don't have enough War Points, you can't start the mission. &3. 1 War Point will regenerate every 5 minutes.",
                    string.Empty,
                    string.Empty
                },
            new[]
                {
                    string.Empty,
                    "1. Every time you level up, your attributes, supplies and War Points will improve.&2. The higher your level, the more functions you'll be able to unlock.&3. Most importantly, every time you level up, you'll receive great rewards!",
                    string.Empty
                },
            new[]
                {
                    string.Empty,
                    "1. Invite other players to help you in combat and receive a variety of upgrades.&2. Use different skills to your advantage by inviting players with different attributes and abilities.&",
                    string.Empty,
                    string.Empty
                },
            new[]
                {
                    string.Empty,
                    "1.Your friend's skills and abilities can have a big effect on your performance.&2.Fight alongside different friends to take advantage of their many different skills.",
                    string.Empty,
                    string.Empty
                },
            new[]
                {
                    string.Empty,
                    "1. As well as missions, all other features can also be accessed through the base.&2. Don't fight one battle after another. Check back in at the base for some surprises that'll help you!",
                    string.Empty
                },
            new[]
                {
                    "1. Research new devices which can help you on the battlefield.&2. Collect materials to be used for research and development.&3. Materials can be salvaged after battle or purchased in the store.",
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                },
            new[]
                {
                    "1. You can only deploy devices that have been developed successfully.&2. The amount of devices that can be deployed is limited by your current Refuel Points.",
                    string.Empty,
                    string.Empty,
                    "1. All kinds of amazing, high-tech weapons and devices can be unlocked as you progress.&2. As you progress through the game, more of the base's functions will become available to you."
                },
            new[] {string.Empty},
            new[]
                {
                    string.Empty, string.Empty, string.Empty,
                    "1. Upgrading your weapons will increase your firepower.  &2. Upgrade your weapons and to discover new functions!&3. Each upgrade will consume Crystals.&4. You can get Crystals in a variety of missions. Of course, you can also get them in the store."
                },
            new[] {string.Empty, string.Empty},
            new[] {"This girl looks pretty lively!",string.Empty},
            new[]
                {
                    "1. In the world of Zombie Evil 2, any type of item can appear in the store.&2. You can not only use gold coins, but Gems and Crystals too. Even Friend Points can be used to buy items.",
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty
                },
            new[] {string.Empty},
            new[]
                {
                    "1. Now, there are four different types of weapons. Due to the limited energy supply, you can only equip one weapon of each type.&2. Each weapon has its own characteristics. Keep using them in battle and you'll slowly become familiar with them all.",
                    string.Empty, "Fire causes huge damage to lightly armored zombies."
                }
        };

    /// <summary>
    /// Holds the lines for switching guns. Like the other public tables below, SetTutorialLanguage
    /// replaces it with the StaticData.textSettings version.
    /// </summary>
    public static string[] gunChangeTutorial = new[]
                {
                    "A huge pack of Hounds! Switch to your Flame Gun and wipe them all out.",
                    "Flame Guns use fuel. Every second your fuel points will slowly regenerate.",
                    "It's close-range weapon. Switch to the Machine Gun to keep fighting.",
                    "They're coming back! Get your Flame Gun ready!"
                };

    /// <summary>
    /// The empty strings keep the indices aligned with the numbered comments beside the entries.
    /// </summary>
    public static string[] gunBuyTutorial = new[]
                {
                    "Not enough firepower. Maybe we should go and buy a new weapon.",
                    //0
                    string.Empty, 
                    "The MP5 is too weak. Let's take a look at what's on offer in the shop.",
                    //2
                    "They don't have what we want. Click this button to refresh the shop's goods.", //3
                    string.Empty,
                    "This is what we need! It has enough firepower. ",
                    string.Empty, string.Empty,
                    "OK, let's equip the new weapon.",
                    //8
                    "An MP5 isn't so useful now. Return it in exchange for coins and crystals.", //9
                    string.Empty
                    //10
                };

    public static string[] deviceTutorial = new[]
                {
                    "Sir, there's a new device that we can research.",
                    //0
                    "This Cannon is an extremely powerful device!",
                    //1
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    "Great! This device will be a huge help on the battlefield."
                    //5
                };

    /// <summary>
    /// Each row pairs a main line with a secondary line.
    /// </summary>
    public static string[][] titleTutorialText = new[]
                {
                    new[]
                        {
                            "Sir, all of the titles you've received so far are displayed here. You can select one of them to use as your battlefield title. ",
                            "1. During battle, your title will combine with your friend's to produce a powerful effect.  &2. Also, during battle, you can use your comrade's active skills. "},
                    new[]
                        {
                            "Every title can be acquired in its own unique way. Passing missions and winning battles will make the level of your title increase. ",
                            " The higher the level of your title, the bigger the effect it will have.", }
                };

    /// <summary>
    /// Each row holds two strings; the trailing comments number the entries as if the rows were
    /// laid end to end.
    /// </summary>
    public static string[][] gunTecTutorialText = new[]
                {
                    new[]
                        {
                            "You want to transform your weapons? Then come over to this place.",
                            "Ordnance is the place to improve your weapon technology. You can use gold to upgrade your weapon technology."
                            //0-1
                        },
                    new[]
                        {
                            "Upgrading weapon technologies will improve and strengthen your weapons' capabilities and attributes. After upgrading, battles will be even more intense, so you definitely need to do it! ",
                            string.Empty
                            //2-3
                        },
                    new[] {" Let's try it out!", string.Empty}, //4
                    new[] {" OK! You need 4500 coins. Just click here to upgrade.", string.Empty}, //6
                    new[]
                        {
                            "Well done! Now you can go and upgrade all of your weapons. Anytime you run into problems, come and find me!",
                            "All of your Machine Guns' firepower and max. potential firepower levels have now increased."
                            //8
                        },
                    new[] {"It seems you’re not ready yet. No problem, just go and keep fighting to get more gold.", string.Empty} //10
                };

    /// <summary>
    /// Holds three rows, each with a main line and a secondary line.
    /// </summary>
    public static string[][] gachaTutorial = new[]
                {
                    new[]
                        {
                            "Hey, is this our big hero? Let's relax a little and play a game! I'll give you a free try!",
                            "There's even a casino here. Why not try your luck?"
                        },
                    new[]
                        {"Every day, there are 14 special prizes to be won. Use prize vouchers to get one and keep going until you have all 14 prizes. Every day you have one free chance to win! ", "As long as you have enough prize vouchers, you can always get the things you want."},
                    new[]
                        {
                            "Amazing luck! It looks like you already know how to play!",
                            "Supplies are quite scarce because of the war against the zombies and the casino is still under construction. In future, more games and activities will be added."
                        }
                };
    /// <summary>
    /// True from step 17 upward, which is where InitialTutorialStep puts a player past every
    /// checked mission, and also for the starting value 20.
    /// </summary>
    public static bool hasFinished
    {
        get { return _currStep > 16; }
    }

    public static void NextStep()
    {
        _currStep++;
        _smallStep = 0;
        DataAnalysis.TutorialClick();
        NetworkCenter.UpdateTutorial(_currStep);
    }

    /// <summary>
    /// Unlike NextStep, this keeps _smallStep and logs no click, so a caller that needs the
    /// chapter's first line must reset it, as InitialTutorialStep does first.
    /// </summary>
    public static void SetStep(int step)
    {
        _currStep = step;
        NetworkCenter.UpdateTutorial(_currStep);
    }

    public static int GetCurrentStep()
    {
        return _currStep;
    }

    public static int GetSmallStep()
    {
        return _smallStep;
    }

    private static string GetCurrentMainText()
    {
        if (_currStep < _tutorialMainText.Length && _smallStep < _tutorialMainText[_currStep].Length)
        {
            return _tutorialMainText[_currStep][_smallStep];
        }
        Debug.LogError("Cannot find tutorial:" + _currStep + "," + _smallStep);
        return string.Empty;
    }

    /// <summary>
    /// Does the same lookup on the secondary table. Each table is checked separately, so one can
    /// return text where the other returns empty.
    /// </summary>
    private static string GetCurrentSmallText()
    {
        if (_currStep < _tutorialSmallText.Length && _smallStep < _tutorialSmallText[_currStep].Length)
        {
            return _tutorialSmallText[_currStep][_smallStep];
        }
        Debug.LogError("Cannot find tutorial:" + _currStep + "," + _smallStep);
        return string.Empty;
    }

    /// <summary>
    /// Opens the full dialog only if step equals _currStep and does nothing otherwise, so each
    /// caller can pass its own chapter number unconditionally.
    /// </summary>
    public static void ShowBigTutorial(int step, PersonType type, System.Action callBack = null, bool enableTimeScale = true)
    {
        // In the Test_Qi scene, once GameFlag.GameOverByLife reports true, no tutorial is shown.
        if (SceneController.currentScene == SceneType.Test_Qi && GameFlag.GameOverByLife())
        {
            return;
        }
        if (_currStep == step)
        {
            TutorialMask.GetInstance().Show(type, GetCurrentMainText(), GetCurrentSmallText(), delegate
            {
                _smallStep++;
                DataAnalysis.TutorialClick();
                if (callBack != null)
                {
                    callBack();
                }
            }, enableTimeScale);
        }
    }

    /// <summary>
    /// Shows only the main line, over rectangle s, through GuideMask; the secondary text is not
    /// used. The step match, scene check and dismiss handling work as in ShowBigTutorial, but the
    /// scene check runs after the step match and there is no time-scale option.
    /// </summary>
    public static void ShowSmallTutorial(int step, PersonType type, Rectangle s, System.Action callBack = null, bool needLight = false)
    {
        if (_currStep == step)
        {
            if (SceneController.currentScene == SceneType.Test_Qi && GameFlag.GameOverByLife())
            {
                return;
            }

            string text = GetCurrentMainText();
            GuideMask.GetInstance().Show(type, needLight, s, text, delegate
            {
                _smallStep++;
                DataAnalysis.TutorialClick();
                if (callBack != null)
                {
                    callBack();
                }
            });
        }
    }

    /// <summary>
    /// lag only decides the main and secondary chapter tables; the six public tables always come
    /// from StaticData.textSettings. Every language other than the six listed, English included,
    /// gets the English tables.
    /// </summary>
    public static void SetTutorialLanguage(SystemLanguage lag)
    {
        deviceTutorial = StaticData.textSettings.TUTORIAL_DEVICE_ARRAY;
        gunBuyTutorial = StaticData.textSettings.TUTORIAL_BUY_GUN_ARRAY;
        gachaTutorial = StaticData.textSettings.TUTORIAL_GACHA_ARRAYLIST;
        titleTutorialText = StaticData.textSettings.TUTORIAL_TITLE_ARRAYLIST;
        gunTecTutorialText = StaticData.textSettings.TUTORIAL_TEC_ARRAYLIST;
        gunChangeTutorial = StaticData.textSettings.CHANGE_GUN_ARRAY;

        switch (lag)
        {
            case SystemLanguage.French:
                _tutorialMainText = TextSettings.mainTuto_French;
                _tutorialSmallText = TextSettings.smallTuto_French;
                break;
            case SystemLanguage.German:
                _tutorialMainText = TextSettings.mainTuto_German;
                _tutorialSmallText = TextSettings.smallTuto_German;
                break;
            case SystemLanguage.Russian:
                _tutorialMainText = TextSettings.mainTuto_Russian;
                _tutorialSmallText = TextSettings.smallTuto_Russian;
                break;
            case SystemLanguage.Spanish:
                _tutorialMainText = TextSettings.mainTuto_Spanish;
                _tutorialSmallText = TextSettings.smallTuto_Spanish;
                break;
            case SystemLanguage.Portuguese:
                _tutorialMainText = TextSettings.mainTuto_Port;
                _tutorialSmallText = TextSettings.smallTuto_Port;
                break;
            case SystemLanguage.Italian:
                _tutorialMainText = TextSettings.mainTuto_Ita;
                _tutorialSmallText = TextSettings.smallTuto_Ita;
                break;
            default:
                _tutorialMainText = TextSettings.mainTuto_Eng;
                _tutorialSmallText = TextSettings.smallTuto_Eng;
                break;
        }
    }

    /// <summary>
    /// A text-only variant through GuideMask.ShowText, in which s may be null. It follows the same
    /// step, scene and dismiss rules as ShowSmallTutorial.
    /// </summary>
    public static void ShowSimpleTutorial(int step, PersonType type, Rectangle s = null, System.Action callBack = null)
    {
        if (_currStep == step)
        {
            if (SceneController.currentScene == SceneType.Test_Qi && GameFlag.GameOverByLife())
            {
                return;
            }
            GuideMask.GetInstance().ShowText(type, GetCurrentMainText(), s, delegate
            {
                _smallStep++;
                DataAnalysis.TutorialClick();
                if (callBack != null)
                {
                    callBack();
                }
            });
        }
    }

    /// <summary>
    /// Always restarts the line index at 0, then picks a chapter from the unlocked mission ID and
    /// reports it. This method never sets steps 3, 4, 6, 14 or 15.
    /// </summary>
    public static void InitialTutorialStep()
    {
        SetSmallStep(0);
        // Matches a new player: the step is at most 1 and no mission past 101101 is unlocked. The
        // step is set directly, not through SetStep, and the current task resets to 101100 and
        // mission 0. With the starting value 20, this branch needs an earlier SetStep to 1 or
        // lower.
        if (GetCurrentStep() <= 1 && MissionData.GetUnlockedLevelID() <= 101101)
        {
            _currStep = 1;
            GameGlobal.currentTaskID = 101100;            
            MissionData.currentTask = 0;
        }
        else if (MissionData.GetUnlockedLevelID() == 101101)
        {
            // Exact mission IDs map to chapters: 101101 to 2, 101102 to 5, 101103 to 7, 101105 to
            // 10, and 101201 to 12.
            SetStep(2);
        }
        else if (MissionData.GetUnlockedLevelID() == 101102)
        {
            SetStep(5);
        }
        else if (MissionData.GetUnlockedLevelID() == 101103)
        {
            SetStep(7);
        }
        else if (MissionData.GetUnlockedLevelID() == 101104)
        {
            // Mission 101104 gives chapter 8 while device 2001 has research level 0, otherwise
            // chapter 9.
            if (UserInformation.GetDeviceResearchLevel(2001) == 0)
            {
                SetStep(8);
            }
            else
            {
                SetStep(9);
            }
        }
        else if (MissionData.GetUnlockedLevelID() == 101105)
        {
            SetStep(10);
        }
        else if (MissionData.GetUnlockedLevelID() == 101106)
        {
            // Mission 101106 gives chapter 11 while gun slot 0 is at level 1 or below, otherwise
            // chapter 12.
            if (GameGlobal.GetGunLevel(0) <= 1)
            {
                SetStep(11);
            }
            else
            {
                SetStep(12);
            }
        }
        else if (MissionData.GetUnlockedLevelID() == 101201)
        {
            SetStep(12);
        }
        else if (MissionData.GetUnlockedLevelID() == 101202)
        {
            // Without gun 1204 the player goes to chapter 13. With it, a step below 16 is raised
            // to 16 and a higher one is kept, so a saved 17 stays 17.
            if (!UserInformation.gunList.Contains(1204))
            {
                SetStep(13);
            }
            else if (GetCurrentStep() < 16)
            {
                SetStep(16);
            }
        }
        else
        {
            // Every other ID goes to 17, including IDs above 101202 and, when the step is already
            // above 1, IDs below 101101.
            SetStep(17);
        }
        // This call reports the step even though SetStep already did, so branch 1 and the branch
        // that keeps the step also reach the server.
        NetworkCenter.UpdateTutorial(GetCurrentStep());
    }

    /// <summary>
    /// Sets only the line index; nothing is sent to the server.
    /// </summary>
    public static void SetSmallStep(int step)
    {
        _smallStep = step;
    }
}
