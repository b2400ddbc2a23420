/*
 * Sets the English text for the string members inherited from TextNames, all inside the
 * constructor, so the text is in place as soon as an instance exists. Most members hold whole
 * messages. Others are fragments with leading or trailing spaces for joining with a number or a
 * name. Many arrays hold one entry per category, title, map or tutorial step, so their order and
 * length carry meaning. Nothing is read from assets; every value here is a literal.
 */
using UnityEngine;

public class TextNamesEnglish : TextNames
{
    public TextNamesEnglish()
    {
        // Each line overwrites an inherited member, so a member not assigned here keeps whatever
        // value the base class gives it.
        NETWORK_ERROR = "Network Timeout! Please check your connection.";
        SERVER_MAINTENANCE = "The system is currently undergoing maintenance. Please login again later.";
        NEW_PACKAGE = "An old version of the game is installed on your device. Would you like to uninstall it now? All of your data will be saved.";
        NO_REFRESH_TASK = "You have finished all tasks and can't refresh now.";
        REFRESH_TASK_COST = "are needed to refresh tasks.";
        CONNECT_FB_ERROR = "Unable to connect to Facebook. Please continue without logging into your account. Your game data and progress will still be saved.";
        CHANGE_FB = "You've changed your accounts. Logging in with a new account will create a new game data file. Do you want to continue and login?";
        VERSION_CHECK_FAILED = "Version check failed. Try again?";
        DOWNLOAD_TIPS = "You are not connected to a Wi-Fi network. Would you like to continue downloading?";
        LOSE_WP_TIPS = "You will lose War Points. Are you sure?";
        WEAPON_OK = "Your weapons are suitable for the next mission.";
        DEVICE_OK = "Your devices are suitable for the next mission.";
        FP_LACK = "You don't have enough friend points!";
        GEMS_LACK = "You don't have enough Gems! Go and buy some gems now?";
        // Ends with a space after "Level", so a number can be appended directly: this text plus 12
        // reads "...until you've reached Level 12".
        RESEARCH_TIPS = "You can't research this device until you've reached Level ";
        UPDATE_NAME_TIPS = "Please enter your name. Or, you can click on the dice to find a random name.";
        // The 20-character limit exists only as wording here; this class does not enforce it.
        UPDATE_NAME_LIMITS = "Your name can include English characters and numbers. It can't exceed 20 characters in total.";
        GACHA_NO_CHANCES_TIPS = "There are no rewards left! Please try it again tomorrow";
        // Left and right pieces of one sentence: "Refreshing goods in the shop costs " + 20 + "
        // gems. Do you want to continue?" gives a single, correctly spaced message.
        REFRESH_GOODS_LEFT_COST = "Refreshing goods in the shop costs ";
        REFRESH_GOODS_RIGHT_COST = " gems. Do you want to continue?";
        GET_NEW_GUN = "You've just got a new gun, will you go to have a look?";
        BUY_TIPS = "Are you sure you want to buy this item?";
        // Begins with a space so a number goes in front: 500 followed by this text reads "500
        // coins are needed to upgrade this item!". FULL_WP_COST_TIPS on the next line follows the
        // same pattern.
        UPGRADE_WEAPON_TIPS = " coins are needed to upgrade this item!";
        FULL_WP_COST_TIPS = " gems are needed to full your warPoint!";
        NO_WEAPON_TIPS_1 = "You don't have this kind of weapon. Do you want to go to the shop to have a look?";
        NO_WEAPON_TIPS_2 = "You don't have this kind of weapon yet.";
        PUT_DEVICE_TIPS = "You'd better drag or click to put a device first!";
        WP_FULL_TIPS = "Your War Points is full!";
        // The gem amount is written into the text rather than inserted, so it has to be edited
        // here if the granted amount changes. The same holds for UPGRADE_APK_REWARD.
        GET_BIND_GEMS = "Congratulations! You've got 30 Gems.";
        ENERGY_LOW = "Your energy is too low!";
        PUT_DEVICE_FORBIDDEN = "You can't place a device here! ";
        TITLE_LEVEL_UP = "Title Level Up! ";
        REFUEL_LACK = "Insufficient Refuel Points!";
        RESEARCH_OK = "Research complete!";
        UPGRADE_OK = "Upgrade complete!";
        BACK_MISSION_TIPS = "You can't enter a mission until you've finished the tutorial.";
        // Has spaces at both ends, so text joined before and after it, such as a building name and
        // a requirement, stays separated.
        BUILDING_OPEN_TIPS = " will open after you reach ";
        SOLD_OUT_TIPS = "That item is sold out!";
        SELECT_ITEM = "Select the item you want to buy first.";
        PURCHASE_SUCCESS = "Item Purchase Successful!";
        UPGRADE_APK_REWARD = "APK upgrade game success,you get 30 Gems!";
        QUIT_TIPS = "Are you sure you want to quit?";
        REGIST_TIPS = "You need to register first!";
        SALE_GUN = "You will get the following rewards";
        BIND_TIPS = "Login with Facebook or Google+ to save your game data and you can claim the following bonuses.";
        EXCHANGE_TEXT = "Would you like to exchange the items below?";
        // Two sentences joined by '&', which is stored as part of the text. The counts 3 and 10
        // are literal and are not filled in from game values.
        ADD_WARPOINT_TEXT = "You have 3 free chances to fuel up your War Points everyday.&You can spend 10 gems to fuel up your War Points!";
        // Joined around a gem count: this text + 10 + REVIVE_TIPS_RIGHT reads "...Or you can use
        // 10 gems to be revived directly." It also contains '&' between its two sentences.
        REVIVE_TIPS_LEFT = "You have 3 free chances to revive yourself. &Or you can use ";
        REVIVE_TIPS_RIGHT = " gems to be revived directly.";
        NO_COMRADES_TIPS = "No comrades found. Still connecting ... ";
        RATE_WINDOW_TEXT = "Please rate Zombie Evil 2 on Google Play and help us improve the game!";
        SKILL_UNLOCK_TIPS = "Sir, I've restored some of the armored vehicle's systems. You can try it out during battle. It can be found on your skills panel.";
        TITLE_CONDITION = "Obtain new titles by completing missions or making purchases.";
        INPUT_NAME_TIPS = "Enter your name below";
        LOGIN_BIND_TEXT = "Login with Facebook or Google+ to save your progress";
        TITLE_REWARD_GOT = "Reward";
        TITLE_GACHA_GOT = "you've won";

        CHOOSE_METHOD = "Choose your class";
        DOWNLOAD_COMMON_ASSETS = "Loading common assets";
        LOGON = "Logging on...";
        GET_GAME_DATA = "Get game data";
        CHECK_UPDATE = "Checking for updates";
        CHECK_RESOURCES_UPDATE = "Checking for resource updates";
        CHECK_USA_ASSETS = "Checking USA assets";
        CHECK_RUSSIA_ASSETS = "Checking Russia assets";

        REFRESH_SHOP_TIME_TEXT = "Refresh Time left: ";
        TITLE_ITEM_GOT = "item";
        TITLE_LOGIN_BONUS = "login bonus";
        TITLE_LOGON = "login";
        TITLE_TITLE = "Title";
        TITLE_SETTINGS = "settings";
        TITLE_HELP = "help";
        TITLE_NOTICE = "notice";
        TITLE_TICKETS = "tickets";
        TITLE_GEMS = "gems";
        TITLE_TASK = "daily tasks";
        TITLE_ADD_WP = "add warpoint";
        UPGRADE = "upgrade";
        RESEARCH = "research";
        TITLE_CONTINUE = "continue";
        ZOMBIE_ATTACK = "Attack";
        ZOMBIE_HP = "Hit Point";
        ZOMBIE_SPEED = "Speed";
        TITLE_INFORMATION = "information";

        // The run of spaces between the label and the parenthesis is part of the stored string, so
        // it appears wherever the text is shown.
        GAME_ID = "Game ID:                      (Remember your Game ID)";

        // The five stat labels from DAMAGE to SPECIALITY are repeated, in the same order, as the
        // entries of GUN_PRO_ARRAY further down.
        FIRE_POWER_TEXT = "Firepower(MAX)";
        DAMAGE = "Damage";
        FIRE_RATE = "Fire Rate";
        CLIP_SIZE = "Clip Size";
        RELOAD_RATE = "Reload Rate";
        SPECIALITY = "Speciality";
        DAMAGE_DES = "The damage caused by one shot.";
        // The _1 descriptions speak of shots and reload time, while the _2 descriptions cover the
        // same stats in terms of energy.
        FIRERATE_DES_1 = "The speed with which a weapon can fire.";
        CLIPSIZE_DES_1 = "The number of shots that can be fired without reloading.";
        CLIPSIZE_DES_2 = "The maximum amount of energy that can be fired.";
        RELOAD_DES_1 = "The time needed to reload in seconds.";
        RELOAD_DES_2 = "Energy regeneration value per second.";
        SPECIAL_DES_1 = "Increased chance of inflicting double damage!";
        SPECIAL_DES_2 = "Increased attacking range.";
        SPECIAL_DES_4 = "The width of the laser will increase.";

        // Padded fragments for building one line: "Recommended: " + 1200 + " Firepower " keeps a
        // space on each side of the number.
        RECOMMEND_TEXT = "Recommended: ";
        FIRE_POWER = " Firepower ";
        STARS_TEXT = " stars ";

        // EXCHANGE, FOR_TEXT and POINTS_SECONDS carry their own edge spaces so amounts can sit
        // between them. The "3 seconds" interval in POINTS_SECONDS is literal text.
        EXCHANGE = "Exchange ";
        POINTS_SECONDS = " points every 3 seconds.";
        FOR_TEXT = " for ";
        MY_FRIENDS = "Friends";
        INVITED_TEXT = "invited";
        RATE_NOW = "RATE NOW";
        LATER = "LATER";
        REMIND_ME = "DON'T REMIND ME";
        RATE_FOR_US = "RATE FOR US";
        INCREASE_TO = "increased to";
        WARPOINT_FILLED_UP = "War Points Filled Up";
        LEVELUP_REWARDS = "REWARDS";
        ATTENTION = "ATTENTION!";
        WEATHER_TITLE = "Our Weather";

        GET_MORE_FRIENDS = "Login with Facebook to get more friends!";

        GEMS = "Gems";
        CRYSTALS = "Crystals";
        COINS = "Coins";
        TICKETS = "Tickets";
        FRIEND_POINTS = "Friend Points";
        WAR_POINTS = "War Points";
        REFUEL_POINTS = "Refuel Points";
        HEALTH_POINTS = "Health Points";
        // Both start with a space so they can follow a number directly: 5 + TEXT_SECONDS reads "5
        // seconds".
        TEXT_SECONDS = " seconds";
        TEXT_POINTS = " points";
        GO_BUTTON = "go";
        CONFIRM_BUTTON = "confirm";
        TAP_TO_CONTINUE = "tap to continue";
        EQUIP_BUTTON = "equip";
        GUEST_BUTTON = "guest";
        EQUIPPED_TAG = "equipped";
        OK_BUTTON = "ok";
        FREE_ADD_BUTTON = "free add";

        CHECK_BUTTON = "check";
        NOTIFICATION_BUTTON = "notification";
        QUIT_BUTTON = "quit";
        RATE_BUTTON = "rate";
        GOT_BUTTON = "got";
        OWNED_BUTTON = "owned";
        BASE_BUTTON = "base";
        NEXT_BUTTON = "next";
        RETRY_BUTTON = "retry";
        START_BUTTON = "start";
        BUY_BUTTON = "buy";
        FREE_BUTTON = "free";
        FREE_GEMS = "free gems";
        MISSION = "mission";

        CASINO = "Casino";
        LABORATORY = "Laboratory";
        ORDNANCE = "Ordnance";
        SHOP = "Shop";
        CONNECTED_BT = "connected";
        DISCONNECTED_BT = "disconnected";
        INVITE_BUTTON = "invite";
        FRIENDS_BUTTON = "friends";
        GET_REWARD_BT = "reward";
        SALE_BUTTON = "sell";
        SOLD_OUT_BUTTON = "sold out";
        ADD_WARPOINT_BT = "add WarPoint";
        LIKE_BUTTON = "like";
        FRONTLINE = "Frontline";

        // Four weapon categories. WEATHER_TIPS_ARRAY also has four entries: three each name one
        // gun type and the fourth concerns devices.
        GUN_CAREGORY_ARRAY = new string[] { "MachineGun", "FlameGun", "GrenadeGun", "LaserGun" };
        // Three separate refusal reasons for a revive, one per entry.
        REVIVE_FAILED_ARRAY = new string[] { "You can only be revived by sharing after linking with Facebook.", "You only have 3 free chances to revive yourself everyday.", "Your can only revive once in one battle."};
        // TITLE_NAME_ARRAY and TITLE_DES_ARRAY are parallel: index 0 pairs "Soldier" with the
        // zombie-killing line and index 3 pairs "Doctor" with the healing line. The TITLE_SKILL
        // arrays below use the same four positions.
        TITLE_NAME_ARRAY = new string[] { "Soldier", "Mechanic", "Researcher", "Doctor" };
        TITLE_DES_ARRAY = new string[] { "Killing zombies is your primary duty.", "Mechanic is vital in the fight against the zombies.", "Researcher is one of the most powerful weapons.", "Heal your friends while fighting your enemies." };
        FAIL_MISSION_TIPS_ARRAY = new string[] { "Sir, you can go back to previous missions to collect more coins and accumulate experience.", " " };
        MATERIAL_GET_ARRAY = new string[] { "Get in LA, Washington.", "Get in Moscow, St. Petersburg.", "Get in Yekaterinburg, Detroit, Novosibirsk. ", "Get in Yekaterinburg, Detroit, Novosibirsk." };
        // Seven series names, and each MAP_SERIES_n_ARRAY below holds seven area names. By
        // content, n runs 1 to 7 against series positions 0 to 6; for example, MAP_SERIES_4_ARRAY
        // lists Washington areas and "Washington" is at index 3.
        MAP_SERIES_ARRAY = new string[] { "LA", "Moscow", "Yekaterinburg", "Washington", " Detroit", "St. Petersburg", "Novosibirsk" };
        MAP_SERIES_1_ARRAY = new string[] { "Downtown", "Hollywood", "Mojave", "Echo Park", "Santa Monica", "Union Station", "Edwards" };
        MAP_SERIES_2_ARRAY = new string[] { "Red Square", "Gorky Park", "Arbat", "DKhimki Forest", "Garden Ring", "Kursky Station", "Kuskovo Park" };
        MAP_SERIES_3_ARRAY = new string[] { "National Park", "Yeltsina Street", "Circus", "Ural Forest", "Deer Streams", "Kirov Square ", "Main Station" };
        MAP_SERIES_4_ARRAY = new string[] { "Georgetown", "President's Park", "The Yards", "M Street", "Columbia Road", "Lincoln Memorial", "Union Station" };
        MAP_SERIES_5_ARRAY = new string[] { "Hart Plaza", "8 Mile Road", "Palmer Park", "Belle Isle", "Midtown", "Westland", "Lake Erie" };
        MAP_SERIES_6_ARRAY = new string[] { "Lake Ladoga", "Field of Mars", "Kupchino", "Moskovsky Station", "Nevsky Prospect", "Alexander Garden", "Ring Road" };
        MAP_SERIES_7_ARRAY = new string[] { "Lenin Square", "Nautilus", "Central Park", "Highway", "Krasny Avenue", "Station", "Zorge Street" };
        WEATHER_TIPS_ARRAY = new string[] { "A fierce sandstorm is going to hit the area! It will limit visibility and make aiming Machine Guns more difficult.", "A light mist is rolling into the area which will have a detrimental effect on Laser Guns.", "Some light rain is on its way to this area.Your Flame Guns won't work at 100%.", "Some snow clouds are moving into the area which will increase the cost of deploying devices. " };
        // Twenty standalone tips with no positional pairing, so entries can be added or removed
        // without shifting any other array.
        LOADING_TIPS_ARRAY = new string[] { "Can't pass the mission? Upgrade your firepower and devices.", "Some missions require you to switch weapons quickly to kill all the zombies. ", "Select a suitable friend to take into battle. Their help will have a big effect. ", "Pay attention to the cooldown period of your skills. ", "Each weapon has four different qualities,represented by different colors: White, Green, Purple and Orange.", "To research devices, you must have the right materials. ", "Every day, you have one free chance to play at the Casino.", "Almost every item can appear in the shop. Check in at the shop regularly!", "Gems, Coins, Crystals and Friend Points can be exchanged at the shop. ", "Upgrading weapons at the armory can be expensive, but it's both very effective and permanent.", " You can sell any weapons that you no longer need for coins and crystals.", "Turn on the sound effects to enjoy a totally immersive experience. ", "Login with Facebook to get more friends to join you in battle.  Your game will always be saved.", "In battle, pay attention to zombies with special abilities. They're the most dangerous!", "The more you fight, the more rewards you'll receive.", "The shop will sometimes sell promotional items at a big discount!", "Login every day to claim consecutive login rewards of coins and gems.", "Remember that if you lose a battle, you won't receive any rewards!", "To achieve victory, you need both skill and bravery!", "Keep an eye on the Zombie Evil Facebook page for more tips and community information." };
        PERSON_TYPE_ARRAY = new string[] { "COMMANDER", "SCIENTIST", "SHOPGIRL", "SERGEANT", "CASINOGIRL" };
        GUN_PRO_ARRAY = new string[] { "Damage", "Fire Rate", "Clip Size", "Reload Rate", "Speciality" };
        // LEFT and RIGHT arrays wrap a value per title: entry 1 gives "Reduces all skills'
        // cooldown times by " + 30 + " seconds.", and entry 3 gives "Regenerates hero's HP by 5
        // points every 3 seconds."
        TITLE_SKILL_DES_1_LEFT_ARRAY = new string[] { "Increases all weapons' firing rates by ", "Reduces all skills' cooldown times by ", "Increases your Refuel Point upper limit by ", "Regenerates hero's HP by " };
        TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[] { ".", " seconds.", " points.", " points every 3 seconds." };
        // One active-skill line per title, in the same order as TITLE_NAME_ARRAY.
        TITLE_SKILL_DES_2_ARRAY = new string[] { "Use your communicator to increase your firing rate by 100%.", "Use your communicator to call in drones.", "Use your communicator to reduce devices' cooldown time and regenerate devices' HP.", "Use your communicator to regenerate your HP." };

        TEXT_ON = "On";
        TEXT_OFF = "Off";
        // Eleven entries indexed by tutorial step. The string.Empty values at positions 1, 4, 6, 7
        // and 10 hold places so every later line keeps its index. Removing one would shift each
        // line after it.
        TUTORIAL_BUY_GUN_ARRAY = new string[] { "Not enough firepower. Go and buy a new weapon please.", string.Empty, "The MP5 is too weak. Let's take a look at the shop.", "Click this button to refresh the shop's goods.", string.Empty, "This is what we need! It has enough firepower. ", string.Empty, string.Empty, "OK, let's equip the new weapon.", "An MP5 isn't so useful now. Sell it for coins and crystals.", string.Empty };
        // Four lines in a fixed order, alternating between flame gun and machine gun instructions.
        CHANGE_GUN_ARRAY = new string[] { "A huge pack of Hounds! Switch to your Flame Gun and wipe them all out.", "Flame Guns use fuel. Every second your fuel points will slowly regenerate.", "It's close-range weapon. Switch to the Machine Gun to keep fighting.", "They're coming back! Get your Flame Gun ready!" };
        // Six step entries; positions 2 to 4 are empty placeholders that keep "Great!..." at index
        // 5.
        TUTORIAL_DEVICE_ARRAY = new string[] { "Sir, there's a new device that we can research.", "This Cannon is an extremely powerful device!", string.Empty, string.Empty, string.Empty, "Great! This device will be a huge help on the battlefield."};
        // Jagged array with one inner array per stage, each holding exactly two lines. Here there
        // are three stages.
        TUTORIAL_GACHA_ARRAYLIST = new string[][] { new string[] { "Hey, is this our big hero? I'll give you a free try!", "There's even a casino here. Why not try your luck?" }, new string[] { "Every day, there are 14 prizes to be won and each day you have one free chance to win! ", "As long as you have enough prize vouchers, you can always get the things you want." }, new string[] { "Amazing luck! Congratulations!", "The casino is still under construction. In future, more games and activities will be added." } };
        // Two stages of two lines each. The second line of stage 0 joins its two numbered points
        // with a stored '&'.
        TUTORIAL_TITLE_ARRAYLIST = new string[][] { new string[] { "Sir, all of the titles are displayed here. You can select one as your battlefield title. ", "1. Your title will combine with your friend's to produce a powerful effect.  &2. Also you can use your comrade's active skills. " }, new string[] { "Every Title can be acquired in its own unique way. Completing missions and winning battles will increase your Title's level. ", " The higher the level of your title, the bigger the effect it will have." } };
        // Six stages of two lines. The second slot is string.Empty in stages 1, 2, 3 and 5, so
        // every inner array keeps length two. The 4500 coin amount is literal text.
        TUTORIAL_TEC_ARRAYLIST = new string[][] { new string[] { "You want to transform your weapons? Then come over to this place.", "Ordnance is the place to improve your weapon technology. You can use gold to upgrade your weapon technology." }, new string[] { "Upgrading weapon technologies will improve and strengthen your weapons' capabilities and attributes. After upgrading, battles will be even more intense, so you definitely need to do it! ", string.Empty }, new string[] { " Let's try it out!", string.Empty }, new string[] { " OK! You need 4500 coins. Just click here to upgrade.", string.Empty }, new string[] { "Well done! Now you can go and upgrade all of your weapons. Anytime you run into problems, come and find me!", "All of your Machine Guns' firepower and max. potential firepower levels have now increased." }, new string[] { "It seems you're not ready yet. No problem, just go and keep fighting to get more gold.",string.Empty } };
        LIKE_TIPS = "If you like Zombie Evil 2, please help us by 'Liking' our pages.";
        START_BATTLE_TIPS = "Sir, your ability has been upgraded. Go and test it in battle immediately!";
        DAY_TEXT = "Day ";
        FIRST_PURCHASE = "First Purchase Bonus!";
        ADS_REMOVE = "Ads Removed!";
        GEMS_SHOP_TIPS = "Buy everything here!";
        GEMS_CASINO_TIPS = "Try your luck here!";
        DRAG_TIPS = "Drag to aim and fire!";
        GAP_TIPS = "There is a gap, Drag or click your device to plug it.";
        CRYSTAL_DES = "Special materials for upgrade devices and weapons";
        // Three consecutive pieces of one download prompt, stored separately so other text can be
        // placed between them.
        NEW_ASSETS_LEFT_TIPS = "A new series";
        NEW_ASSETS_MIDDLE_TIPS = "is ready to play! New  resources must be downloaded";
        NEW_ASSETS_RIGHT_TIPS = "Download now? It's best to download in a wi-fi area.";
        GAME_OVER_TIPS = "Better luck next time! Maybe you should upgrade your weapons and devices.";
        PASSIVE_SKILL = "passive skill";
        TICKETS_TIPS = "Here are your tickets. ";
        FREE_TIPS = "Try your luck. This time's free!";

        HAVE_DATA_TIPS = " This account already has saved game data. Click OK to load this data.";
        NETWORK_FAIL_TEXT = "Network error. Please login again.";

        POWER_GO_TIPS = "I'd suggest upgrading for more power. Join the battle anyway?";
        VIDEO_TIPS = "videos are not available now,please try it later";

        // TEXT_CLAIM and TEXT_CLAIMALL are button labels, and TEXT_REMAININGGIFTS is a header for
        // the gift count.
        TEXT_CLAIM = "claim";
        TEXT_CLAIMALL = "claim all";
        TEXT_PRESENT = "gifts";
        TEXT_REMAININGGIFTS = "Remaining Gifts";
        // LOCK_WARNING ends with a space and LOCL_WARING_SECOND starts with one, so a section name
        // fits between them: "...previous section " + "Downtown" + " before entering this area."
        LOCK_WARNING = "You must complete the previous section ";
        LOCL_WARING_SECOND = " before entering this area.";
        PREVIOUR_STAGE_TIPS = "You can play through previous stages to earn cash and gain experience.";

        // Eight tutorial lines read by step index. Each step after the first continues from the
        // line before it.
        TUTORIAL_HALLOWEEN_ARRAY = new string[] { "Sir, we've discovered a previously unknown area!", "Here, you'll run into all sorts of new enemies. Eliminate them to collect Souls, which can be exchanged for special Halloween weapons.", "OK, enough chit-chat. Let's start the first Halloween battle!", "Awesome! Well done. You've already collected enough Souls for a new weapon. Go and exchange them now!", "Here you can exchange Souls for amazing new weapons.", "Every time you collect a certain number of Souls, you can use them to get special Halloween weapons.", "Sir, keep your finger pressed down.", "The converter is processing the Souls. Let's see what you've got!" };
        HALLOWEEN_TIPS_TASK = "You've already reached today's limit.";
        HALLOWEEN_TIPS_SOUL = "You don't have enough Souls!";
        HALLOWEEN_TIPS_NO_SOUL = "You need to first enter Souls.";
        HALLOWEEN_TIPS_LOCK = "The Soul Converter hasn't yet been unlocked.";
        // Ten task names: four Ghost Town, three Fairground and three Cemetery, numbered within
        // each place.
        HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[] { "Ghost Town 1", "Ghost Town 2", "Ghost Town 3", "Ghost Town 4", "Fairground 1", "Fairground 2", "Fairground 3", "Cemetery 1", "Cemetery 2", "Cemetery 3" };
        HALLOWEEN_SHOP_BT = "Exchange";
        HALLOWEEN_GO_BT = "Enter";
        HALLOWEEN_TEXT = "Halloween";
        // Left and right pieces around a gem count; the right piece begins with a space before
        // "gems".
        HALLOWEEN_RESTORE_TEXT_LEFT = "Use";
        HALLOWEEN_RESTORE_TEXT_RIGHT = " gems to restore plays?";
    }
}
