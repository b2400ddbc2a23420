/// <summary>
/// Supplies the French wording for the game's dialogs, labels, buttons, tutorials and place names
/// by filling the text fields of TextNames. All of the work happens in the constructor, which
/// assigns each field either a literal string or a new string array, in one straight pass with no
/// input and no branching. Some messages are split into left, middle or right pieces, and the
/// spaces at the edges of those pieces decide how they read once a value is put between them. Lists
/// such as map names, titles, tips and tutorial steps are arrays, or arrays of arrays, whose
/// entries are reached by index, so their order and count matter as much as their wording.
/// </summary>
public class TextNamesFrench : TextNames
        {
    /// <summary>
    /// Assigns every field in source order while the object is built. Nothing here reads input or
    /// can fail, and each run creates new array objects, so two instances never share an array.
    /// </summary>
    public TextNamesFrench()
    {
        NETWORK_ERROR = "Délai d'attente du réseau ! Veuillez vérifier votre connexion.";
        SERVER_MAINTENANCE = "Le système est actuellement en cours de maintenance. Veuillez vous connecter à nouveau plus tard.";
        NEW_PACKAGE = "Recherche vieux paquet dans votre appareil, désinstaller l'ancien paquet maintenant ?";

        NO_REFRESH_TASK = "Vous avez terminé toutes les tâches et impossible d'actualiser maintenant.";
        // Begins in lower case with no leading space, so it reads as the tail of a sentence whose
        // cost comes first. For example, "20 " placed in front gives "20 nécessaire pour
        // actualiser les tâches."
        REFRESH_TASK_COST = "nécessaire pour actualiser les tâches.";
        CONNECT_FB_ERROR = "Impossible de se connecter à Facebook. S'il vous plaît continuer sans se connecter à votre compte. Vos données de jeu et les progrès seront toujours enregistrées.";
        CHANGE_FB = "Vous avez changé les comptes Facebook.Ouvrant une session avec un compte va créer un nouveau fichier de données de jeu.Voulez-vous continuer et vous connecter?";

        VERSION_CHECK_FAILED = "Échec du contrôle de version.Réessayez ?";
        DOWNLOAD_TIPS = "Vous n'êtes pas connecté à un réseau Wi-Fi. Vous souhaitez continuer le téléchargement ?";
        LOSE_WP_TIPS = "Vous perdrez des Points de guerre, vous êtes sûr ?";
        WEAPON_OK = "Vos armes sont adaptés pour la prochaine mission.";
        DEVICE_OK = "Vos périphériques ne conviennent pas pour la prochaine mission.";
        FP_LACK = "Vous n'avez pas assez de points ami !";
        GEMS_LACK = "Vous n'avez pas assez des gemmes !Aller et acheter quelques pierres précieuses maintenant ?";
        // Ends on "le niveau" with no trailing space and no number, so the sentence is complete
        // only once a level follows it. Any space before that level has to come from outside this
        // string.
        RESEARCH_TIPS = "Vous ne pouvez pas recherche cet appareil jusqu'à ce que vous avez atteint le niveau";

        UPDATE_NAME_TIPS = "Veuillez entrer votre nom. Ou, vous pouvez cliquer sur les dés pour trouver un nom aléatoire.";
        // The 20-character limit exists here only as text. Nothing in this class checks a name
        // against it.
        UPDATE_NAME_LIMITS = "Votre nom peut inclure des chiffres et des caractères anglais. Il ne peut pas dépasser 20 caractères au total.";

        GACHA_NO_CHANCES_TIPS = "Il n'y a aucune récompense à gauche ! S'il vous plaît essayer à nouveau demain";
        // This piece and REFRESH_GOODS_RIGHT_COST make one sentence around a gem count, and
        // neither one carries the space next to it. For example, left + " 10 " + right reads
        // "...coûts de la boutique 10 gemmes. Voulez-vous continuer?"
        REFRESH_GOODS_LEFT_COST = "Actualisation des marchandises dans les coûts de la boutique";
        REFRESH_GOODS_RIGHT_COST = "gemmes. Voulez-vous continuer?";
        GET_NEW_GUN = "Vous avez juste un nouveau pistolet, vas-tu aller jeter un oeil ?";
        BUY_TIPS = "Êtes-vous sûr de que vouloir acheter cet article ?";
        // This value and FULL_WP_COST_TIPS start with a space, so a number written directly before
        // them stays separated. For example, "500" + this value gives "500 pièces sont nécessaires
        // pour mettre à jour cet article!".
        UPGRADE_WEAPON_TIPS = " pièces sont nécessaires pour mettre à jour cet article!";
        FULL_WP_COST_TIPS = " gemmes sont nécessaires à la pleine votre warPoint!";
        // The two NO_WEAPON texts differ: _1 asks whether to visit the shop, and _2 only states
        // that the weapon is not owned yet.
        NO_WEAPON_TIPS_1 = "Vous n'avez pas ce genre d'arme.Vous voulez aller à la boutique pour jeter un coup d'oeil ?";
        NO_WEAPON_TIPS_2 = "Vous n'avez pas encore de ce genre d'arme.";

        PUT_DEVICE_TIPS = "Vous serait mieux faites glisser ou cliquez sur pour mettre un dispositif en premier !";
        WP_FULL_TIPS = "Votre WarPoint est pleine !";

        // The 30-gem amount is written into this text and into UPGRADE_APK_REWARD. This class
        // links neither one to any setting, so a change to the reward amount would leave these
        // strings as they are.
        GET_BIND_GEMS = "Félicitations ! Vous avez 30 gemmes.";
        ENERGY_LOW = "Votre énergie est trop faible !";
        PUT_DEVICE_FORBIDDEN = "Vous ne pouvez pas placer un appareil ici !";
        TITLE_LEVEL_UP = "Titre niveau supérieur!";
        REFUEL_LACK = "Insuddicent Points de ravitaillement !";

        RESEARCH_OK = "Recherche compelete !";
        UPGRADE_OK = "Upgrate compelete !";

        BACK_MISSION_TIPS = "Vous ne pouvez pas entrer une mission jusqu'à ce que vous avez fini le tutoriel.";
        // Has a space at both ends because it sits between two values. For example, a building
        // name + this value + a level phrase reads "Casino s'ouvre dès que vous atteignez le
        // niveau 5".
        BUILDING_OPEN_TIPS = " s'ouvre dès que vous atteignez le ";
        SOLD_OUT_TIPS = "Cet article est épuisé !";
        SELECT_ITEM = "Sélectionnez l'élément que vous souhaitez acheter en premier.";
        PURCHASE_SUCCESS = "Point achat réussi !";
        UPGRADE_APK_REWARD = "Mise à niveau succès jeu d'APK, vous obtenez 30 gemmes !";


        QUIT_TIPS = "Êtes-vous certain de que vouloir quitter ?";
        REGIST_TIPS = "Vous devez vous inscrire d'abord!";
        SALE_GUN = "Vous obtiendrez les récompenses suivantes";
        BIND_TIPS = "Connexion avec Facebook ou Google + pour enregistrer vos données de jeu et vous pouvez demander les bonus suivants.";
        EXCHANGE_TEXT = "Vous souhaitez échanger les éléments ci-dessous ?";
        // The counts of 3 free chances and 10 gems are fixed in the text. The '&' between the two
        // sentences belongs to the stored value and stays where it is in any edit.
        ADD_WARPOINT_TEXT = "Vous avez 3 chances gratuits pour alimenter vos points de guerre tous les jours.&Vous pouvez dépenser 10 gemmes pour alimenter vos points de guerre !";
        // This piece ends on "utiliser" with no trailing space, while REVIVE_TIPS_RIGHT begins
        // with one, so a count placed between them has to bring its own leading space. For
        // example, left + " 5" + right reads "...utiliser 5 gemmes d'être relancé directement."
        REVIVE_TIPS_LEFT = "Vous avez 3 chances gratuits pour relancer vous-même. &Ou vous pouvez utiliser";
        REVIVE_TIPS_RIGHT = " gemmes d'être relancé directement.";
        NO_COMRADES_TIPS = "Aucun camarades trouvés. Connexion toujours...";
        RATE_WINDOW_TEXT = "S'il vous plaît noter les Evil 2 Zombie sur Google jeu et nous aider à améliorer le jeu !";
        SKILL_UNLOCK_TIPS = "Monsieur, j'ai reconstitué quelques-unes des systèmes du véhicule blindé. Vous pouvez l'essayer pendant la bataille.";
        TITLE_CONDITION = "Obtenir de nouveaux titres en accomplissant des missions ou en effectuant des achats.";
        INPUT_NAME_TIPS = "Entrez votre nom ci-dessous";
        LOGIN_BIND_TEXT = "Connectez-vous avec Facebook ou Google + pour sauvegarder";
        CHOOSE_METHOD = "Choisissez votre classe";

        DOWNLOAD_COMMON_ASSETS = "Chargement des biens communs";
        LOGON = "Connexion sur ... ";
        GET_GAME_DATA = "Obtenir des données de jeu";

        CHECK_UPDATE = "Des mises à jour";
        CHECK_RESOURCES_UPDATE = "Des ressources mises à jour";
        CHECK_USA_ASSETS = "Contrôle actif des é.-u.";
        CHECK_RUSSIA_ASSETS = "Contrôle actif de la Russie";

        REFRESH_SHOP_TIME_TEXT = "temps restant";
        TITLE_REWARD_GOT = "obtenu de récompense";
        TITLE_ITEM_GOT = "point obtenu";
        TITLE_GACHA_GOT = "vous avez gagné";
        TITLE_LOGIN_BONUS = "bonus connexion";
        TITLE_LOGON = "login";
        TITLE_TITLE = "titres";
        TITLE_SETTINGS = "Paramètres";
        TITLE_HELP = "Aide";
        TITLE_NOTICE = "avis";
        TITLE_TICKETS = "Billets";
        TITLE_GEMS = "pierres précieuses";
        TITLE_TASK = "tâche usuel";
        TITLE_ADD_WP = "Ajouter warpoint";
        UPGRADE = "update";
        RESEARCH = "recherche";
        TITLE_CONTINUE = "continuer";
        ZOMBIE_ATTACK = "Attaque";
        ZOMBIE_HP = "Hit Point";
        ZOMBIE_SPEED = "Vitesse";

        TITLE_INFORMATION = "information";
        // The run of spaces between "ID du jeu:" and the parenthesis is stored as part of the
        // value, so trimming the string changes the text itself.
        GAME_ID = "ID du jeu:                      (n'oubliez pas votre jeu id)";

        // The stat labels come first, then their descriptions.
        FIRE_POWER_TEXT = "Puissance de feu(MAX)";
        DAMAGE = "dommage";
        FIRE_RATE = "Taux de feu";
        CLIP_SIZE = "Taille de la pince";
        RELOAD_RATE = "Taux de recharge";
        SPECIALITY = "spécialité";
        DAMAGE_DES = "Les dommages causés par un seul coup.";
        // The _1 descriptions use ammunition wording (shots, clip, reload seconds) and the _2
        // descriptions use energy wording (maximum energy, regeneration per second). The suffixes
        // tell the two sets apart.
        FIRERATE_DES_1 = "La vitesse avec laquelle une arme peut tirer.";
        CLIPSIZE_DES_1 = "Le feu qui peuvent tirés sans recharger.";
        CLIPSIZE_DES_2 = "Quantité maximale d'énergie pour tirée.";
        RELOAD_DES_1 = "Le temps nécessaire pour recharger en quelques secondes.";
        RELOAD_DES_2 = "Valeur de régénération d'énergie par seconde.";
        // The special-effect descriptions are numbered _1, _2 and _4, and each suffix is a
        // separate field.
        SPECIAL_DES_1 = "Augmentation du risque d'infliger des dégâts doubles !";
        SPECIAL_DES_2 = "A augmenté la gamme offensif.";
        SPECIAL_DES_4 = "La largeur du laser va augmenter.";

        RECOMMEND_TEXT = "Recommandé:";
        // These fragments carry their own edge spaces so they can sit next to a number. STARS_TEXT
        // has a space on both sides, and POINTS_SECONDS fixes the 3-second interval in its text.
        FIRE_POWER = " Puissance de feu";
        STARS_TEXT = " étoiles ";
        EXCHANGE = "Échange";
        POINTS_SECONDS = " points toutes les 3 secondes.";
        FOR_TEXT = " pour";
        MY_FRIENDS = "Mes amis";
        INVITED_TEXT = "invité";
        RATE_NOW = "Taux";
        LATER = "ENSUITE";
        REMIND_ME = "RAPPELEZ PAS";
        RATE_FOR_US = "TAUX POUR NOUS";
        INCREASE_TO = "augmenté à";
        WARPOINT_FILLED_UP = "Points de guerre rempli";
        LEVELUP_REWARDS = "AVANTAGES";
        ATTENTION = "ATTENTION!";
        WEATHER_TITLE = "Notre météo";
        GET_MORE_FRIENDS = "Connectez-vous avec Facebook pour obtenir plus d'amis";
        GEMS = "Bijou";
        CRYSTALS = "crystaux";
        COINS = "pièces";
        TICKETS = "Billets";
        FRIEND_POINTS = "Points des amis";
        WAR_POINTS = "Points de guerre";
        REFUEL_POINTS = "Ravitaillement";
        HEALTH_POINTS = "Points de santé";
        // Leading spaces let these follow a number directly, for example "30" + TEXT_SECONDS gives
        // "30 secondes".
        TEXT_SECONDS = " secondes";
        TEXT_POINTS = " les points";
        GO_BUTTON = "aller";
        CONFIRM_BUTTON = "confirmer";
        TAP_TO_CONTINUE = "Appuyez sur pour continuer";
        EQUIP_BUTTON = "équiper";
        GUEST_BUTTON = "invité";
        EQUIPPED_TAG = "équipée";
        OK_BUTTON = "ok";
        FREE_ADD_BUTTON = "ajouter gratuit";
        CHECK_BUTTON = "cocher";
        NOTIFICATION_BUTTON = "notification";
        QUIT_BUTTON = "cesser de fumer";
        RATE_BUTTON = "taux";
        GOT_BUTTON = "reçu";
        OWNED_BUTTON = "le mien";
        BASE_BUTTON = "base";
        NEXT_BUTTON = "suivant";
        RETRY_BUTTON = "nouvelle tentative";
        START_BUTTON = "début";
        BUY_BUTTON = "acheter";
        FREE_BUTTON = "gratuit";
        FREE_GEMS = "joyaux gratuit";
        MISSION = "mission";
        CASINO = "casino";
        LABORATORY = "laboratoire";
        ORDNANCE = "ordnance";
        SHOP = "boutique";
        CONNECTED_BT = "connecté";
        DISCONNECTED_BT = "deconnecté";
        INVITE_BUTTON = "inviter";
        FRIENDS_BUTTON = "amis";
        GET_REWARD_BT = "obtenir récompense";
        SALE_BUTTON = "vends";
        SOLD_OUT_BUTTON = "epuisé";
        ADD_WARPOINT_BT = "ajouter WarPoint";
        LIKE_BUTTON = "liker";
        FRONTLINE = "Frontline";

        // Holds four weapon categories in the order machine gun, flame gun, grenade gun and laser
        // gun. The array has no keys, so reordering it changes which name sits at each index.
        GUN_CAREGORY_ARRAY = new string[]{"Mitrailleuse", "Pistolet à flamme", "Grenade Gun", "Pistolet laser"};

        // Three separate revive-failure messages, reached by index 0 to 2.
        REVIVE_FAILED_ARRAY = new string[]{"Vous pouvez faire revivre par la part que lorsque vous avez lié par facebook.", "Vous avez seulement 3 chances gratuits pour relancer vous-même tous les jours.", "Votre peut seulement faire revivre une fois dans une seule bataille."};

        // Four titles. TITLE_DES_ARRAY just below follows the same order, so the description at
        // index i belongs to the name at index i; for example, index 3 "médecin" goes with the
        // healing sentence.
        TITLE_NAME_ARRAY = new string[]{"soldat", "mécanicien", "chercheur", "médecin"};

        TITLE_DES_ARRAY = new string[]{
  "Tuer des zombies et la protection de la base sont vos principales fonctions.",
  "Mécanicien est vital dans la lutte contre les zombies.",
  "Chercheur est l'une des armes plus puissantes que nous avons contre la menace zombie.",
  "Guérir vos amis tout en luttant contre vos ennemis."};

        // The second entry is a single space, not an empty string, so it is not equal to
        // string.Empty.
        FAIL_MISSION_TIPS_ARRAY = new string[]{"Monsieur, vous pouvez revenir aux missions précédentes pour recueillir plus de pièces et d'accumuler de l'expérience.", " "};
        // Four entries. The last two list the same three cities.
        MATERIAL_GET_ARRAY = new string[]{"Obtenir à Los Angeles, Washington.",
                                    "Obtenir à Moscou, Saint-Pétersbourg.",
                                    "GObtenir à Yekaterinbourg, Detroit, Novossibirsk. ",
                                    "Obtenir à Yekaterinbourg, Detroit, Novossibirsk."};

        // Seven series names. " Detroit" keeps its leading space as part of the value.
        MAP_SERIES_ARRAY = new string[]
        {"LA",
          "Moscow",
          "Yekaterinburg",
          "Washington",
          " Detroit",
          "St. Petersburg",
          "Novosibirsk"};

        // Seven stage names per list, 49 in all across the seven lists. The lists follow the order
        // of MAP_SERIES_ARRAY: list 1 holds Los Angeles places to go with "LA" at index 0, and
        // list 2 below holds Moscow places to go with "Moscow" at index 1.
        MAP_SERIES_1_ARRAY = new string[]
        {
          "Centre ville",
          "Hollywood",
          "Mojave",
          "Echo Park",
          "Santa Monica",
          "Gare Union",
          "Edwards"};

        MAP_SERIES_2_ARRAY = new string[]
        {"La place rouge",
          "Gorky Park",
          "Arbat",
          "Forêt de Khimki",
          "Anneau de jardin",
          "Gare de Kursky",
          "Parc de Kuskovo"};

        MAP_SERIES_3_ARRAY = new string[]
        {
          "Parc national",
          "Rue de Yeltsina",
          "Cirque",
          "Forêt de l'Oural",
          "Flux de cerf",
          "La place de Kirov ",
          "Gare centrale"};

        // "Gare Union" appears here and in list 1, so the same text names two different stages.
        MAP_SERIES_4_ARRAY = new string[]
        {
          "Georgetown",
          "Du parc du Président",
          "Les chantiers",
          "Rue M",
          "Columbia Road",
          "Lincoln Memorial",
          "Gare Union"};

        // The Detroit places, matching " Detroit" at index 4 of MAP_SERIES_ARRAY.
        MAP_SERIES_5_ARRAY = new string[]
        {
          "Hart Plaza",
          "8 Mile Road",
          "Parc Palmer",
          "Belle Isle",
          "Midtown",
          "Westland",
      "Lac Érié"};

        // The St. Petersburg places, matching index 5 of MAP_SERIES_ARRAY.
        MAP_SERIES_6_ARRAY = new string[]
        {
          "Lake Ladoga",
          "Champ de Mars",
          "Kouptchino",
          "Gare de Moskovsky",
          "Perspective Nevski",
          "Jardin d'Alexandre",
          "Rocade"};

        // The seventh list, matching "Novosibirsk" at index 6 of MAP_SERIES_ARRAY.
        MAP_SERIES_7_ARRAY = new string[]
        {
      "Place Lénine",
          "Nautilus",
          "Central Park",
          "Autoroute",
          "Avenue de Krasny",
          "Station",
          "Zorge Street"};

        // Four weather tips. Each names what it hurts: machine guns, laser guns, flame weapons,
        // then device deployment cost. The weapon order differs from GUN_CAREGORY_ARRAY, so the
        // indices of the two arrays do not line up.
        WEATHER_TIPS_ARRAY = new string[]{
      "Une forte tempête de sable va frapper la zone ! Il va limiter la visibilité et faire visant les mitrailleuses plus difficile.",
  "Une brume légère roule dans la région qui aura un effet néfaste sur les pistolets Laser.",
  "Une pluie légère est sur son chemin vers ce domaine.Vos armes de flamme ne fonctionnera pas à 100 %.",
  "Quelques nuages de neige sont déplacent dans la région, ce qui augmentera le coût du déploiement des dispositifs. "};

        // Twenty tips that do not depend on each other. Some keep leading or trailing spaces
        // inside the value.
        LOADING_TIPS_ARRAY = new string[]{
      "Impossible de passer la mission ? Mise à niveau de votre puissance de feu et de dispositifs.",
  "Certaines missions nécessitent que vous changer d'armes rapidement pour tuer tous les zombies. ",
  "Sélectionnez un ami approprié à prendre dans la bataille. Leur aide ont un effet considérable. ",
  "Faites attention à la période de temps de recharge de vos compétences. ",
  "Chaque arme a quatre qualités différentes, représentées par des couleurs différentes : blanc, vert, violet et Orange.",
  "À la recherche de périphériques, vous devez avoir les bons matériaux. ",
  "Tous les jours, vous avez une seule chance gratuite pour jouer au Casino.",
  "Presque chaque élément peut apparaître dans la boutique. Enregistrer régulièrement à la boutique !",
  "Pierres précieuses, des pièces, des cristaux et des ami Points peuvent être échangés à la boutique. ",
  "La mise à niveau des armes à l'armurerie peut être coûteux, mais il est très efficace et permanente.",
  " Vous pouvez vendre toutes les armes que vous n'avez plus besoin pour les pièces de monnaie et de cristaux.",
  "Activer les effets sonores de vivre une expérience totalement immersive. ",
  "Connectez-vous avec Facebook pour obtenir plus d'amis à vous rejoindre dans la bataille. Votre jeu sera toujours enregistré.",
  "Dans la bataille, faire attention aux zombies avec des capacités spéciales. Ils sont les plus dangereux !",
  "Plus vous vous battez, vous recevrez les plus de récompenses.",
  "Le magasin vendra parfois des articles promotionnels à un rabais important !",
  "Connectez-vous tous les jours pour réclamer des récompenses de connexion consécutives de pièces et de pierres précieuses.",
  "N'oubliez pas que si vous perdez une bataille, vous ne recevrez pas les récompenses !",
  "Pour remporter la victoire, vous avez besoin d'habileté et bravoure !",
  "Gardez un oeil sur la page Facebook Evil Zombie pour plus de conseils et d'information de la communauté."};

        // Five role names in capitals.
        PERSON_TYPE_ARRAY = new string[]
        {
          "COMMANDANT",
          "SCIENTIFIQUE",
          "FILLE DE BOUTIQUE",
          "SERGENT",
          "FILLE DE CASINO"};

        // Five weapon-property labels, in the same order as the DAMAGE, FIRE_RATE, CLIP_SIZE,
        // RELOAD_RATE and SPECIALITY fields. Two of them are worded differently from those fields
        // ("cadence de tir", "clip taille"), so the array and the fields are kept apart.
        GUN_PRO_ARRAY = new string[]{
       "dommage",
  "cadence de tir",
  "clip taille",
  "Taux de recharge",
  "spécialité"};

        // Each entry pairs by index with TITLE_SKILL_DES_1_RIGHT_ARRAY around a value. For
        // example, entry 1 + "5" + right entry 1 reads "Réduit les temps de recharge de toutes les
        // compétences de 5 secondes."
        TITLE_SKILL_DES_1_LEFT_ARRAY = new string[]{
      "Augmente les taux de mise à feu de toutes les armes de ",
  "Réduit les temps de recharge de toutes les compétences de ",
  "Augmente votre plafond de Point de ravitaillement de ",
  "Régénère HP du héros de "};

        // Index 0 is only a period, because the left text for firing rate needs no unit after the
        // value.
        TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[]{
      ".",
  " secondes.",
  " points.",
  " points toutes les 3 secondes."};

        // Four active-skill texts, one per title, in the same order as TITLE_NAME_ARRAY.
        TITLE_SKILL_DES_2_ARRAY = new string[]{
      "Utilisez votre téléphone cellulaire pour augmenter votre taux de décharge de 100 %.",
  "Utiliser votre téléphone cellulaire pour appeler en drones.",
  "Utilisez votre téléphone cellulaire pour régénérer HP des périphériques.",
  "Utilisez votre téléphone cellulaire pour régénérer votre HP."};

        TEXT_ON = "Sur";
        TEXT_OFF = "Hors";

        // Eleven entries, with string.Empty at indexes 1, 4, 6, 7 and 10. The empty entries hold
        // their places, so the text at index 2 or 9 stays at that index.
        TUTORIAL_BUY_GUN_ARRAY = new string[]
          {
        "Pas assez puissance de feu. Aller et acheter une nouvelle arme s'il vous plaît.",
      string.Empty,
      "Le MP5 est trop faible. Nous allons jeter un oeil à la boutique.",
      "Cliquez sur ce bouton pour actualiser les marchandises de la boutique.",
      string.Empty,
      "C'est ce qu'il faut ! Il a assez puissance de feu. ",
      string.Empty,
      string.Empty,
      "OK, nous allons équiper la nouvelle arme.",
      "Un MP5 n'est pas tellement utile maintenant. Vendre pour les pièces de monnaie et de cristaux.",
      string.Empty
          };

        // Four steps that switch between the flame gun and the machine gun, in the order given.
        CHANGE_GUN_ARRAY = new string[]{
      "Un énorme paquet de chiens ! Basculez vers votre pistolet à flamme et essuyez-les tout ça.",
  "Armes à feu flamme utilisent du carburant. Chaque seconde vos points carburant régénérera lentement.",
  "C'est l'arme de courte portée. Passer à la mitrailleuse à se battre.",
  "Ils viennent retour ! Préparez-vous votre pistolet flamme !"};

        // Six entries, with indexes 2 to 4 empty so the last sentence stays at index 5.
        TUTORIAL_DEVICE_ARRAY = new string[]
          {
        "Monsieur le Président, il y a un nouveau dispositif que nous pouvons la recherche.",
      "Ce Canon est un appareil extrêmement puissant !",
      string.Empty,
      string.Empty,
      string.Empty,
      "Grande ! Ce dispositif sera une aide énorme sur le champ de bataille."
          };

        // An array of three rows with two strings each, reached as [row][line].
        TUTORIAL_GACHA_ARRAYLIST = new string[][]{
      new string[] { "Hé, est-ce notre grand héros ? Je vous donnerai un essai gratuit!", 
                    "il y a même un casino ici. Pourquoi ne pas tenter votre chance?" },
      new string[] { "tous les jours, il y a 14 prix à gagner, et vous avez une chance gratuitement pour gagner! ",
                    "aussi longtemps que vous avez assez bons prix, vous pouvez toujours obtenir les choses que vous voulez."
      },
      new string[] { "Chance incroyable ! Félicitations!",
                    " le casino est toujours en construction. À l'avenir, plus de jeux et d'activités seront ajoutées."
      }
    };

        // The + joins the two literals at compile time into one entry, so the first row still has
        // exactly two strings. The "&2." inside that string is part of the value.
        TUTORIAL_TITLE_ARRAYLIST = new string[][]
         {
      new string[]{
        "Monsieur, tous les titres sont affichés ici. Vous pouvez sélectionner l'une sous le titre de votre champ de bataille. ",
      "1. Votre titre combinera avec votre ami pour produire un effet puissant.  "+
      "&2. Vous pouvez également utiliser compétences actives de votre camarade. "},

      new string[]{
      "Tous les titres peuvent être acquis à sa manière unique. En passant des missions et gagner des batailles feront le niveau de votre titre augmenter. ",
      " Plus le niveau de votre titre, plus l'effet qu'elle aura."}
        };



        // Five rows of two strings. The second string of rows 1, 2 and 4 is empty, and the
        // 4500-coin cost in row 3 is fixed text.
        TUTORIAL_TEC_ARRAYLIST = new string[][]{
      new string[]{
        "Vous souhaitez transformer vos armes ? Puis venir à cet endroit.",
      "Ordnance est l'endroit pour améliorer votre technique d'arme. Vous pouvez utiliser l'or pour mettre à niveau votre arme technologique."},

      new string[]{
        " mise à niveau arme technologies seront améliorer et renforcer les capacités et les attributs de vos armes. Après la mise à niveau, batailles sera encore plus intenses, donc vous avez besoin de le faire ! ",
      string.Empty},

        new string[]{
        " Nous allons essayer!",
      string.Empty },

      new string[]{
        "  OK ! Vous avez besoin de 4500 pièces. Il suffit de cliquer ici pour la mise à niveau. «, » «, » bien fait ! Maintenant vous pouvez aller et mettre à niveau toutes vos armes. Chaque fois que vous rencontrez des problèmes, venez et vous me trouverez!",
      "tous votre Machine Guns' puissance de feu et max. des niveaux de puissance de feu potentiels viennent d'augmenter."},

     new string[]{
       "il semble que vous n'êtes pas encore prêt. Aucun problème, il suffit d'aller et garder se battre pour obtenir plus d'or.",
      string.Empty }
        };


        LIKE_TIPS = "Si vous aimez Zombie Evil 2, s'il vous plaît aidez-nous à « aimer » nos pages.";
        START_BATTLE_TIPS = "Monsieur le Président, votre capacité a été mis à niveau. Allez et testez-le immédiatement dans la bataille!";
        DAY_TEXT = "Journée";
        FIRST_PURCHASE = "Bonus de premier achat!";
        ADS_REMOVE = "Annonces supprimés !";
        GEMS_SHOP_TIPS = "Acheter tout ce dont vous avez besoin ici!";
        GEMS_CASINO_TIPS = "Tentez votre chance ici!";
        DRAG_TIPS = "Faites glisser pour viser et tirer!";
        GAP_TIPS = "Il y a un écart, faites glisser ou cliquez sur votre périphérique pour le brancher.";


        CRYSTAL_DES = "Matériaux spéciaux pour les armes et les dispositifs de mise à niveau";
        // These three pieces have no edge spaces, so a series name placed between LEFT and MIDDLE
        // needs spaces on both sides. For example, LEFT + " Moscow " + MIDDLE.
        NEW_ASSETS_LEFT_TIPS = "Une nouvelle série";
        NEW_ASSETS_MIDDLE_TIPS = "est prêt à jouer ! Nouvelles ressources doivent être téléchargé";
        NEW_ASSETS_RIGHT_TIPS = "Télécharger maintenant ? Il est préférable de télécharger dans une zone de connexion wi-fi.";
        GAME_OVER_TIPS = "Meilleure chance la prochaine fois ! Peut-être que vous devriez passer vos armes et dispositifs.";
        PASSIVE_SKILL = "compétence passive";
        TICKETS_TIPS = "Voici vos billets. ";
        FREE_TIPS = "Tentez votre chance. Ce temps est gratuit!";
        HAVE_DATA_TIPS = " Ce compte a déjà enregistré des données de jeu. Cliquez sur OK pour charger ces données.";
        NETWORK_FAIL_TEXT = "Erreur de réseau. Veuillez vous connecter à nouveau.";
        POWER_GO_TIPS = "Je dirais que la mise à niveau pour plus de puissance. Rejoignez le combat quand même ?";

        VIDEO_TIPS = "Vidéos ne sont pas actuellement disponibles, veuillez essayer plus tard";
        TEXT_CLAIM = "Obtenir";
        TEXT_CLAIMALL = "Obtenir Tous";
        TEXT_PRESENT = "Cadeaux";
        TEXT_REMAININGGIFTS = "Cadeaux Restants";
        // Ends with a space, while LOCL_WARING_SECOND starts with one, so a name fits between them
        // as is. For example, + "Moscow" + gives "...la section précédente Moscow avant d'entrer
        // dans ce domaine."
        LOCK_WARNING = "Vous devez remplir la section précédente ";
        LOCL_WARING_SECOND = " avant d'entrer dans ce domaine.";
        PREVIOUR_STAGE_TIPS = "Vous pouvez jouer à travers les étapes précédentes pour gagner de l'argent et acquérir de l'expérience.";

        /*HALLOWEEN*/

        TUTORIAL_HALLOWEEN_ARRAY = new string[]{
      "Monsieur, nous avons découvert une région inconnue!",
  "Here, Vous rencontrerez toutes sortes de nouveaux ennemis. Éliminez-les pour recueillir les âmes, qui peuvent être échangés contre des armes spéciales Halloween.",
  "OK, assez bavarder. Commençons la première bataille Halloween!",
  "Awesome! Bravo. Vous avez déjà recueilli suffisamment d'âmes pour une nouvelle arme. Aller et échanger maintenant!",
  "Here Vous pouvez échanger âmes pour de nouvelles armes étonnantes.",
  "Chaque fois que vous collectez un certain nombre d'âmes, vous pouvez les utiliser pour obtenir des armes spéciales Halloween.",
  "Sir, gardez votre doigt appuyé.",
  "Le convertisseur est le traitement des âmes. Voyons ce que vous avez!"};

        // Eight tutorial lines, then four Halloween status messages.
        HALLOWEEN_TIPS_TASK = "Vous avez déjà atteint la limite d'aujourd'hui.";
        HALLOWEEN_TIPS_SOUL = "Vous ne avez pas assez Souls!";
        HALLOWEEN_TIPS_NO_SOUL = "Vous devez saisir premier âmes.";
        HALLOWEEN_TIPS_LOCK = "L'âme Converter n'a pas encore été débloqué.";
        // Ten task names: four Ghost Town stages, three Fairground stages, then three "cimetière"
        // stages, each numbered within its group.
        HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[]{
          "Ghost Town 1",
          "Ghost Town 2",
          "Ghost Town 3",
          "Ghost Town 4",
          "Fairground 1",
          "Fairground 2",
          "Fairground 3",
          "cimetière 1",
          "cimetière 2",
          "cimetière 3"};

        HALLOWEEN_SHOP_BT = "échange";
        HALLOWEEN_GO_BT = "entrer";
        HALLOWEEN_TEXT = "Halloween";
        // The left piece has no trailing space and the right piece starts with one. For example,
        // "utilisation" + " 5" + " gemmes à restaurer" gives "utilisation 5 gemmes à restaurer".
        HALLOWEEN_RESTORE_TEXT_LEFT = "utilisation";
        HALLOWEEN_RESTORE_TEXT_RIGHT = " gemmes à restaurer";
    }
}
