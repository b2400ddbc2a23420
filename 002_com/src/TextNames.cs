/*
 * Holds the game's player-facing English text as public fields of one plain class. It covers
 * single messages, labels, button captions, and arrays of tips, stage names and tutorial dialogue.
 * Nothing here computes anything: each value comes from its field initializer when an instance is
 * created. Several strings are halves of a sentence meant to be joined around a number, and
 * several arrays run in parallel. Their spacing, lengths and order therefore matter as much as
 * their wording.
 */
using System;
using UnityEngine;

/// <summary>
/// A plain class rather than a MonoBehaviour, so an instance is made with new instead of being
/// attached to a GameObject. Every field is a public, non-readonly instance field. Each instance
/// starts with its own set of these initial values, and any code holding an instance can reassign a
/// field; later reads of that instance see the new text.
/// </summary>
public class TextNames {
	public string NETWORK_ERROR = "Network Timeout! Please check your connection.";
	public string SERVER_MAINTENANCE = "The system is currently undergoing maintenance. Please login again later.";
	public string NEW_PACKAGE = "Find old package in your device, uninstall old package now?";
	public string NO_REFRESH_TASK = "You have finished all tasks and can't refresh now.";
	/// <summary>
	/// Starts with a lowercase word and no leading space because it follows an amount. Whoever
	/// joins it must add the space: 20 + " " + this gives "20 are needed to refresh tasks."
	/// </summary>
	public string REFRESH_TASK_COST = "are needed to refresh tasks.";
	public string CONNECT_FB_ERROR = "Unable to connect to Facebook. Please continue without logging into your account. Your game data and progress will still be saved.";
	public string CHANGE_FB = "You've changed your accounts. Logging in with a new account will create a new game data file. Do you want to continue and login?";
	public string VERSION_CHECK_FAILED = "Version check failed. Try again?";
	public string DOWNLOAD_TIPS = "You are not connected to a Wi-Fi network. Would you like to continue downloading?";
	public string LOSE_WP_TIPS = "You will lose War Points. Are you sure?";
	public string WEAPON_OK = "Your weapons are suitable for the next mission.";
	public string DEVICE_OK = "Your devices are suitable for the next mission.";
	public string FP_LACK = "You don't have enough friend points!";
	public string GEMS_LACK = "You don't have enough Gems! Go and buy some gems now?";
	/// <summary>
	/// The trailing space after "Level" lets a number be appended directly. Appending 12 gives
	/// "...until you've reached Level 12".
	/// </summary>
	public string RESEARCH_TIPS = "You can't research this device until you've reached Level ";
	public string UPDATE_NAME_TIPS = "Please enter your name. Or, you can click on the dice to find a random name.";
	public string UPDATE_NAME_LIMITS = "Your name can include English characters and numbers. It can't exceed 20 characters in total.";
	public string GACHA_NO_CHANCES_TIPS = "There are no rewards left! Please try it again tomorrow";
	/// <summary>
	/// Left half of a sentence that REFRESH_GOODS_RIGHT_COST finishes. The trailing space here and
	/// the leading space there surround the price, so LEFT + 50 + RIGHT reads "Refreshing goods in
	/// the shop costs 50 gems. Do you want to continue?". Trimming either string runs the number
	/// into the words.
	/// </summary>
	public string REFRESH_GOODS_LEFT_COST = "Refreshing goods in the shop costs ";
	public string REFRESH_GOODS_RIGHT_COST = " gems. Do you want to continue?";
	public string GET_NEW_GUN = "You've just got a new gun, will you go to have a look?";
	public string BUY_TIPS = "Are you sure you want to buy this item?";
	/// <summary>
	/// Begins with a space so it can follow an amount: 4500 + this gives "4500 coins are needed to
	/// upgrade this item!". FULL_WP_COST_TIPS below uses the same leading-space pattern.
	/// </summary>
	public string UPGRADE_WEAPON_TIPS = " coins are needed to upgrade this item!";
	public string FULL_WP_COST_TIPS = " gems are needed to full your warPoint!";
	public string NO_WEAPON_TIPS_1 = "You don't have this kind of weapon. Do you want to go to the shop to have a look?";
	public string NO_WEAPON_TIPS_2 = "You don't have this kind of weapon yet.";
	public string PUT_DEVICE_TIPS = "You'd better drag or click to put a device first!";
	public string WP_FULL_TIPS = "Your War Points is full!";
	/// <summary>
	/// The 30 is literal text, as in UPGRADE_APK_REWARD, not a value filled in at run time. These
	/// two messages always say 30 Gems.
	/// </summary>
	public string GET_BIND_GEMS = "Congratulations! You've got 30 Gems.";
	public string ENERGY_LOW = "Your energy is too low!";
	public string PUT_DEVICE_FORBIDDEN = "You can't place a device here! ";
	public string TITLE_LEVEL_UP = "Title Level Up! ";
	public string REFUEL_LACK = "Insufficient Refuel Points!";
	public string RESEARCH_OK = "Research complete!";
	public string UPGRADE_OK = "Upgrade complete!";
	public string BACK_MISSION_TIPS = "You can't enter a mission until you've finished the tutorial.";
	/// <summary>
	/// Has a leading space and sits between a building name and a level number: "Casino" + this + 5
	/// gives "Casino will open after you reach Level 5".
	/// </summary>
	public string BUILDING_OPEN_TIPS = " will open after you reach Level ";
	
	public string SOLD_OUT_TIPS = "That item is sold out!";
	public string SELECT_ITEM = "Select the item you want to buy first.";
	public string PURCHASE_SUCCESS = "Item Purchase Successful!";
	public string UPGRADE_APK_REWARD = "APK upgrade game success,you get 30 Gems!";
	public string QUIT_TIPS = "Are you sure you want to quit?";
	
	public string REGIST_TIPS = "You need to register first!";
	
	public string SALE_GUN = "You will get the following rewards";
	public string BIND_TIPS = "Login with Facebook or Google+ to save your game data. You'll be able to play on different devices and the first time you login you can claim the following bonuses.";
	public string EXCHANGE_TEXT = "Would you like to exchange the items below?";
	/// <summary>
	/// The '&amp;' is a character of the value, placed between the two sentences instead of a
	/// space. Showing the string unchanged shows the '&amp;', and splitting it into lines means
	/// looking for exactly that character. The same marker appears in REVIVE_TIPS_LEFT,
	/// FAIL_MISSION_TIPS_ARRAY and TUTORIAL_TITLE_ARRAYLIST. The "3" and "10 gems" are literal
	/// text.
	/// </summary>
	public string ADD_WARPOINT_TEXT = "You have 3 free chances to fuel up your War Points everyday.&You can spend 10 gems to fuel up your War Points!";
	/// <summary>
	/// Left half of a revive offer that REVIVE_TIPS_RIGHT completes around a gem price. LEFT + 15 +
	/// RIGHT ends "...Or you can use 15 gems to be revived directly."
	/// </summary>
	public string REVIVE_TIPS_LEFT = "You have 3 free chances to revive yourself. &Or you can use ";
	public string REVIVE_TIPS_RIGHT = " gems to be revived directly.";
	
	public string NO_COMRADES_TIPS = "No comrades found. Still connecting ... ";
	public string RATE_WINDOW_TEXT = "Please rate Zombie Evil 2 on Google Play and help us improve the game!";
	
	public string SKILL_UNLOCK_TIPS = "Sir, I've restored some of the armored vehicle's systems. Now you have the ability to stop zombies dead in their tracks. You can try it out during battle. It can be found on your skills panel.";
	public string TITLE_CONDITION = "Obtain new titles by completing missions or making purchases.";
	
	public string INPUT_NAME_TIPS = "Enter your name below";
	public string LOGIN_BIND_TEXT = "Login with Facebook or Google+ to save your progress";
	public string CHOOSE_METHOD = "Choose your class";
	public string DOWNLOAD_COMMON_ASSETS = "Loading common assets";
	public string LOGON = "Logging on...";
	public string GET_GAME_DATA = "Get game data";
	public string CHECK_UPDATE = "Checking for updates";
	public string CHECK_RESOURCES_UPDATE = "Checking for resource updates";
	public string CHECK_USA_ASSETS = "Checking USA assets";
	public string CHECK_RUSSIA_ASSETS = "Checking Russia assets";
	
	/// <summary>
	/// Ends with ": " so a remaining time can be appended with no extra spacing.
	/// </summary>
	public string REFRESH_SHOP_TIME_TEXT = "Refresh Time left: ";
	/// <summary>
	/// From here through TITLE_ADD_WP the TITLE_ values are short lowercase heading words, unlike
	/// the sentence-case messages above. TITLE_TITLE holds the word "title" itself.
	/// </summary>
	public string TITLE_REWARD_GOT = "reward";
	public string TITLE_ITEM_GOT = "item";
	public string TITLE_GACHA_GOT = "you've won";
	public string TITLE_LOGIN_BONUS = "login bonus";
	public string TITLE_LOGON = "login";
	public string TITLE_TITLE = "title";
	public string TITLE_SETTINGS = "settings";
	public string TITLE_HELP = "help";
	public string TITLE_NOTICE = "notice";
	public string TITLE_TICKETS = "tickets";
	public string TITLE_GEMS = "gems";
	public string TITLE_TASK = "daily tasks";
	public string TITLE_ADD_WP = "add warpoint";
	public string UPGRADE = "upgrade";
	public string RESEARCH = "research";
	public string TITLE_CONTINUE = "continue";
	public string ZOMBIE_ATTACK = "Attack";
	public string ZOMBIE_HP = "Hit Point";
	public string ZOMBIE_SPEED = "Speed";
	public string TITLE_INFORMATION = "information";
	/// <summary>
	/// The long run of spaces between "Game ID:" and the parenthesised reminder is part of the
	/// value. Trimming or collapsing whitespace changes the stored text.
	/// </summary>
	public string GAME_ID = "Game ID:                      (Remember your Game ID)";
	public string FIRE_POWER_TEXT = "Firepowe(MAX)";
	public string DAMAGE = "Damage";
	public string FIRE_RATE = "Fire Rate";
	public string CLIP_SIZE = "Clip Size";
	public string RELOAD_RATE = "Reload Rate";
	public string SPECIALITY = "Speciality";
	/// <summary>
	/// These descriptions pair with the stat labels DAMAGE, FIRE_RATE, CLIP_SIZE, RELOAD_RATE and
	/// SPECIALITY above. The _2 variants describe clip size and reload in terms of energy rather
	/// than shots and seconds.
	/// </summary>
	public string DAMAGE_DES = "The damage caused by one shot.";
	public string FIRERATE_DES_1 = "The speed with which a weapon can fire.";
	public string CLIPSIZE_DES_1 = "The number of shots that can be fired without reloading.";
	public string CLIPSIZE_DES_2 = "The maximum amount of energy can be fired.";
	
	public string RELOAD_DES_1 = "The time needed to reload in seconds.";
	public string RELOAD_DES_2	= "Energy regeneration value per second.";
	public string SPECIAL_DES_1 = "Increased chance of inflicting double damage!";
	public string SPECIAL_DES_2 = "Increased attacking range.";
	public string SPECIAL_DES_4 = "The width of the laser will increase.";
	/// <summary>
	/// RECOMMEND_TEXT, FIRE_POWER and STARS_TEXT carry their own spacing so numbers can sit between
	/// them. For example, "Recommended: " + 1200 + " Firepower " yields "Recommended: 1200
	/// Firepower ".
	/// </summary>
	public string RECOMMEND_TEXT = "Recommended: ";
	public string FIRE_POWER = " Firepower ";
	public string STARS_TEXT = " stars ";
	/// <summary>
	/// EXCHANGE ends with a space and FOR_TEXT has spaces on both sides, so names or amounts can go
	/// between them. POINTS_SECONDS has the same text as the last entry of
	/// TITLE_SKILL_DES_1_RIGHT_ARRAY.
	/// </summary>
	public string EXCHANGE = "Exchange ";
	public string POINTS_SECONDS = " points every 3 seconds.";
	public string FOR_TEXT = " for ";
	public string MY_FRIENDS = "My friends";
	public string INVITED_TEXT = "invited";
	public string RATE_NOW = "RATE NOW";
	public string LATER = "LATER";
	public string REMIND_ME = "DON'T REMIND";
	public string RATE_FOR_US = "RATE FOR US";
	public string INCREASE_TO = "increased to";
	public string WARPOINT_FILLED_UP = "War Points Filled Up";
	public string LEVELUP_REWARDS = "REWARDS";
	public string ATTENTION = "ATTENTION!";
	public string WEATHER_TITLE = "Our Weather";
	public string GET_MORE_FRIENDS = "Login with Facebook to get more friends";
	public string GEMS = "Gems";
	public string CRYSTALS = "Crystals";
	public string COINS = "Coins";
	public string TICKETS = "Tickets";
	public string FRIEND_POINTS = "Friend Points";
	public string WAR_POINTS = "War Points";
	public string REFUEL_POINTS = "Refuel Points";
	public string HEALTH_POINTS = "Health Points";
	/// <summary>
	/// Both start with a space so they follow a number directly: 5 + " seconds" gives "5 seconds"
	/// and 40 + " points" gives "40 points".
	/// </summary>
	public string TEXT_SECONDS = " seconds";
	public string TEXT_POINTS = " points";
	/// <summary>
	/// Button captions and tags from here on are stored in lowercase. Their text is exactly as
	/// written here, with no capitalisation applied.
	/// </summary>
	public string GO_BUTTON = "go";
	public string CONFIRM_BUTTON = "confirm";
	public string TAP_TO_CONTINUE = "tap to continue";
	public string EQUIP_BUTTON = "equip";
	public string GUEST_BUTTON = "guest";
	public string EQUIPPED_TAG = "equipped";
	public string OK_BUTTON = "ok";
	public string FREE_ADD_BUTTON = "free add";
	public string CHECK_BUTTON = "check";
	public string NOTIFICATION_BUTTON = "notification";
	public string QUIT_BUTTON = "quit";
	public string RATE_BUTTON = "rate";
	public string GOT_BUTTON = "got";
	public string OWNED_BUTTON = "owned";
	public string BASE_BUTTON = "base";
	public string NEXT_BUTTON = "next";
	public string RETRY_BUTTON = "retry";
	
	public string START_BUTTON = "start";
	public string BUY_BUTTON = "buy";
	public string FREE_BUTTON = "free";
	
	public string FREE_GEMS = "free gems";
	public string MISSION = "mission";
	public string CASINO = "Casino";
	public string LABORATORY = "Laboratory";
	public string ORDNANCE = "Ordnance";
	public string SHOP = "Shop";
	public string CONNECTED_BT = "connected";
	public string DISCONNECTED_BT = "disconnected";
	
	public string INVITE_BUTTON = "invite";
	public string FRIENDS_BUTTON = "friends";
	public string GET_REWARD_BT = "reward";
	public string SALE_BUTTON = "sell";
	public string SOLD_OUT_BUTTON = "sold out";
	public string ADD_WARPOINT_BT = "add WarPoint";
	public string LIKE_BUTTON = "like";
	public string FRONTLINE = "Frontline";
	
	/// <summary>
	/// Four weapon category names. An index into this array picks a name, so changing the order
	/// changes which category each index names.
	/// </summary>
	public string[] GUN_CAREGORY_ARRAY = {"MachineGun", "FlameGun","GrenadeGun","LaserGun"};
	
	/// <summary>
	/// Three reasons a revive is refused. Only their position links each reason to whatever picks
	/// it by index.
	/// </summary>
	public string[] REVIVE_FAILED_ARRAY = {
		"You can revive by share only when you have binded by facebook.",
		"You only have 3 free chances to revive yourself everyday.",
		"Your can only revive once in one battle."
	};
	
	
	/// <summary>
	/// Four title names. TITLE_DES_ARRAY and the three TITLE_SKILL_DES arrays also have four
	/// entries in the same order. Index 3 is "Doctor" here and, in the others, "Heal your
	/// friends...", "Regenerates hero's HP by ", " points every 3 seconds." and "...regenerate your
	/// HP.". Adding or reordering a title means changing all five arrays together.
	/// </summary>
	public string[] TITLE_NAME_ARRAY = 
	{
		"Soldier",
		"Mechanic",
		"Researcher",
		"Doctor"
	};
	
	public string[] TITLE_DES_ARRAY = 
	{
		"Killing zombies and protecting the base are your primary duties.",
		"Mechanic is vital in the fight against the zombies.",
		"Researcher is one of the most powerful weapons we have against the zombie threat.",
		"Heal your friends while fighting your enemies."
	};
	
	/// <summary>
	/// Two failure tips. The second numbers its points 1 and 2 and joins them with '&amp;'.
	/// </summary>
	public string[] FAIL_MISSION_TIPS_ARRAY = {
		"Sir, you can go back to previous missions to collect more coins and accumulate experience.",
		"1. You're free to choose to enter any mission. &2. Even though they're the same levels, entering them at different times means that there may be a few new surprises. "};
		
	/// <summary>
	/// Four hints on where materials are found, in a fixed index order. The last two name the same
	/// three cities.
	/// </summary>
	public string[] MATERIAL_GET_ARRAY = { 
		"Get in LA, Washington.", 
		"Get in Moscow, St. Petersburg.", 
		"Get in Yekaterinburg, Detroit, Novosibirsk. ",
		"Get in Yekaterinburg, Detroit, Novosibirsk."};
	
	/// <summary>
	/// Seven series names. MAP_SERIES_1_ARRAY through MAP_SERIES_7_ARRAY follow the same order, so
	/// entry k-1 here names the city whose seven stages are in MAP_SERIES_k_ARRAY. For example,
	/// index 3 "Washington" matches series 4, "Georgetown" through "Union Station".
	/// </summary>
	public string[] MAP_SERIES_ARRAY = {"LA","Moscow","Yekaterinburg","Washington"," Detroit","St. Petersburg","Novosibirsk"};
	public string[] MAP_SERIES_1_ARRAY = {"Downtown","Hollywood","Mojave","Echo Park","Santa Monica","Union Station","Edwards"};
	public string[] MAP_SERIES_2_ARRAY = 
		{"Red Square","Gorky Park","Arbat","DKhimki Forest","Garden Ring","Kursky Station","Kuskovo Park"};
	public string[] MAP_SERIES_3_ARRAY =   
		{"National Park","Yeltsina Street","Circus","Ural Forest","Deer Streams","Kirov Square ","Main Station"};
	public string[] MAP_SERIES_4_ARRAY =  
		{"Georgetown","President's Park","The Yards","M Street","Columbia Road","Lincoln Memorial","Union Station"};
	public string[] MAP_SERIES_5_ARRAY =   
		{"Hart Plaza","8 Mile Road","Palmer Park","Belle Isle","Midtown","Westland","Lake Erie"};
	public string[] MAP_SERIES_6_ARRAY =   
		{"Lake Ladoga","Field of Mars","Kupchino","Moskovsky Station","Nevsky Prospect","Alexander Garden","Ring Road"};
	public string[] MAP_SERIES_7_ARRAY =   
		{"Lenin Square","Nautilus","Central Park","Highway","Krasny Avenue","Station","Zorge Street"};
	
	/// <summary>
	/// Four weather descriptions, each naming what it hampers: sandstorm and Machine Guns, mist and
	/// Laser Guns, rain and Flame Guns, snow and device cost. WEATHER_TITLE is the heading for
	/// them.
	/// </summary>
	public string[] WEATHER_TIPS_ARRAY = {
		"According to the weather satellite, a fierce sandstorm is going to hit the area! It's going to limit visibility and make aiming Machine Guns more difficult.",
		"Our weather satellite shows a light mist rolling into the area which will have a detrimental effect on Laser Guns.",
		"Our weather satellite indicates that some light rain is on its way to this area. It shouldn't cause too much trouble, but it does mean that your Flame Guns won't work at 100%.",
		"Our weather satellite has picked up snow clouds moving into the area. The weather conditions will increase the cost of deploying devices. "};
		
	/// <summary>
	/// Twenty loading tips. Several end with a space and one begins with a space, and those spaces
	/// are part of the values.
	/// </summary>
	public string[] LOADING_TIPS_ARRAY = {
		"Can't pass the mission? Upgrade your firepower and devices.",
		"Some missions require you to switch weapons quickly to kill all the zombies. ",
		"Select a suitable friend to take into battle. Their help will have a big effect. ",
		"Pay attention to the cooldown period of your skills. ",
		"Each weapon has four different qualities,represented by different colors: White, Green, Purple and Orange.",
		"To research devices, you must have the right materials. ",
		"Every day, you have one free chance to play at the Casino.",
		"Almost every item can appear in the shop. Check in at the shop regularly!",
		"Gems, Coins, Crystals and Friend Points can be exchanged at the shop. ",
		"Upgrading weapons at the armory can be expensive, but it's both very effective and permanent.",
		" You can sell any weapons that you no longer need for coins and crystals.",
		"Turn on the sound effects to enjoy a totally immersive experience. ",
		"Login with Facebook to get more friends to join you in battle.  Your game will always be saved.",
		"In battle, pay attention to zombies with special abilities. They're the most dangerous!",
		"The more you fight, the more rewards you'll receive.",
		"The shop will sometimes sell promotional items at a big discount!",
		"Login every day to claim consecutive login rewards of coins and gems.",
		"Remember that if you lose a battle, you won't receive any rewards!",
		"To achieve victory, you need both skill and bravery!",
		"Keep an eye on the Zombie Evil Facebook page for more tips and community information."};
		
	/// <summary>
	/// Five character role names in uppercase, picked by index.
	/// </summary>
	public string[] PERSON_TYPE_ARRAY = {"COMMANDER","SCIENTIST","SHOPGIRL","SERGEANT","CASINOGIRL"};
	/// <summary>
	/// The same five words, in the same order, as DAMAGE, FIRE_RATE, CLIP_SIZE, RELOAD_RATE and
	/// SPECIALITY, so indices 0 to 4 line up with those single fields.
	/// </summary>
	public string[] GUN_PRO_ARRAY = {"Damage","Fire Rate","Clip Size","Reload Rate","Speciality"};
	
	/// <summary>
	/// Each left piece ends with "by " and pairs with the right piece at the same index. Index 1
	/// with 8 gives "Reduces all skills's cooldown times by 8 seconds.", and index 0 with 10 gives
	/// "Increases all weapons's firing rates by 10.".
	/// </summary>
	public string[] TITLE_SKILL_DES_1_LEFT_ARRAY = {
		"Increases all weapons's firing rates by ",
		"Reduces all skills's cooldown times by ",
		"Increases your Refuel Point upper limit by ",
		"Regenerates hero's HP by "
	};
	
	public string[] TITLE_SKILL_DES_1_RIGHT_ARRAY = { ".", " seconds.", " points.", " points every 3 seconds."};
	
	public string[] TITLE_SKILL_DES_2_ARRAY = { 
		"Use your communicator to increase your firing rate by 100%.", 
		"Use your communicator to call in drones that will help you in battle.",
		"Use your communicator to reduce devices' cooldown time and regenerate devices' HP.", 
		"Use your communicator to regenerate your HP."
	};
	
	/// <summary>
	/// Single-character values rather than words.
	/// </summary>
	public string TEXT_ON = "O";
	public string TEXT_OFF = "I";
	/// <summary>
	/// Eleven entries, with string.Empty at indices 1, 4, 6, 7 and 10. The empty entries hold those
	/// positions so the text lines stay at 0, 2, 3, 5, 8 and 9. Removing an empty entry shifts
	/// every later line down by one.
	/// </summary>
	public string[] TUTORIAL_BUY_GUN_ARRAY = { 
		"Not enough firepower. Maybe we should go and buy a new weapon.", string.Empty, 
		"The MP5 is too weak. Let's take a look at what's on offer in the shop.", 
		"They don't have what we want. Click this button to refresh the shop's goods.",
		string.Empty,
		"This is what we need! It has enough firepower. ", string.Empty, string.Empty, "OK, let's equip the new weapon.",
		"An MP5 isn't so useful now. Return it in exchange for coins and crystals.", string.Empty };
		
	/// <summary>
	/// Four lines in the order of the switch sequence they describe: Flame Gun, fuel, back to the
	/// Machine Gun, then the Flame Gun again.
	/// </summary>
	public string[] CHANGE_GUN_ARRAY = { 
		"A huge pack of Hounds! Switch to your Flame Gun and wipe them all out.", 
		"Flame Guns use fuel. Every second your fuel points will slowly regenerate.", 
		"It's close-range weapon. Switch to the Machine Gun to keep fighting.",
		"They're coming back! Get your Flame Gun ready!"
	};
	
	/// <summary>
	/// Six entries with text only at 0, 1 and 5. The empty entries at 2 to 4 keep the closing line
	/// at index 5.
	/// </summary>
	public string[] TUTORIAL_DEVICE_ARRAY = { "Sir, there's a new device that we can research.", 
		"This Cannon is an extremely powerful device!", string.Empty, string.Empty, string.Empty, "Great! This device will be a huge help on the battlefield."
		};
		
	/// <summary>
	/// Jagged arrays whose inner arrays each hold exactly two strings, so [i][0] and [i][1] are the
	/// two lines of step i. This one has three steps, TUTORIAL_TITLE_ARRAYLIST has two and
	/// TUTORIAL_TEC_ARRAYLIST has six. The "14" prizes are literal text.
	/// </summary>
	public string[][] TUTORIAL_GACHA_ARRAYLIST = new string[][] {
		new string[] {"Hey, is this our big hero? Let's relax a little and play a game! I'll give you a free try!", "There's even a casino here. Why not try your luck?"}, 
		new string[] {"Every day, there are 14 special prizes to be won. Use prize vouchers to get one and keep going until you have all 14 prizes. Every day you have one free chance to win! ", "As long as you have enough prize vouchers, you can always get the things you want."}, 
		new string[] {"Amazing luck! It looks like you already know how to play!", "Supplies are quite scarce because of the war against the zombies and the casino is still under construction. In future, more games and activities will be added."}
		};
	
	/// <summary>
	/// Row 0's second line joins its numbered points with '&amp;'.
	/// </summary>
	public string[][] TUTORIAL_TITLE_ARRAYLIST = new string[][] { 
		new string[] {"Sir, all of the titles you've received so far are displayed here. You can select one of them to use as your battlefield title. ", "1. During battle, your title will combine with your friend's to produce a powerful effect.  &2. Also, during battle, you can use your comrade's active skills. "},
		new string[] {"Every title can be acquired in its own unique way. Passing missions and winning battles will make the level of your title increase. ", " The higher the level of your title, the bigger the effect it will have."}
		};
	
	/// <summary>
	/// Rows 1, 2, 3 and 5 have string.Empty as their second line, so only rows 0 and 4 carry two
	/// lines of text. The "4500 coins" in row 3 is literal text.
	/// </summary>
	public string[][] TUTORIAL_TEC_ARRAYLIST = new string[][] {
		new string[] {"You want to transform your weapons? Then come over to this place.", "Ordnance is the place to improve your weapon technology. You can use gold to upgrade your weapon technology."}, 
		new string[] {"Upgrading weapon technologies will improve and strengthen your weapons' capabilities and attributes. After upgrading, battles will be even more intense, so you definitely need to do it! ", string.Empty}, 
		new string[] {" Let's try it out!", string.Empty},
		new string[] {" OK! You need 4500 coins. Just click here to upgrade.", string.Empty},
		new string[] {"Well done! Now you can go and upgrade all of your weapons. Anytime you run into problems, come and find me!", "All of your Machine Guns' firepower and max. potential firepower levels have now increased."}, 
		new string[] {"It seems you're not ready yet. No problem, just go and keep fighting to get more gold.", string.Empty}
		};
		
	public string LIKE_TIPS = "If you like Zombie Evil 2, please help us by 'Liking' our pages.";
		public string START_BATTLE_TIPS = "Sir, your ability has been upgraded. Go and test it in battle immediately!";
	
	/// <summary>
	/// The trailing space lets a day number follow: "Day " + 3 gives "Day 3".
	/// </summary>
	public string DAY_TEXT = "Day ";
	public string FIRST_PURCHASE = "First Purchase Bonus!";
	public string ADS_REMOVE = "Ads Removed!";
	public string GEMS_SHOP_TIPS = "Buy everything here!";
	public string GEMS_CASINO_TIPS = "Try your luck here!";
	public string DRAG_TIPS = "Drag to aim and fire!";
	public string GAP_TIPS = "There is a gap, Drag or click your device to plug it.";
	
	public string CRYSTAL_DES = "Special materials for upgrade devices and weapons.";
	/// <summary>
	/// Three pieces of a download prompt. LEFT ends and MIDDLE starts without a space, so a series
	/// name placed between them needs spaces added on both sides: "A new series" + " Moscow " +
	/// MIDDLE.
	/// </summary>
	public string NEW_ASSETS_LEFT_TIPS = "A new series";
	public string NEW_ASSETS_MIDDLE_TIPS ="is ready to play! New  resources must be downloaded";
	public string NEW_ASSETS_RIGHT_TIPS ="Download now? It's best to download in a wi-fi area.";
	public string GAME_OVER_TIPS = "Better luck next time! Maybe you should upgrade your weapons and devices.";
	public string PASSIVE_SKILL = "passive skill";
	public string HAVE_DATA_TIPS = "This account already has saved game data. Click OK to load this data.";
	public string TICKETS_TIPS = "Here are your tickets. ";
	public string FREE_TIPS = "Try your luck. This time's free!";
	public string POWER_GO_TIPS = "I'd suggest upgrading for more power. Join the battle anyway?";
	public string NETWORK_FAIL_TEXT = "Network error! Please log on again!";
	public string VIDEO_TIPS = "Videos are not available now, please try it later.";
	public string TEXT_CLAIM = "claim";
	public string TEXT_CLAIMALL = "claim all";
	public string TEXT_PRESENT = "gifts";
	public string TEXT_REMAININGGIFTS = "Remaining Gifts";
	/// <summary>
	/// LOCK_WARNING ends with a space and LOCL_WARING_SECOND starts with one, so a section name
	/// fits between them: LEFT + "LA" + SECOND gives "...previous section LA before entering this
	/// area."
	/// </summary>
	public string LOCK_WARNING = "You must complete the previous section " ;
	public string LOCL_WARING_SECOND = " before entering this area.";
	public string PREVIOUR_STAGE_TIPS = "You can play through previous stages to earn cash and gain experience.";
	
	/// <summary>
	/// Eight lines, indices 0 to 7, in the order the text tells the story: discovery, first battle,
	/// Souls earned, the exchange, then the converter.
	/// </summary>
	public string[] TUTORIAL_HALLOWEEN_ARRAY = { 
		"Sir, we've discovered a previously unknown area!",
		"Here, you'll run into all sorts of new enemies. Eliminate them to collect Souls, which can be exchanged for special Halloween weapons.",
		"OK, enough chit-chat. Let's start the first Halloween battle!",
		"Awesome! Well done. You've already collected enough Souls for a new weapon. Go and exchange them now!",
		 "Here you can exchange Souls for amazing new weapons.",
		"Every time you collect a certain number of Souls, you can use them to get special Halloween weapons.",
		"Sir, keep your finger pressed down.",
		"The converter is processing the Souls. Let's see what you've got!"
	};
	
	/// <summary>
	/// Four Halloween refusals: daily limit reached, too few Souls, no Souls entered, and converter
	/// still locked.
	/// </summary>
	public string HALLOWEEN_TIPS_TASK = "You've already reached today's limit.";
	public string HALLOWEEN_TIPS_SOUL = "You don't have enough Souls!";
	public string HALLOWEEN_TIPS_NO_SOUL = "You need to first enter Souls. ";
	public string HALLOWEEN_TIPS_LOCK = "The Soul Converter hasn't yet been unlocked.";
	/// <summary>
	/// Ten task names, indices 0 to 9, in three groups: Ghost Town 1–4, Fairground 1–3 and Cemetery
	/// 1–3.
	/// </summary>
	public string[] HALLOWEEN_TIPS_TASK_NAME_ARRAY = { "Ghost Town 1", "Ghost Town 2", "Ghost Town 3", "Ghost Town 4", "Fairground 1", "Fairground 2", "Fairground 3", "Cemetery 1", "Cemetery 2", "Cemetery 3" };
	
	public string HALLOWEEN_SHOP_BT = "Exchange";
	public string HALLOWEEN_GO_BT = "Enter";
	
	public string HALLOWEEN_TEXT = "Halloween";
	/// <summary>
	/// The left piece has no trailing space, while the right piece starts with one. "Use" + " " +
	/// 20 + RIGHT gives "Use 20 gems to restore plays?", but "Use" + 20 alone gives "Use20".
	/// </summary>
	public string HALLOWEEN_RESTORE_TEXT_LEFT ="Use";
	public string HALLOWEEN_RESTORE_TEXT_RIGHT =" gems to restore plays?";
	
	/// <summary>
	/// Mode names, a description and a combo label. The two TUTORIAL_ strings below are single-step
	/// tutorial texts, not arrays.
	/// </summary>
	public string RANDOM_MISSION = "Random Mode";
	public string RANDOM_MISSION_DES = "Wipe out the enemy!";
	public string COMBO_MISSION = "Combo Mode";
	public string COMBO_TEXT = "Combo";
	public string TEXT_TARGET = "Target";
	public string TUTORIAL_COMBO_MISSION = "Sir, you can train and improve your skills in Combo Mode. Use the weapons provided and get the highest kill Combos you can!";
	public string COMBO_MISSION_COMPLETE = "You've already completed all of the missions!";
	public string TUTORIAL_RANDOM_MISSION = "Oh, sir, Reward Mission is open! These missions have fantastic rewards on offer. Remember to check in often so you don't miss out.";
}
