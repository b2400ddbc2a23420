/*
 * Holds German user-interface text: one parameterless constructor assigns every value, and none of
 * the assigned fields is declared here, so all of them come from the TextNames base. There are no
 * methods and no logic, so an instance is complete as soon as construction ends. Many values are
 * fragments with a leading or trailing space that read as a sentence only when joined with a
 * number or another fragment. The arrays carry meaning by position, so their order and length
 * matter as much as their wording.
 */
using System;

/// <summary>
/// Adds no members of its own and only changes inherited field values, so code holding a TextNames
/// reference to an instance reads the German text after construction.
/// </summary>
public class TextNamesGerman : TextNames
{
    /// <summary>
    /// Runs after the TextNames constructor, so each assignment below replaces whatever the base
    /// stored in that field, and a field not assigned here keeps the base value. No assignment
    /// reads another field, so the order of the statements has no effect on the result.
    /// </summary>
    public TextNamesGerman()
    {
  this.NETWORK_ERROR = "Netzwerk Timeout! Bitte überprüfe Deine Verbindung.";
  this.SERVER_MAINTENANCE = "Das System wird zur Zeit gewartet. Bitte melde Dich später erneut an.";
  this.NEW_PACKAGE = "Suche das alte Paket in Deinem Waffe, das alte Paket jetzt deinstallieren?";
  this.NO_REFRESH_TASK = "Du musst alle Aufgaben erledigen und kannst Dich jetzt nicht ausruhen";
  // Starts in lower case with no leading space, so it completes a sentence only after a preceding
  // cost, and any space before it has to come from the code that joins them.
  this.REFRESH_TASK_COST = "zum Aufgabenakualisieren benötigt.";
  this.CONNECT_FB_ERROR = "Unfähig, zu Facebook zu verbinden. Bitte mache, ohne Dich in Deinem Konto anzumelden, weiter. Deine Spieldaten und der Stand werden dennoch gespeichert";
  this.CHANGE_FB = "Du hast Dein Facebook Konten geändert. Wenn Du Dich mit dem neuen Konto einloggst, werden neue Spieldaten erstellt. Möchtest Du weitermachen und einloggen?";
  this.VERSION_CHECK_FAILED = "Versionskontrolle fehlgeschlagen. Nochmal versuchen?";
  this.DOWNLOAD_TIPS = "Du bist nicht mit einem WiFi-Network verbunden. Willst Du den Download fortsetzen?";
  this.LOSE_WP_TIPS = "Du wirst Kriegpunkte verlieren. Bist Du sicher?";
  this.WEAPON_OK = "Deine Waffen sind für die nächste Mission geeignet.";
  this.DEVICE_OK = "Deine Geräte sind für die nächste Mission geeignet.";
  this.FP_LACK = "Du hast nicht genug Freundpunkte!";
  this.GEMS_LACK = "Du hast nicht genug Edelsteine! Jetzt Edelsteine kaufen?";
  // Ends with "Level " including the trailing space, so appending a level number such as 12 gives
  // "...bis Du erreicht hast Level 12" without extra spacing.
  this.RESEARCH_TIPS = "Du kannst das Gerät nicht durchsuchen bis Du erreicht hast Level ";
  this.UPDATE_NAME_TIPS = "Bitte gib Deinen Namen ein oder klicken Sie auf den Würfel um einen zufälligen Namen zu erhalten.";
  // The limit of 20 characters is only stated in the text; nothing in this class checks a name's
  // length.
  this.UPDATE_NAME_LIMITS = "Dein Name kann englische Zeichen und Nummern enthalten. Er kann maximal 20 Zeichen lang sein.";
  this.GACHA_NO_CHANCES_TIPS = "Es ist keine Belohnung mehr übrig. Bitte versuche es morgen erneut";
  // This and the next value frame a gem cost, and neither has a space at the join. Placing 50
  // between them therefore needs a space on each side to read "Waren im Shop aufzufüllen kostet 50
  // Edelsteine. Willst Du fortfahren?".
  this.REFRESH_GOODS_LEFT_COST = "Waren im Shop aufzufüllen kostet";
  this.REFRESH_GOODS_RIGHT_COST = "Edelsteine. Willst Du fortfahren?";
  this.GET_NEW_GUN = "Du hast gerade eine neue Waffe bekommen, willst Du sie Dir ansehen?";
  this.BUY_TIPS = "Du willst diesen Artikel wirklich kaufen?";
  // This and the next value begin with a space, so a preceding amount such as 300 joins directly
  // to give "300 um den Artikel upzugraden werden Coins benötigt!".
  this.UPGRADE_WEAPON_TIPS = " um den Artikel upzugraden werden Coins benötigt!";
  this.FULL_WP_COST_TIPS = " es werden Edelsteine benötigt um den WarPoint zu ergänzen!";
  this.NO_WEAPON_TIPS_1 = "Du hast keine solche Waffe. Möchtest Du sie Dir im Laden ansehen?";
  this.NO_WEAPON_TIPS_2 = "Du hast bisher noch keine solche Waffe.";
  this.PUT_DEVICE_TIPS = "Du ziehst oder klickst, um das Gerät zuerst aufzustellen!";
  this.WP_FULL_TIPS = "Dein Kriegpunkt ist voll!";
  // The amount 30 is fixed inside the text; this class reads no reward value, so the message does
  // not follow any other setting.
  this.GET_BIND_GEMS = "Gratulation! Du erhältst 30 Edelsteine.";
  this.ENERGY_LOW = "Deine Energie ist zu niedrig!";
  this.PUT_DEVICE_FORBIDDEN = "Du kannst keine Waffe hierhin stellen!";
  this.TITLE_LEVEL_UP = "Titel Level Up! ";
  this.REFUEL_LACK = "Zu wenig Tankpunkte!";
  this.RESEARCH_OK = "Forschung beendet!";
  this.UPGRADE_OK = "Upgrade beendet";
  this.BACK_MISSION_TIPS = "Du kannst auf keine Mission gehen, wenn Du das Tutorial nicht beendet hast";
  // Has a space at both ends so it can sit between a building name and a level value without
  // further spacing, for example "Labor wird geöffnet nachdem Du erreichst 5".
  this.BUILDING_OPEN_TIPS = " wird geöffnet nachdem Du erreichst ";
  this.SOLD_OUT_TIPS = "Dieser Artikel ist ausverkauft!";
  this.SELECT_ITEM = "Wähle den Artikel aus, den Du zuerst kaufen willst";
  this.PURCHASE_SUCCESS = "Artikelkauf erfolgreich!";
  // Like the bind message above, the 30 gems are literal text and not derived from any value.
  this.UPGRADE_APK_REWARD = "APK Spielupgrade erfolgreich. Du erhältst 30 Edelsteine";
  this.QUIT_TIPS = "Bist Du sicher, dass Du aufhören möchtest?";
  this.REGIST_TIPS = "Du musst Dich erst registrieren";
  this.SALE_GUN = "Du bekommst die nachfolgenden Belohnungen";
  this.BIND_TIPS = "Melde Dich mit Facebook oder Google+ an um Deine Spieldaten zu sichern und die folgenden Bonusse einzufordern.";
  this.EXCHANGE_TEXT = "Möchtest Du die nachfolgenden Dinge eintauschen?";
  // The '&' between the two sentences and the counts "drei" and "10" are stored unchanged; this
  // class does no substitution, so any change to the real numbers needs a matching edit here.
  this.ADD_WARPOINT_TEXT = "Du hast täglich drei kostenlose Chancen um Deine WarPoints aufzuladen.&Du kannst mit 10 Edelsteinen bezahlen um die WarPoints aufzuladen!";
  // The left part ends with a space and the right part starts with one. Inserting a bare number
  // such as 5 gives "...Oder Du kannst nutzen 5 Edelsteine um sich sofort zu erholen.", and
  // padding the number with spaces would double them.
  this.REVIVE_TIPS_LEFT = "Du hast 3 kostenlose Chancen um Dich zu erholen. &Oder Du kannst nutzen ";
  this.REVIVE_TIPS_RIGHT = " Edelsteine um sich sofort zu erholen.";
  this.NO_COMRADES_TIPS = "Keine Kameraden gefunden. Verbinde noch ... ";
  this.RATE_WINDOW_TEXT = "Bewerte bitte Zombie Evil 2 auf Google Play und helfe uns, das Spiel zu verbessern!";
  this.SKILL_UNLOCK_TIPS = "Sir, ich habe einige Systeme der bewaffneten Fahrzeuge wiederhergestellt. Du kannst es während des Kampfes ausprobieren. Du findest es in der Fähigkeitenanzeige.";
  this.TITLE_CONDITION = "Du erhältst für durchgeführte Missionen oder Käufe Titel";
  this.INPUT_NAME_TIPS = "Bitte gib unten Deinen Namen ein";
  this.LOGIN_BIND_TEXT = "Melden Dich mit Facebook oder Google+ an um Deinen Fortschritt zu sichern";
  this.CHOOSE_METHOD = "Wählen Deinen Kurs aus";
  this.DOWNLOAD_COMMON_ASSETS = "Lade allgemeines Vermögen";
  this.LOGON = "Anmeldung läuft ... ";
  this.GET_GAME_DATA = "Erhalte Spieldaten";
  this.CHECK_UPDATE = "Checking for Updates";
  this.CHECK_RESOURCES_UPDATE = "Checking for Quell-Updates";
  this.CHECK_USA_ASSETS = "Checking USA Vermögen";
  this.CHECK_RUSSIA_ASSETS = "Checking Russisches Vermögen";
  this.REFRESH_SHOP_TIME_TEXT = "Erholungszeit übrig: ";
  this.TITLE_REWARD_GOT = "Belohnung erhalten";
  this.TITLE_ITEM_GOT = "Artikel erhalten";
  this.TITLE_GACHA_GOT = "Du hast gewonnen";
  this.TITLE_LOGIN_BONUS = "Anmeldebonus";
  this.TITLE_LOGON = "anmelden";
  this.TITLE_TITLE = "Titel";
  this.TITLE_SETTINGS = "Einstellung";
  this.TITLE_HELP = "Hilfe";
  this.TITLE_NOTICE = "Bemerkung";
  this.TITLE_TICKETS = "Eintrittskarten";
  this.TITLE_GEMS = "Edelsteine";
  this.TITLE_TASK = "tägl. Aufgaben";
  this.TITLE_ADD_WP = "WarPoint dazu";
  this.UPGRADE = "Upgrade";
  this.RESEARCH = "forschen";
  this.TITLE_CONTINUE = "weitermachen";
  this.ZOMBIE_ATTACK = "Angriff";
  this.ZOMBIE_HP = "Treffer Punkt";
  this.ZOMBIE_SPEED = "Tempo";
  this.TITLE_INFORMATION = "Information";
  // The run of spaces is part of the value and separates the label from the reminder within one
  // string, so trimming or reflowing it changes how the two phrases sit.
  this.GAME_ID = "Spiel-ID:                     Behalte Deine Spiel-ID";
  this.FIRE_POWER_TEXT = "Feuerpower(MAX)";
  this.DAMAGE = "Schaden";
  this.FIRE_RATE = "Feuerrate";
  this.CLIP_SIZE = "Gurtgröße";
  this.RELOAD_RATE = "Ladegeschw.";
  this.SPECIALITY = "Spezialität";
  this.DAMAGE_DES = "Der durch einen Schuss verursachte Schaden.";
  this.FIRERATE_DES_1 = "Die Geschwindigkeit, mit der eine Waffe feuern kann.";
  // The _1 descriptions speak of shots and reloading, and the _2 descriptions of energy and
  // regeneration, so each pair offers two wordings for the same stat.
  this.CLIPSIZE_DES_1 = "Die Anzahl von Schüssen, die ohne Nachladen gefeuert werden können.";
  this.CLIPSIZE_DES_2 = "Die maximale Energiemenge, die verschossen werden kann.";
  this.RELOAD_DES_1 = "Die benötigte Zeit für Wiederaufladung in Sekunden.";
  this.RELOAD_DES_2 = "Energieerneuerungswert pro Sekunde.";
  this.SPECIAL_DES_1 = "Vermehrte Chance, einen doppelten Schaden anzurichten!";
  this.SPECIAL_DES_2 = "Erhöhter Angriffsbereich";
  this.SPECIAL_DES_4 = "Die Breite des Lasers wird sich erhöhen";
  this.RECOMMEND_TEXT = "Empfohlen: ";
  // FIRE_POWER and STARS_TEXT are padded on both sides and FOR_TEXT likewise, so they can go
  // between two values. EXCHANGE has only a trailing space, so it goes before a value.
  this.FIRE_POWER = " Feuerpower ";
  this.STARS_TEXT = " Sterne ";
  this.EXCHANGE = "Umtausch ";
  // The "3 Sekunden" interval is literal text, and the leading space lets it follow a number, for
  // example "5 Punkte alle 3 Sekunden.".
  this.POINTS_SECONDS = " Punkte alle 3 Sekunden.";
  this.FOR_TEXT = " für ";
  this.MY_FRIENDS = "Meine Freunde";
  this.INVITED_TEXT = "eingeladen";
  this.RATE_NOW = "BEWERTEN";
  this.LATER = "SPÄTER";
  this.REMIND_ME = "JETZT NICHT";
  this.RATE_FOR_US = "STIMME FÜR UNS";
  this.INCREASE_TO = "vergrößert auf";
  this.WARPOINT_FILLED_UP = "WarPoints aufgefüllt";
  this.LEVELUP_REWARDS = "BELOHNUNGEN";
  this.ATTENTION = "ACHTUNG!";
  this.WEATHER_TITLE = "Unser Wetter";
  this.GET_MORE_FRIENDS = "Melde Dich mit Facebook an, um mehr Freunde zu erhalten";
  this.GEMS = "Edelsteine";
  this.CRYSTALS = "Kristalle";
  this.COINS = "Münzen";
  this.TICKETS = "Tickets";
  this.FRIEND_POINTS = "Freundpunkte";
  this.WAR_POINTS = "WarPoints";
  this.REFUEL_POINTS = "Tankpunkte";
  this.HEALTH_POINTS = "Gesundpunkte";
  // Both units begin with a space, so a bare number joins directly, for example 15 followed by
  // this gives "15 Sekunden".
  this.TEXT_SECONDS = " Sekunden";
  this.TEXT_POINTS = " Punkte";
  this.GO_BUTTON = "gehe";
  this.CONFIRM_BUTTON = "Bestätige";
  this.TAP_TO_CONTINUE = "antippen, um weiterzumachen";
  this.EQUIP_BUTTON = "rüsten";
  this.GUEST_BUTTON = "Gast";
  this.EQUIPPED_TAG = "gerüstet";
  this.OK_BUTTON = "OK";
  this.FREE_ADD_BUTTON = "gratis dazu";
  this.CHECK_BUTTON = "prüfen";
  this.NOTIFICATION_BUTTON = "Benachrichtigung";
  this.QUIT_BUTTON = "aufhören";
  this.RATE_BUTTON = "Rate";
  this.GOT_BUTTON = "erhalten";
  this.OWNED_BUTTON = "besitzen";
  this.BASE_BUTTON = "Basis";
  this.NEXT_BUTTON = "weiter";
  this.RETRY_BUTTON = "wied.";
  this.START_BUTTON = "Start";
  this.BUY_BUTTON = "kaufen";
  this.FREE_BUTTON = "kostenlos";
  this.FREE_GEMS = "Gratis Edelsteine";
  this.MISSION = "Mission";
  this.CASINO = "Kasino";
  this.LABORATORY = "Labor";
  this.ORDNANCE = "Waffen ";
  this.SHOP = "Laden";
  this.CONNECTED_BT = "Verbunden";
  this.DISCONNECTED_BT = "Getrennt";
  this.INVITE_BUTTON = "einladen";
  this.FRIENDS_BUTTON = "Freunde";
  this.GET_REWARD_BT = "Belohn.";
  this.SALE_BUTTON = "verkaufen";
  this.SOLD_OUT_BUTTON = "ausverkauft";
  this.ADD_WARPOINT_BT = "füge hinzu WarPoint";
  this.LIKE_BUTTON = "like";
  this.FRONTLINE = "Frontlinie";
  // Four weapon categories, indices 0 to 3; reordering them changes which name a given index
  // returns.
  this.GUN_CAREGORY_ARRAY = new string[]
  {
   "Maschinengewehr",
   "Flammenwerfer",
   "Granatwerfer",
   "Lasergewehr"
  };
  // Three refusal texts selected by position; each index maps to one distinct reason, so the
  // array's order is part of its meaning.
  this.REVIVE_FAILED_ARRAY = new string[]
  {
   "Du kannst Dich nur durch Teilen erholen, wenn Du Dich mit Facebook verbunden hast.",
   "Du hast täglich nur 3 kostenlose Chancen Dich zu erholen.",
   "Du kannst Dich in einer Schlacht nur einmal erholen."
  };
  // TITLE_NAME_ARRAY and TITLE_DES_ARRAY both hold four entries in matching order: index 0's
  // description concerns killing zombies and defending the base, and index 1 names the mechanic.
  // Keep the two arrays the same length and edit them together.
  this.TITLE_NAME_ARRAY = new string[]
  {
   "Soldat",
   "Mechaniker",
   "Forscher",
   "Arzt"
  };
  this.TITLE_DES_ARRAY = new string[]
  {
   "Zombies zu töten und die Basis zu beschützen sind Deine vorrangigen Aufgaben.",
   "Der Mechanic ist überlebenswichtig im Kampf gegen die Zombies.",
   "Der Researcher ist einer der powervollsten Waffen die wir geben die Zombie-Bedrohung haben.",
   "Heile Deine Freunde während Du gegen die Feinde kämpfst."
  };
  // The second entry is a single space, not an empty string, so string.IsNullOrEmpty returns false
  // for it and it counts as present text.
  this.FAIL_MISSION_TIPS_ARRAY = new string[]
  {
   "Sir, Du kannst zu vorhergehenden Missionen zurückgehen, um mehr Coins zu sammeln und erfahrener zu werden.",
   " "
  };
  // Four entries in which the last two name the same cities; entries are kept separately so each
  // index still has its own string.
  this.MATERIAL_GET_ARRAY = new string[]
  {
   "Erhältst Du in LA, Washington.",
   "Erhältst Du in Moskau, St. Petersburg.",
   "Erhältst Du inYekaterinburg, Detroit, Novosibirsk. ",
   "Erhältst Du inYekaterinburg, Detroit, Novosibirsk."
  };
  // Seven region names. MAP_SERIES_n_ARRAY holds the stage names for the region at index n-1:
  // series 1 lists Hollywood and Santa Monica for "LA" at index 0, and series 4 lists Georgetown
  // and Lincoln Memorial for "Washington" at index 3.
  this.MAP_SERIES_ARRAY = new string[]
  {
   "LA",
   "Moskau",
   "Yekaterinburg",
   "Washington",
   " Detroit",
   "St. Petersburg",
   "Novosibirsk"
  };
  // Each series array has exactly seven stage names, and all seven series keep that same count, so
  // a stage index from 0 to 6 is valid in every series.
  this.MAP_SERIES_1_ARRAY = new string[]
  {
   "Stadtmitte",
   "Hollywood",
   "Mojave",
   "Echo Park",
   "Santa Monica",
   "Union Station",
   "Edwards"
  };
  this.MAP_SERIES_2_ARRAY = new string[]
  {
   "Red Square",
   "Gorky Park",
   "Arbat",
   "DKhimki Forest",
   "Garden Ring",
   "Kursky Station",
   "Kuskovo Park"
  };
  this.MAP_SERIES_3_ARRAY = new string[]
  {
   "National Park",
   "Yeltsina Straße",
   "Zirkus",
   "Ural Wald",
   "Deer Streams",
   "Kirov Platz ",
   "Hauptbahnhof"
  };
  this.MAP_SERIES_4_ARRAY = new string[]
  {
   "Georgetown",
   "Präsidentenpark",
   "The Yards",
   "M Street",
   "Columbia Road",
   "Lincoln Memorial",
   "Union Station"
  };
  this.MAP_SERIES_5_ARRAY = new string[]
  {
   "Hart Plaza",
   "8 Mile Road",
   "Palmer Park",
   "Belle Isle",
   "Midtown",
   "Westland",
   "Lake Erie"
  };
  this.MAP_SERIES_6_ARRAY = new string[]
  {
   "Lake Ladoga",
   "Field of Mars",
   "Kupchino",
   "Moskovsky Station",
   "Nevsky Prospect",
   "Alexander Garden",
   "Ringstraße"
  };
  this.MAP_SERIES_7_ARRAY = new string[]
  {
   "Leninplatz",
   "Nautilus",
   "Central Park",
   "Highway",
   "Krasny Allee",
   "Bahnhof",
   "Zorge Straße"
  };
  // Four weather warnings, each naming the weapon or cost it affects. The text order does not
  // follow GUN_CAREGORY_ARRAY: index 1 here mentions lasers, while lasers are index 3 there.
  this.WEATHER_TIPS_ARRAY = new string[]
  {
   "Ein furchtbarer Sandsturm wird die Gegend treffen! Er wird die Sichtweite beschränken und es schwierig machen, mit den Maschinengewehren genau zu zielen.",
   "Ein leichter Nebel kommt auf die Gegend zu, was einen nachteiligen Effekt auf die Lasergewehre haben wird.",
   "Ein leichter Regen kommt in die Gegend. Deine Flammenwerfer werden nicht 100 %ig funktionieren.",
   "Einige Schneewolken bewegen sich in die Gegend, was die Kosten, um die Geräte auszurüsten, erhöht. "
  };
  // Twenty tips at indices 0 to 19; several keep trailing or leading spaces as part of their
  // values. Adding or removing a tip changes the array's Length and shifts every later index.
  this.LOADING_TIPS_ARRAY = new string[]
  {
   "Du kannst die Mission nicht bestehen? Verbessere Deine Feuerkraft und Vorrichtungen.",
   "Einige Missionen erfordern, dass Du Waffen schnell auswechselst, um schnell alle Zombies zu töten. ",
   "Wähle einen geeigneten Freund aus, den Du in die Schlacht mitnimmst. Ihre Hilfe wird eine große Wirkung haben. ",
   "Achte auf die Abkühlzeit für Deine Fähigkeiten. ",
   "Jede Waffe hat vier verschiedenen Qualitäten, die mit verschiedenen Farbendargestellt werden: Weiß, Grün, Violett und Orange.",
   "Um Vorrichtungen zu erfinden, musst Du die richtigen Materialien haben. ",
   "Jeden Tag hast Du eine kostenlose Chance, im Kasino zu spielen.",
   "Fast jedes Teil kann im Laden erscheinen. Besuche den Laden regelmäßig!",
   "Edelsteine, Münzen, Kristalle und Freundpunkte können im Laden umgetauscht werden.  ",
   "Das Verbessern von Waffen im Arsenal kann teuer sein, aber beides ist sehr effektiv und permanent.",
   " Du kannst Waffen, die Du nicht mehr länger benötigst, für Münzen und Kristalle verkaufen.",
   "Schalte die Sound-Effekte ein, um eine tiefgehende Erfahrung zu genießen. ",
   "Anmeldung mit Facebook, mehr Freunde zu erhalten, die Dich in die Schlacht begleiten..  Dein Spiel wird immer abgespeichert.",
   "In der Schlacht musst Du auf Zombies mit besonderen Fähigkeiten achten. Die sind die gefährlichsten!",
   "Je mehr Du kämpfst, desto mehr Belohnungen wirst Du erhalten.",
   "Der Laden verkauft manchmal Sonderangebote mit einem großen Rabatt!",
   "Logge Dich jeden Tag ein, um ständig Login-Belohnungen in Form von Coins und Edelsteinen zu bekommen.",
   "Denke daran, wenn Du eine Schlacht verlierst, dann erhältst Du keine Belohnungen!",
   "Um eine Sieg zu erreichen, brauchst Du sowohl Fähigkeit als auch Tapferkeit!",
   "Behalte die Böse Zombie Facebook-Seite im Auge, um mehr Tipps und Informationen von der Community zu erhalten."
  };
  // Five upper-case role labels addressed by position.
  this.PERSON_TYPE_ARRAY = new string[]
  {
   "COMMANDER",
   "FORSCHER",
   "SHOPGIRL",
   "SERGEANT",
   "CASINOGIRL"
  };
  // Five stat names in the same order as the single labels DAMAGE, FIRE_RATE, CLIP_SIZE,
  // RELOAD_RATE and SPECIALITY above, though some wordings differ, such as "Schießgeschwindigkeit"
  // against "Feuerrate".
  this.GUN_PRO_ARRAY = new string[]
  {
   "Schaden",
   "Schießgeschwindigkeit",
   "Gurtgröße",
   "Nachladegeschwindigkeit",
   "Spezialität"
  };
  // LEFT entries end with "um " and RIGHT entries supply the unit, so LEFT[i], a number and
  // RIGHT[i] with the same i form one sentence. For example, i = 3 with 20 gives "Erneuert den HP
  // von Helden alle 3 Sekunden um 20 Punkte.". Both arrays have four entries and must stay paired.
  this.TITLE_SKILL_DES_1_LEFT_ARRAY = new string[]
  {
   "Erhöht die Schießgeschwindigkeit aller Waffen um ",
   "Verringert den alle Skill Abkühlzeiten um ",
   "Erhöht Deine Nachttank-Obergrenze um ",
   "Erneuert den HP von Helden alle 3 Sekunden um "
  };
  this.TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[]
  {
   ".",
   " Sekunden.",
   " Punkte.",
   " Punkte."
  };
  // Four active-skill descriptions, the same count as the title arrays above, one per position.
  this.TITLE_SKILL_DES_2_ARRAY = new string[]
  {
   "Benutze Deinen Kommunikator, um die Schießgeschwindigkeit um 100 % zu erhöhen.",
   "Benutze Deinen Kommunikator um Drohnen zu rufen.",
   "Benutze Deinen Kommunikator, um die Abkühlzeit der Waffen zu verkürzen und den Waffen-HP zu erneuern.",
   "Benutze Deinen Kommunikator, um Dein HP zu erneuern."
  };
  // Stored in different letter cases; the texts are used exactly as written here.
  this.TEXT_ON = "AN";
  this.TEXT_OFF = "Aus";
  // Eleven entries, and string.Empty fills the steps that have no text so that later entries keep
  // their indices. Removing the entry at index 1, for example, would move the MP5 hint from index
  // 2 to 1.
  this.TUTORIAL_BUY_GUN_ARRAY = new string[]
  {
   "Nicht genug Feuerkraft. Gehe bitte und kaufe eine neue Waffe.",
   string.Empty,
   "Die MP5 ist zu schwach. Schaue mal im Shop nach.",
   "Klicke auf diesen Schalter um die Waren im Shop zu aktualisieren.",
   string.Empty,
   "Das Ist, was wir brauchen! Es hat genug Feuerkraft. ",
   string.Empty,
   string.Empty,
   "Gut, rüsten wir die neue Waffe aus.",
   "Eine MP5 ist jetzt nicht so nützlich. Verkaufe sie für Coins und Kristalle.",
   string.Empty
  };
  // Four tutorial lines in step order: switching to the flamethrower, fuel use, switching back,
  // and the enemies returning.
  this.CHANGE_GUN_ARRAY = new string[]
  {
   "Ein riesiger Haufen Schurken! Schalte auf Deinen Flammenwerfer um und lösche sie alle aus.",
   "Flammenwerfer verbrauchen Kraftstoff. Deine Kraftstoffpunkte erneuern langsam jede Sekunde.",
   "Die ist eine Nahwaffe. Schalte auf Dein Maschinengewehr um, damit Du weiter kämpfen kannst.",
   "Sie kommen zurück! Mache Deinen Flammenwerfer bereit!"
  };
  // Six steps, with indices 2 to 4 empty so that the closing line stays at index 5.
  this.TUTORIAL_DEVICE_ARRAY = new string[]
  {
   "Sir, da gibt eine neue Waffe, die wir erforschen können.",
   "Diese Kanone ist eine äußerst starke Waffe!",
   string.Empty,
   string.Empty,
   string.Empty,
   "Toll! Diese Waffe wird eine riesige Hilfe auf dem Schlachtfeld sein."
  };
  // A jagged array of three steps with two lines each; the first index selects the step and the
  // second the line within it.
  this.TUTORIAL_GACHA_ARRAYLIST = new string[][]
  {
   new string[]
   {
    "Hey, ist das unser großer Held? Ich gebe Dir einen kostenlosen Versuch!",
    "Es gibt sogar ein Casino hier. Warum versuchst Du nicht Dein Glück?"
   },
   new string[]
   {
    "Jeden Tag können 14 Preise gewonnen werden, und Du hast eine kostenlose Chance, etwas zu gewinnen! ",
    "Solange Du genug Gewinngutscheine hast, kannst Du immer das bekommen, was Du willst."
   },
   new string[]
   {
    "Super Glück! Gratulation!",
    "Das Casino befindet sich noch in Bau. Bald werden mehr Spiele und Aktivitäten hinzugefügt.."
   }
  };
  // Two steps with two lines each; the second line of step 0 contains a literal '&' between its
  // numbered points, stored unchanged.
  this.TUTORIAL_TITLE_ARRAYLIST = new string[][]
  {
   new string[]
   {
    "Sir, alle Titel sind hier angezeigt. Du kannst einen auswählen als Dein Titel auf dem Schlachtfeld. ",
    "1. Dein Titel wird mit dem Deines Freundes kombiniert um einen powervollen Effekt zu erzielen.  &2. Du kannst auch die aktiven Fähigkeiten Deines Kammeraden nutzen. "
   },
   new string[]
   {
    "Jeder Titel kann auf einer eigenen,  einmaligen Weise erlangt werden. Die Erledigung von Missionen und siegreiche Schlachten werden den Grad Deiner Beförderung bestimmen. ",
    " Je höher der Grad Deines Titels, desto größer wird seine Wirkung sein."
   }
  };
  // Six steps of two lines each. Only steps 0 and 4 have a second line; the others hold
  // string.Empty so every inner array keeps a length of 2. The 4500 coins in step 3 is literal
  // text.
  this.TUTORIAL_TEC_ARRAYLIST = new string[][]
  {
   new string[]
   {
    "Du möchtest Deine Waffen ändern? Dann komme hier herüber.",
    "Ordnance ist der Platz, um Deine Waffentechnologie zu verbessern. Du kannst Gold benutzen, um Deine Waffentechnologie upzugraden."
   },
   new string[]
   {
    "Durch das Upgrade einer Waffentechnologie werden Deine Waffen verbessert und Deine Waffen-Fähigkeit und die Attribute werden gestärkt. Nach dem Upgrade werden die Kämpfe noch heftiger sein, daher musst du es wirklich tun! ",
    string.Empty
   },
   new string[]
   {
    " Lass es uns ausprobieren!",
    string.Empty
   },
   new string[]
   {
    " OK! Du brauchst 4500 Coins. Klicke einfach hier für das Upgrade.",
    string.Empty
   },
   new string[]
   {
    "Gut gemacht! Jetzt kannst Du hergehen und alle Deine Waffen upgraden. Immer wenn Du in Probleme gerätst, komme und finde mich!",
    "Die Feuerkraft aller Deiner Maschinengewehre und die maximale potentielle Feuerpower ist jetzt erhöht worden."
   },
   new string[]
   {
    "Es scheint, Du bist noch nicht bereit. Kein Problem, mach einfach weiter mit dem Kampf und bekomme mehr Gold.",
    string.Empty
   }
  };
  this.LIKE_TIPS = "Wenn Du Zombie Evil 2 magst, bitte helfe uns mit einem 'Like' für unserer Seite.";
  this.START_BATTLE_TIPS = "Sir, Deine Fähigkeit wurde upgegradet. Gehe und teste es sofort im Kampf!";
  this.DAY_TEXT = "Tag";
  this.FIRST_PURCHASE = "Erster Einkauf Bonus!";
  this.ADS_REMOVE = "Anzeige Entfernung!";
  this.GEMS_SHOP_TIPS = "Kaufe hier alles, was Du brauchst!";
  this.GEMS_CASINO_TIPS = "Versuche Dein Glück hier!";
  this.DRAG_TIPS = "Ziehe zum Zielen und schieße!";
  this.GAP_TIPS = "Da ist eine Lücke, ziehe oder klicke Dein Gerät um es zu verbinden.";
  this.CRYSTAL_DES = "Spezielles Material für Upgrade Geräte und Waffen";
  // Three parts of one prompt with no spaces at the joins, so whatever joins them must add
  // separators, and a series name can fit between the first and second part.
  this.NEW_ASSETS_LEFT_TIPS = "Eine neue Serie";
  this.NEW_ASSETS_MIDDLE_TIPS = "ist fertig zum Spielen! Neue Ressourcen müssen heruntergeladen werden";
  this.NEW_ASSETS_RIGHT_TIPS = "Jetzt downloaden? Der beste Download ist in einem Bereich mit WiFi möglich.";
  this.GAME_OVER_TIPS = "Mehr Glück nächstes mal! Vielleicht solltest Du Deine Waffen und Geräte upgraden.";
  this.PASSIVE_SKILL = "Passive Fähigkeiten";
  this.TICKETS_TIPS = "Hier Deine Tickets. ";
  this.FREE_TIPS = "Versuche Dein Glück. Diesmal gratis!";
  this.HAVE_DATA_TIPS = " Dieses Konto hat schon gespeicherte Spieldaten. Auf OK klicken, um diese zu laden.";
  this.NETWORK_FAIL_TEXT = "Netzwerkfehler. Bitte erneut einloggen.";
  this.POWER_GO_TIPS = "Ich schlage ein Upgrade für mehr Power vor. Trotzdem an der Schlacht teilnehmen?";
  this.VIDEO_TIPS = "Noch keine Videos vorhanden, bitte später noch mal versuchen";
  this.TEXT_CLAIM = "Erhalten";
  this.TEXT_CLAIMALL = "Erhalten Alle";
  this.TEXT_PRESENT = "Geschenke";
  this.TEXT_REMAININGGIFTS = "Restlichen Geschenke";
  // LOCK_WARNING ends with a space and LOCL_WARING_SECOND starts with one, so a section name
  // placed between them needs no extra spacing.
  this.LOCK_WARNING = "Sie müssen den vorherigen Abschnitt zu vervollständigen ";
  this.LOCL_WARING_SECOND = " vor dem Eintritt in diesen Bereich.";
  this.PREVIOUR_STAGE_TIPS = "Sie können durch frühere Stadien spielen, um Geld zu verdienen und Erfahrungen sammeln.";
  // Seven tutorial lines in step order, addressed by index.
  this.TUTORIAL_HALLOWEEN_ARRAY = new string[]
  {
   "Sir, wir haben eine bisher unbekannte Gegend entdeckt!",
   "Hier werden Sie in alle möglichen Arten von neuen Feinden laufen. Beseitigen sie diese, um Seelen zu sammeln, die gegen spezielle Halloween Waffen eingetauscht werden können.",
   "OK, genug geredet. Beginnen wir die erste Halloween-Schlacht!",
   "Großartig! Gut gemacht. Sie haben bereits genug Seelen für eine neue Waffe gesammelt. Gehen Sie diese nun umtauschen!",
   "Hier können Sie Seelen gegen hervorragende neue Waffen austauschen.",
   "Jedes Mal, wenn Sie eine bestimmte Anzahl von Seelen sammeln, können Sie diese verwenden, um spezielle Halloween Waffen zu erhalten.",
   "Der Konverter ist die Seelen am verarbeiten. Mal sehen, was dabei rauskommt!"
  };
  this.HALLOWEEN_TIPS_TASK = "Sie haben das heutige Limit bereits erreicht.";
  this.HALLOWEEN_TIPS_SOUL = "Sie haben nicht genug Seelen!";
  this.HALLOWEEN_TIPS_NO_SOUL = "Sie müssen zuerst Seelen eingeben";
  this.HALLOWEEN_TIPS_LOCK = "Der Seelen-Konverter wurde noch nicht freigeschaltet.";
  // Ten stage names in groups of four, three and three; index 4 is the first "Rummelplatz" entry
  // and index 7 the first "Friedhof" entry.
  this.HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[]
  {
   "Geisterstadt 1",
   "Geisterstadt 2",
   "Geisterstadt 3",
   "Geisterstadt 4",
   "Rummelplatz 1",
   "Rummelplatz 2",
   "Rummelplatz 3",
   "Friedhof 1",
   "Friedhof 2",
   "Friedhof 3"
  };
  this.HALLOWEEN_SHOP_BT = "umtauschen";
  this.HALLOWEEN_GO_BT = "eingeben";
  this.HALLOWEEN_TEXT = "Halloween";
  // The left part has no trailing space while the right part starts with one, so a cost placed
  // between them needs a space before it: "Verwendung 20 edelsteine zu restaurieren".
  this.HALLOWEEN_RESTORE_TEXT_LEFT = "Verwendung";
  this.HALLOWEEN_RESTORE_TEXT_RIGHT = " edelsteine zu restaurieren";
    }
}
