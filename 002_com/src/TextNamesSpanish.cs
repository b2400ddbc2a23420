/// <summary>
/// Fills the string and string-array members inherited from TextNames with Spanish text for
/// dialogs, status lines, buttons, titles, tutorials, tips and map names. Everything is assigned in
/// the constructor, so a new instance is fully populated as soon as it exists, and each instance
/// builds its own arrays. Many values are fragments with leading or trailing spaces, or LEFT/RIGHT
/// pairs meant to sit around a value. Several arrays are parallel by index with other arrays here,
/// so their lengths and order matter when entries are added, removed or moved.
/// </summary>
public class TextNamesSpanish : TextNames
{
	public TextNamesSpanish()
	{
		// These first members hold full-sentence dialog messages. Several end with a trailing
		// space that is part of the stored value, so trimming them changes the text.
		this.NETWORK_ERROR = "¡Tiempo de espera agotado! Por favor, compruebe su conexión. ";
		this.SERVER_MAINTENANCE = "El sistema está actualmente en mantenimiento. Por favor, inicie sesión más tarde.";
		this.NEW_PACKAGE = "Encuentré un paquete anterior en tu dispositivo, ¿Desinstalar el paquete anterior ahora? ";
		this.NO_REFRESH_TASK = "Debes terminar todas las tareas, no puedo actualizar ahora.";
		// This value starts mid-sentence and contains no cost figure. It only reads correctly
		// after an amount that is supplied elsewhere.
		this.REFRESH_TASK_COST = "necesarios para actualizar las tareas.";
		this.CONNECT_FB_ERROR = "No se puede conectar a Facebook. Por favor, continúe sin iniciar sesión en tu cuenta. Se guardarán los datos de juegos y tu progreso.";
		this.CHANGE_FB = "Has cambiado de cuenta de Facebook, al conectarte con una nueva cuenta se creará un nuevo perfil de juego. ¿Deseas continuar y conectarte? ";
		this.VERSION_CHECK_FAILED = "La comprobación de la versión falló. ¿Intentar de nuevo? ";
		this.DOWNLOAD_TIPS = "No estás conectado a una red Wi-Fi. ¿Quieres continuar la descarga? ";
		this.LOSE_WP_TIPS = "Perderás Puntos de Guerra, ¿Estás seguro? ";
		this.WEAPON_OK = "Tus armas son adecuadas para la próxima misión. ";
		this.DEVICE_OK = "Tus dispositivos son adecuados para la próxima misión. ";
		this.FP_LACK = "¡No tienes suficientes puntos de amigo! ";
		this.GEMS_LACK = "¡No tienes suficientes Gemsa! ¿Quieres ir a comprar algunas ahora? ";
		// Ends with "nivel " and a space but no level number. The sentence is incomplete on its
		// own.
		this.RESEARCH_TIPS = "No puedes investigar este dispositivo hasta que hayas alcanzado el nivel ";
		this.UPDATE_NAME_TIPS = "Introduce tu nombre. O bien, puedes hacer clic en los dados para encontrar un nombre al azar.";
		this.UPDATE_NAME_LIMITS = "Tu nombre puede incluir caracteres ingleses y números. No puede superar los 20 caracteres en total.";
		this.GACHA_NO_CHANCES_TIPS = "¡Ya no quedan recompensas! Por favor, inténtalo de nuevo mañana";
		// The left part ends with a space and the right part starts with one. With 50 placed
		// between them, the result reads "...tienda cuesta 50 gemas. ¿Quieres continuar?".
		this.REFRESH_GOODS_LEFT_COST = "Actualizar los arículos en la tienda cuesta ";
		this.REFRESH_GOODS_RIGHT_COST = " gemas. ¿Quieres continuar?";
		this.GET_NEW_GUN = "Usted acaba de conseguir una nueva arma, ¿Te gustaría ir a verla? ";
		this.BUY_TIPS = "¿Estás seguro de que quieres comprar este artículo?";
		// This value and FULL_WP_COST_TIPS contain a run of spaces inside the sentence where no
		// figure appears. The spacing is part of the value, so collapsing spaces alters it.
		this.UPGRADE_WEAPON_TIPS = " ¡Se necesitan   monedas para mejorar este artículo!";
		this.FULL_WP_COST_TIPS = " ¡Se necesitan   gemas para llenar tu warPoint!";
		this.NO_WEAPON_TIPS_1 = "No tienes este tipo de arma. ¿Quieres ir a la tienda a echar un vistazo? ";
		this.NO_WEAPON_TIPS_2 = "No tienes este tipo de arma todavía. ";
		this.PUT_DEVICE_TIPS = "¡Arrastra o haz clic para poner un dispositivo primero!";
		this.WP_FULL_TIPS = "¡Tus Puntos de Guerra están al máximo!";
		// The 30 here, and the 30 in UPGRADE_APK_REWARD, are literal text. Nothing in this class
		// ties them to a computed reward amount.
		this.GET_BIND_GEMS = "¡Enhorabuena! Tienes 30 Gemas.";
		this.ENERGY_LOW = "¡Tu energía es muy baja! ";
		this.PUT_DEVICE_FORBIDDEN = "¡No se puede colocar un dispositivo aquí! ";
		this.TITLE_LEVEL_UP = "¡Título subido de nivel! ";
		this.REFUEL_LACK = "¡Puntos de Recarga Insuficientes!";
		this.RESEARCH_OK = "¡Investigación Completa!";
		this.UPGRADE_OK = "¡Actualización Completa!";
		this.BACK_MISSION_TIPS = "No se puede entrar a una misión hasta que hayas terminano el tutorial.";
		// Begins and ends with a space and has no subject or level. It is a middle fragment to be
		// joined with other text.
		this.BUILDING_OPEN_TIPS = " se abrirá después de llegar al ";
		this.SOLD_OUT_TIPS = "¡Ese artículo está agotado! ";
		this.SELECT_ITEM = "Seleccione el elemento que desea comprar primero. ";
		this.PURCHASE_SUCCESS = "¡Compra de artículos exitosa! ";
		this.UPGRADE_APK_REWARD = "Actualización de APK exitosa, obtienes 30 Gemas!";
		this.QUIT_TIPS = "¿Seguro que quieres salir? ";
		this.REGIST_TIPS = "¡Necesitas Registrarte Primero!";
		this.SALE_GUN = "Recibirás los siguientes premios";
		this.BIND_TIPS = "Entra con Facebook o Google+ para guardar los datos del juego y puedas reclamar las siguientes bonificaciones.";
		this.EXCHANGE_TEXT = "¿Te gustaría intercambiar los artículos siguientes?";
		// The '&' between the two sentences is stored as part of the text. The counts 3 free fills
		// and 10 gems are fixed in the wording.
		this.ADD_WARPOINT_TEXT = "Tienes 3 posibilidades gratuitas para llenar tus Puntos de Guerra diariamente.&¡Puedes gastar 10 gemas para llenar tus Puntos de Guerra!";
		// REVIVE_TIPS_LEFT ends with two spaces and REVIVE_TIPS_RIGHT starts with one. With 5
		// between them, the text reads "...utilizar  5 gemas para ser revivido directamente.". The
		// '&' marker and the count of 3 free revives are literal.
		this.REVIVE_TIPS_LEFT = "Tienes 3 oportunidades gratuitas para revivir. &O puedes utilizar  ";
		this.REVIVE_TIPS_RIGHT = " gemas para ser revivido directamente.";
		this.NO_COMRADES_TIPS = "No se encontraron camaradas. Conectando... ";
		this.RATE_WINDOW_TEXT = "Por favor califica Zombie Evil 2 en Google Play y ¡ayúdanos a mejorar el juego!";
		this.SKILL_UNLOCK_TIPS = "Señor, he restaurado algunos de los sistemas del vehículo blindado. Puede probarlo durante la batalla. Se puede encontrar en el panel de habilidades.";
		this.TITLE_CONDITION = "Obten nuevos títulos al completar misiones o hacer compras.";
		this.INPUT_NAME_TIPS = "Ingresa tu nombre abajo";
		this.LOGIN_BIND_TEXT = "Ingresa con Facebook o Google+ para guardar tu progreso";
		this.CHOOSE_METHOD = "Elige tu clase";
		// DOWNLOAD_COMMON_ASSETS through CHECK_RUSSIA_ASSETS are short progress phrases. LOGON
		// alone ends with " ... ".
		this.DOWNLOAD_COMMON_ASSETS = "Cargando bienes comunes";
		this.LOGON = "Iniciando sesión ... ";
		this.GET_GAME_DATA = "Obtener los datos del juego";
		this.CHECK_UPDATE = "Comprobación de actualizaciones";
		this.CHECK_RESOURCES_UPDATE = "Comprobación de actualizaciones de recursos";
		this.CHECK_USA_ASSETS = "Comprobación de los activos de los EEUU";
		this.CHECK_RUSSIA_ASSETS = "Comprobación de los activos de Rusia";
		this.REFRESH_SHOP_TIME_TEXT = "Actualizar Tiempo restante: ";
		// TITLE_REWARD_GOT through TITLE_ADD_WP are short, mostly lower-case panel headings.
		// UPGRADE and RESEARCH are bare nouns in the same style.
		this.TITLE_REWARD_GOT = "recompensa llegó";
		this.TITLE_ITEM_GOT = "artículo consiguió";
		this.TITLE_GACHA_GOT = "ganaste";
		this.TITLE_LOGIN_BONUS = "bonificación";
		this.TITLE_LOGON = "Entrar";
		this.TITLE_TITLE = "tiítulos";
		this.TITLE_SETTINGS = "ajustes";
		this.TITLE_HELP = "ayuda";
		this.TITLE_NOTICE = "aviso";
		this.TITLE_TICKETS = "entradas";
		this.TITLE_GEMS = "gemas";
		this.TITLE_TASK = "tarea diaria";
		this.TITLE_ADD_WP = "añadir warpoint";
		this.UPGRADE = "mejora";
		this.RESEARCH = "búsqueda";
		this.TITLE_CONTINUE = "continuar";
		// ZOMBIE_ATTACK, ZOMBIE_HP and ZOMBIE_SPEED are labels for three enemy statistics.
		this.ZOMBIE_ATTACK = "Ataque";
		this.ZOMBIE_HP = "Punto de golpe";
		this.ZOMBIE_SPEED = "Velocidad";
		this.TITLE_INFORMATION = "información";
		// The long run of spaces between the label and the parenthesised reminder is part of the
		// value.
		this.GAME_ID = "ID de Juego:                      (recuerda tu ID de Juego)";
		// The labels from DAMAGE through SPECIALITY name the same five weapon properties, in the
		// same order, as GUN_PRO_ARRAY further down.
		this.FIRE_POWER_TEXT = "Poder Fuego(MÁX)";
		this.DAMAGE = "daño";
		this.FIRE_RATE = "Tasa disparo";
		this.CLIP_SIZE = "Tamaño clip";
		this.RELOAD_RATE = "Promed. Carga";
		this.SPECIALITY = "Especialidad";
		// Each property has a description here. The _2 variants of the clip-size and reload
		// descriptions talk about energy instead of rounds and reload seconds.
		this.DAMAGE_DES = "El daño causado por un disparo.";
		this.FIRERATE_DES_1 = "La velocidad con la que un arma puede disparar.";
		this.CLIPSIZE_DES_1 = "El número de disparos que se pueden hacer sin recargar. ";
		this.CLIPSIZE_DES_2 = "La máxima cantidad de energía puede ser disparada. ";
		this.RELOAD_DES_1 = "Tiempo necesario para recargar en segundos.";
		this.RELOAD_DES_2 = "Valor de la regeneración de energía por segundo.";
		this.SPECIAL_DES_1 = "¡Aumenta la posibilidad de infligir el doble de daño! ";
		this.SPECIAL_DES_2 = "Mayor rango de ataque.";
		this.SPECIAL_DES_4 = "El ancho del láser se incrementará.";
		this.RECOMMEND_TEXT = "Recomendado:";
		// FIRE_POWER through FOR_TEXT are fragments padded with spaces on one or both sides.
		// Joined with a number, " estrellas" would read as "3 estrellas".
		this.FIRE_POWER = " La potencia de fuego ";
		this.STARS_TEXT = " estrellas";
		this.EXCHANGE = "Cambio ";
		this.POINTS_SECONDS = " puntos cada 3 segundos.";
		this.FOR_TEXT = " para ";
		this.MY_FRIENDS = "mis amigos";
		this.INVITED_TEXT = "invitado";
		// The four rating labels are upper case, unlike most button labels here.
		this.RATE_NOW = "CALIFICAR";
		this.LATER = "DESPUÉS";
		this.REMIND_ME = "NO RECORDAR";
		this.RATE_FOR_US = "CALIFÍCA";
		this.INCREASE_TO = "aumentado a";
		this.WARPOINT_FILLED_UP = "Puntos de Guerra llenos";
		this.LEVELUP_REWARDS = "PREMIOS";
		this.ATTENTION = "¡ATENCIÓN!";
		this.WEATHER_TITLE = "Nuestro Clima";
		this.GET_MORE_FRIENDS = "Ingresa con Facebook para conseguir más amigos ";
		// These are currency and point names. TEXT_SECONDS and TEXT_POINTS start with a space so
		// that they can follow a number directly, e.g. "5 segundos".
		this.GEMS = "gemas";
		this.CRYSTALS = "cristales";
		this.COINS = "monedas";
		this.TICKETS = "Entradas";
		this.FRIEND_POINTS = "Amigo Puntos";
		this.WAR_POINTS = "Pts Guerra";
		this.REFUEL_POINTS = "Pts Recarga";
		this.HEALTH_POINTS = "Puntos de Vida";
		this.TEXT_SECONDS = " segundos";
		this.TEXT_POINTS = " puntos";
		// The button labels from GO_BUTTON onward are mostly lower case. GUEST_BUTTON and
		// INVITED_TEXT hold the same word.
		this.GO_BUTTON = "ir";
		this.CONFIRM_BUTTON = "confirma";
		this.TAP_TO_CONTINUE = "toque para continuar";
		this.EQUIP_BUTTON = "equipo";
		this.GUEST_BUTTON = "invitado";
		this.EQUIPPED_TAG = "equipado";
		this.OK_BUTTON = "Ok";
		this.FREE_ADD_BUTTON = "Agr. Gratis";
		this.CHECK_BUTTON = "Ver";
		this.NOTIFICATION_BUTTON = "notificación";
		this.QUIT_BUTTON = "salir";
		this.RATE_BUTTON = "valor";
		this.GOT_BUTTON = "conseguido";
		this.OWNED_BUTTON = "poseído";
		this.BASE_BUTTON = "Base";
		this.NEXT_BUTTON = "Próximo";
		this.RETRY_BUTTON = "Otra vez";
		this.START_BUTTON = "Incio";
		this.BUY_BUTTON = "comprar";
		this.FREE_BUTTON = "gratis";
		this.FREE_GEMS = "gemas gratis";
		this.MISSION = "mision";
		this.CASINO = "casino";
		this.LABORATORY = "laboratorio";
		this.ORDNANCE = "armería";
		this.SHOP = "tienda";
		this.CONNECTED_BT = "conectado";
		this.DISCONNECTED_BT = "desconectedo";
		this.INVITE_BUTTON = "invitar";
		this.FRIENDS_BUTTON = "amigos";
		this.GET_REWARD_BT = "obtener recompensa";
		this.SALE_BUTTON = "vender";
		this.SOLD_OUT_BUTTON = "agotado";
		this.ADD_WARPOINT_BT = "añadir WarPoint";
		this.LIKE_BUTTON = "me gusta";
		this.FRONTLINE = "Línea frontal";
		// Four weapon categories, in this order: machine gun, flamethrower, grenade launcher,
		// laser.
		this.GUN_CAREGORY_ARRAY = new string[]
		{
			"Ametralladora",
			"Lanza Llamas",
			"Lanza Granadas",
			"Arma Láser"
		};
		// Three separate reasons a revive can be refused: the login requirement, the daily limit
		// of 3, and one revive per battle.
		this.REVIVE_FAILED_ARRAY = new string[]
		{
			"Puedes revivir al compartir sólo cuando hayas conectado en facebook.",
			"Sólo tienes 3 posibilidades gratuitas para revivir todos los días.",
			"Sólo puedes revivir una vez en una batalla."
		};
		// Four title names. TITLE_DES_ARRAY, both TITLE_SKILL_DES_1 arrays and
		// TITLE_SKILL_DES_2_ARRAY also have four entries each, and their texts line up by index.
		// For example, index 3 is the doctor, who heals in every one of them.
		this.TITLE_NAME_ARRAY = new string[]
		{
			"soldado",
			"mecánico",
			"investigador",
			"doctor"
		};
		this.TITLE_DES_ARRAY = new string[]
		{
			"Matar zombies y protejer la base son tus obligaciones principales.",
			"La mecánica es vital en la lucha contra los zombies.",
			"Investigares una de las armas más poderosas que tenemos contra la amenaza zombie.",
			"Sana a tus amigos mientras luchas contra los enemigos."
		};
		// The array has two entries, and the second is a single space rather than an empty string.
		this.FAIL_MISSION_TIPS_ARRAY = new string[]
		{
			"Señor, usted puede volver a misiones anteriores para recoger más monedas y acumular experiencia.",
			" "
		};
		// Four entries, each naming the cities where a material can be obtained.
		this.MATERIAL_GET_ARRAY = new string[]
		{
			"Entrar en LA, Washington.",
			"Entrar en Moscú, San Petersburgo.",
			"Entrar en Yekaterinburg, Detroit, Novosibirsk. ",
			"Entrar en Yekaterinburg, Detroit, Novosibirsk."
		};
		// Seven city names. Entry 4 keeps a leading space.
		this.MAP_SERIES_ARRAY = new string[]
		{
			"LA",
			"Moscow",
			"Yekaterinburg",
			"Washington",
			" Detroit",
			"St. Petersburg",
			"Novosibirsk"
		};
		// The seven district lists follow the city order of MAP_SERIES_ARRAY. MAP_SERIES_1_ARRAY
		// holds Los Angeles districts, and the _2 list holds Moscow districts. Each list has seven
		// entries.
		this.MAP_SERIES_1_ARRAY = new string[]
		{
			"Centro de la Ciudad",
			"Hollywood",
			"Mojave",
			"Echo Park",
			"Santa Monica",
			"Estación Unión",
			"Edwards"
		};
		this.MAP_SERIES_2_ARRAY = new string[]
		{
			"Red Square",
			"Parque Gorky",
			"Arbat",
			"Bosque Khimki",
			"Garden Ring",
			"Estación Kursky",
			"Parque Kuskovo"
		};
		this.MAP_SERIES_3_ARRAY = new string[]
		{
			"Parque Nacional",
			"Calle Yeltsina",
			"Circo",
			"Bosque Ural",
			"Deer Streams",
			"Kirov Square ",
			"Estación Principal"
		};
		this.MAP_SERIES_4_ARRAY = new string[]
		{
			"Georgetown",
			"Parque del Presidente",
			"Las Yardas",
			"Calle M",
			"Camino Columbia",
			"Lincoln Memorial",
			"Estación Unión"
		};
		this.MAP_SERIES_5_ARRAY = new string[]
		{
			"Plaza Hart",
			"8 Mile Road",
			"Parque Palmer",
			"Isla Belle",
			"Midtown",
			"Westland",
			"Lake Erie"
		};
		this.MAP_SERIES_6_ARRAY = new string[]
		{
			"Lake Ladoga",
			"Campo de Marte",
			"Kupchino",
			"Estación Moskovsky ",
			"Nevsky Prospect",
			"Alexander Garden",
			"Ring Road"
		};
		this.MAP_SERIES_7_ARRAY = new string[]
		{
			"Lenin Square",
			"Nautilus",
			"Parque Central",
			"Autopista",
			"Avenida Krasny",
			"Estación",
			"Calle Zorge"
		};
		// Four weather warnings. Each one names the weapon or mechanic that the weather affects.
		this.WEATHER_TIPS_ARRAY = new string[]
		{
			"A fierce sandstorm is going to hit the area! It will limit visibility and make aiming Machine Guns more difficult.",
			"A light mist is rolling into the area which will have a detrimental effect on Laser Guns.",
			"Some light rain is on its way to this area.Your Flame Guns won't work at 100%.",
			"Some snow clouds are moving into the area which will increase the cost of deploying devices. "
		};
		// Twenty loading tips, indexed 0 to 19. Some carry leading or trailing spaces.
		this.LOADING_TIPS_ARRAY = new string[]
		{
			"¿No puedes pasar a la misión? Mejora tu potencia de fuego y dispositivos.",
			"Algunas misiones requieren que cambiar de arma rápidamente para matar a todos los zombies. ",
			"Seleccione un amigo adecuado para acompañarte en la batalla. Su ayuda tendrá un gran efecto. ",
			"Presta atención al período de tiempo de recarga de tus habilidades. ",
			"Cada arma tiene cuatro calidades diferentes, representados por diferentes colores: blanco, verde, púrpura y naranja.",
			"Para investigar los dispositivos, se deben tener los materiales adecuados. ",
			"Cada día, tienes una oportunidad gratis para jugar en el Casino.",
			"Casi todos artículos pueden aparecer en la tienda. ¡Visita la tienda con regularidad!",
			"Gemas, monedas, cristales y Puntos de Amigo pueden ser canjeados en la tienda. ",
			"La mejora de las armas en la armería puede ser costoso, pero a la vez muy eficaz y es permanente.",
			" Puedes vender cualquier tipo de arma que ya no necesites por monedas y cristales.",
			"Enciende los efectos de sonido para disfrutar de una experiencia totalmente inmersiva. ",
			"Conéctate con Facebook para invitar a más amigos a unirse a ti en la batalla. Siempre se guardará tu juego.",
			"En la batalla, presta atención a los zombis con habilidades especiales. ¡Son los más peligrosos!",
			"Cuanto más luches, más recompensas recibirás.",
			"La tienda a veces ofrecerá los artículos en promoción con ¡un gran descuento!",
			"Inicia sesión cada día para reclamar las recompensas de inicio de sesión consecutivo, como monedas y joyas.",
			"Recuerda que si pierdes una batalla, ¡no recibirás ninguna recompensa!",
			"Para lograr la victoria, necesitas ¡habilidad y valentía!",
			"Mantén un ojo en la página Zombie Evil de Facebook para más consejos e información de la comunidad."
		};
		// Five upper-case speaker labels: commander, scientist, shop girl, sergeant and casino.
		this.PERSON_TYPE_ARRAY = new string[]
		{
			"COMANDANTE",
			"CIENTÍFICO",
			"CHICA DE TIENDA",
			"SARGENTO",
			"CASINO"
		};
		// Five property names in the same order as the DAMAGE through SPECIALITY labels above,
		// with slightly longer wording.
		this.GUN_PRO_ARRAY = new string[]
		{
			"daño",
			"Tasa de Fuego",
			"Tamaño del Cartucho",
			"Tasa de Recarga",
			"Especialidad"
		};
		// The LEFT and RIGHT arrays pair by index. Joined around a value, index 1 with 5 reads
		// "Reduce tiempos de recarga de todas las habilidades en 5 segundos.", and index 3 with 20
		// reads "Regenera 20 puntos de vida del héroe cada 3 segundos.".
		this.TITLE_SKILL_DES_1_LEFT_ARRAY = new string[]
		{
			"Aumenta las tasas de disparo de todas las armas en un ",
			"Reduce tiempos de recarga de todas las habilidades en ",
			"Incrementa tus niveles de recarga ",
			"Regenera "
		};
		this.TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[]
		{
			".",
			" segundos.",
			" puntos.",
			" puntos de vida del héroe cada 3 segundos."
		};
		// Four active-skill descriptions, one per title index, each starting with the same
		// communicator phrase.
		this.TITLE_SKILL_DES_2_ARRAY = new string[]
		{
			"Utiliza tu comunicador para aumentar la tasa de disparo en un 100%.",
			"Utiliza tu comunicador para llamar drones.",
			"Utiliza tu comunicador para reducir el tiempo de recarga y regenerar los puntos de vida de los dispositivos.",
			"Utiliza tu comunicador para regenerar tus puntos de vida."
		};
		// Labels for the two states of a toggle.
		this.TEXT_ON = "Encendido";
		this.TEXT_OFF = "Apagado";
		// Eleven tutorial steps. The string.Empty entries hold places so that later lines keep
		// their indexes, so removing one shifts every later step.
		this.TUTORIAL_BUY_GUN_ARRAY = new string[]
		{
			"No hay suficiente poder de fuego. Compre una nueva arma por favor.",
			string.Empty,
			"El MP5 es demasiado débil. Echemos un vistazo a la tienda.",
			"Haga clic en este botón para actualizar los productos de la tienda.",
			string.Empty,
			"¡ Esto es lo que necesitamos! Tiene suficiente poder de fuego. ",
			string.Empty,
			string.Empty,
			"OK, vamos a equipar el arma nueva.",
			"Un MP5 no es tan útil ahora. Véndelo por monedas y cristales.",
			string.Empty
		};
		// Four lines for the weapon-switch tutorial.
		this.CHANGE_GUN_ARRAY = new string[]
		{
			"¡Una enorme manada de perros! Cambie a su Lanza Llamas para eliminarlos a todos.",
			"\u007FEl Lanza Llamas usa gasolina. Cada segundo sus puntos de combustible serán lentamente regenerados.",
			" Es arma de corto alcance. Cambie a la ametralladora para seguir luchando.",
			"¡ Están regresando! ¡Tenga su Lanza Llamas preparado!"
		};
		// Six steps. Indexes 2 to 4 are empty placeholders between the opening and closing lines.
		this.TUTORIAL_DEVICE_ARRAY = new string[]
		{
			"Señor, hay un nuevo dispositivo que podemos investigar.",
			"¡Este cañón es un dispositivo muy potente!",
			string.Empty,
			string.Empty,
			string.Empty,
			"¡Genial! Este dispositivo será de gran ayuda en el campo de batalla."
		};
		// A jagged array of three rows, with exactly two strings per row in this and the other
		// TUTORIAL_*_ARRAYLIST members.
		this.TUTORIAL_GACHA_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"Hey, ¿es este nuestro gran héroe? ¡Te voy a dar una oportunidad gratis!",
				"Incluso hay un casino aquí. ¿Por qué no pruenas suerte?"
			},
			new string[]
			{
				"¡Todos los días, hay 14 premios por ganar, y tienes una oportunidad gratuita de lograrlo!",
				"siempre y cuando tengas suficientes cupones de premios, puedes conseguir las cosas que quieras."
			},
			new string[]
			{
				"¡ increíble suerte! ¡Felicidades!",
				"El casino está todavía en construcción. En el futuro, se añadirán más juegos y actividades."
			}
		};
		// Two rows. The second string of the first row numbers its points as 1. and 2. and
		// separates them with the same '&' marker used in other texts.
		this.TUTORIAL_TITLE_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"Señor, todos los títulos se muestran aquí. Usted puede seleccionar uno como el título en el campo de batalla. ",
				"1. Tu título se combinará con el de tu amigo para producir un efecto de gran alcance.  &2. También puedes usar las habilidades activas de tu camarada. "
			},
			new string[]
			{
				"Cada título puede ser adquirido en su propia manera única. Pasando misiones y ganando batallas harán que el nivel de su título se incremente. ",
				" Cuanto más alto sea el nivel de su título, más grande es el efecto que tendrá."
			}
		};
		// Six rows. Rows 1 to 3 and row 5 have an empty second string. The 4.500-coin cost in row
		// 3 is literal text.
		this.TUTORIAL_TEC_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"¿Quieres transformar tus armas? Entonces ven a este lugar.",
				"La artillería es el lugar para mejorar tu tecnología de armas. Puedes utilizar el oro para mejorar la tecnología de tus armas."
			},
			new string[]
			{
				"Mejorar la tecnología de las armas se actualizará para fortalecer las capacidades y atributos de tus armas. ¡Después de actualizar, las batallas serán aún más intensas, por lo que definitivamente tienes que hacerlo! ",
				string.Empty
			},
			new string[]
			{
				" ¡Vamos a probarlo!",
				string.Empty
			},
			new string[]
			{
				" ¡OK! necesitas 4.500 monedas. Simplemente haz clic aquí para actualizar.",
				string.Empty
			},
			new string[]
			{
				"¡Bien hecho! Ahora puedes ir y actualizar todas tus armas. ¡Cada vez que llegues a tener problemas, ven a buscarme!",
				"La potencia de fuego y potencial máximo de todas tus ametralladoras ahora han aumentado."
			},
			new string[]
			{
				"Parece que no estás listo todavía. no hay problema, sólo tienes que ir y seguir luchando para conseguir más oro.",
				string.Empty
			}
		};
		// The messages from here to PREVIOUR_STAGE_TIPS are standalone prompts and labels.
		// DAY_TEXT ends with a space so that a number can follow it, e.g. "Día 2".
		this.LIKE_TIPS = "Si te gusta Zombie Evil 2, por favor ayúdanos con un 'Me Gusta' en nuestras páginas.";
		this.START_BATTLE_TIPS = "Señor, su habilidad ha mejorado. ¡Vaya a probarlo en batalla de inmediato!";
		this.DAY_TEXT = "Día ";
		this.FIRST_PURCHASE = "¡Promo de bienvenida!";
		this.ADS_REMOVE = "¡Anuncios eliminados!";
		this.GEMS_SHOP_TIPS = "¡Compra todo lo que necesitas aquí!";
		this.GEMS_CASINO_TIPS = "¡Prueba tu suerte aquí!";
		this.DRAG_TIPS = "¡Arrastra para apuntar y disparar!";
		this.GAP_TIPS = "Existe un vacío, arrastra o haz clic en el dispositivo para conectarlo.";
		this.CRYSTAL_DES = "Materiales específicos para actualizar dispositivos y armas";
		// These three parts form one message in order. The left part lacks a closing mark, and the
		// middle part supplies the "!" that ends it.
		this.NEW_ASSETS_LEFT_TIPS = "¡Una nueva serie";
		this.NEW_ASSETS_MIDDLE_TIPS = "está lista para jugar! Los nuevos recursos se deben descargar";
		this.NEW_ASSETS_RIGHT_TIPS = "¿Descargar ahora? Lo mejor es descargar en una zona wi-fi.";
		this.GAME_OVER_TIPS = "¡Mejor suerte la próxima vez! Tal vez deberías mejorar tus armas y dispositivos.";
		this.PASSIVE_SKILL = "habilidad pasiva";
		this.TICKETS_TIPS = "Ten tus tickets.";
		this.FREE_TIPS = "Prueba tu suerte. ¡Esta es gratis!";
		this.HAVE_DATA_TIPS = " Esta cuenta tiene datos guardados. Pulsa OK para cargar.";
		this.NETWORK_FAIL_TEXT = "Error de red. Ingrese de nuevo.";
		this.POWER_GO_TIPS = "Sugiero mejoras para mayor poder. ¿Entrar a la batalla?";
		this.VIDEO_TIPS = "Videos no disponibles ahora, intente luego.";
		this.TEXT_CLAIM = "Obtener";
		this.TEXT_CLAIMALL = "Obtenar Todo";
		this.TEXT_PRESENT = "Regalos";
		this.TEXT_REMAININGGIFTS = "Regalos Restantes ";
		// LOCK_WARNING ends with a space and LOCL_WARING_SECOND starts with one, leaving room for
		// a section name between them. The second member's name is used exactly as declared.
		this.LOCK_WARNING = "Usted debe completar la sección anterior ";
		this.LOCL_WARING_SECOND = " antes de entrar en esta área.";
		this.PREVIOUR_STAGE_TIPS = "Usted puede jugar a través de etapas anteriores para ganar dinero y adquirir experiencia.";
		// Eight Halloween tutorial steps, none of them empty.
		this.TUTORIAL_HALLOWEEN_ARRAY = new string[]
		{
			"¡Señor, hemos descubierto un área desconocida!",
			"Aquí encontrarás toda clase de enemigos desconocidos. Elimínalos para recolectar Almas, las cuales se pueden usar para intercambiarlas por armas especiales de Halloween.",
			"Ok, basta de charla. ¡Comencemos la primera batalla de Halloween!",
			"¡Genial! Bien hecho. Ya has recolectado suficientes Almas para un arma nueva. ¡Ve a intercambiarlas ahora!",
			"Aquí puedes intercambiar Almas por increíbles armas nuevas.",
			"Cada vez que recolectas cierto número de Almas, las puedes utilizar para obtener armas especiales de Halloween.",
			"Señor, mantenga su dedo presionado.",
			"El convertidor está procesando las Almas. ¡Veamos qué has conseguido!"
		};
		// These three short Halloween warnings cover the daily limit, too few Souls, and no Souls
		// entered.
		this.HALLOWEEN_TIPS_TASK = "Ya has alcanzado el límite de hoy.";
		this.HALLOWEEN_TIPS_SOUL = "¡No tienes suficientes Almas!";
		this.HALLOWEEN_TIPS_NO_SOUL = "Primero necesitas ingresar Almas";
		this.HALLOWEEN_TIPS_LOCK = "El Convertidor de Almas no ha sido desbloqueado aún.";
		// Ten task names, in three groups: four for the ghost town, three for the fairground and
		// three for the cemetery.
		this.HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[]
		{
			"Pueblo Fantasma 1",
			"Pueblo Fantasma 2",
			"Pueblo Fantasma 3",
			"Pueblo Fantasma 4",
			"Recinto Ferial 1",
			"Recinto Ferial 2",
			"Recinto Ferial 3",
			"Cementerio 1",
			"Cementerio 2",
			"Cementerio 3"
		};
		this.HALLOWEEN_SHOP_BT = "Intercambio";
		this.HALLOWEEN_GO_BT = "Ingresar";
		this.HALLOWEEN_TEXT = "Halloween";
		// The restore text is split around a gem amount. The left part has no trailing space, and
		// the right part starts with one, so 10 between them reads "uso10 gemas para restaurar".
		this.HALLOWEEN_RESTORE_TEXT_LEFT = "uso";
		this.HALLOWEEN_RESTORE_TEXT_RIGHT = " gemas para restaurar";
	}
}
