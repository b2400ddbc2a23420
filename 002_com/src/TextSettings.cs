/// <summary>
/// The tutorial texts by language, indexed by main step and then small step (row 0 fills step 0).
/// Only the English tables are in the game; the other languages show them too.
/// </summary>
public static class TextSettings
{
	public static string[][] mainTuto_Eng = new string[][]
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

	public static string[][] smallTuto_Eng = new string[][]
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

	public static string[][] mainTuto_French = mainTuto_Eng;
	public static string[][] smallTuto_French = smallTuto_Eng;
	public static string[][] mainTuto_German = mainTuto_Eng;
	public static string[][] smallTuto_German = smallTuto_Eng;
	public static string[][] mainTuto_Russian = mainTuto_Eng;
	public static string[][] smallTuto_Russian = smallTuto_Eng;
	public static string[][] mainTuto_Spanish = mainTuto_Eng;
	public static string[][] smallTuto_Spanish = smallTuto_Eng;
	public static string[][] mainTuto_Port = mainTuto_Eng;
	public static string[][] smallTuto_Port = smallTuto_Eng;
	public static string[][] mainTuto_Ita = mainTuto_Eng;
	public static string[][] smallTuto_Ita = smallTuto_Eng;
}
