/// <summary>
/// Supplies the Russian text for the game's messages, labels, button captions and tutorial lines by
/// assigning strings and string arrays to members inherited from TextNames. All of the work happens
/// in the parameterless constructor, which runs after the base constructor and replaces whatever
/// that constructor sets for the same members. No assignment reads another, so their order has no
/// effect. Plain strings are whole messages or captions. Strings with a leading or trailing space
/// are fragments meant to sit next to a number or name. Arrays are read by position, so entry order
/// carries meaning.
/// </summary>
public class TextNamesRussian : TextNames
{
	/// <summary>
	/// Each statement writes one inherited member and none reads one, so a statement can be edited
	/// or moved without changing any other value. Any inherited member not assigned here keeps the
	/// value TextNames gives it.
	/// </summary>
	public TextNamesRussian()
	{
		this.NETWORK_ERROR = "Нет связи с Интернетом! Проверьте пожалуйста ваше соединение!";
		this.SERVER_MAINTENANCE = "Система сейчас находится на техническом обслуживании. Пожалуйста, зайдите снова попозже.";
		this.NEW_PACKAGE = "Найден новый пакет в твоем устройстве, удалить старый пакет сейчас?";
		this.NO_REFRESH_TASK = "Вы должны закончить все задания сейчас и не можете обновиться сейчас.";
		// Starts in lower case with no leading space, so it is meant to follow other text, and any
		// separator before it has to come from the code that places it.
		this.REFRESH_TASK_COST = "необходимо обновить задачи.";
		this.CONNECT_FB_ERROR = "Нет возможности соединения с Facebook. Пожалуйста, продолжайте без использования своего аккаунта. Ваши данные игры и прогресс будут все равно сохранены.";
		this.CHANGE_FB = "Вы поменяли аккаунт Facebook. Использование нового аккаунта ведет за собой создание нового файла с данными игры. Вы хотите продолжить и войти?";
		this.VERSION_CHECK_FAILED = "Проверка вариантов была неудачной. Попробовать еще раз?";
		this.DOWNLOAD_TIPS = "Вы не подключены к cети Wi-Fi. Хотите продолжить загрузку?";
		this.LOSE_WP_TIPS = "Вы потеряете Очки Войны, вы уверены?";
		this.WEAPON_OK = "Ваше оружие подходит для следующей миссии.";
		this.DEVICE_OK = "Ваши устройства подходят для следующей миссии.";
		this.FP_LACK = "Вы имеете недостаточное количество Очков Друга!";
		this.GEMS_LACK = "У вас недостаточно Драгоценных Камней! Хотите купить Драгоценные Камни сейчас?";
		// Ends with the word for "level" and a trailing space, so a number can be appended
		// directly; appending 12 gives "...пока не достигнете Уровня 12".
		this.RESEARCH_TIPS = "Вы не можете исследовать это устройство до тех пор, пока не достигнете Уровня ";
		this.UPDATE_NAME_TIPS = "Пожалуйста, введите ваше имя. Или, вы можете нажать на кубик, чтобы выбрать случайное имя.";
		// The 20-character limit exists here only as text. Nothing in this class checks a name's
		// length, so if the enforced limit changes, this sentence has to be edited by hand.
		this.UPDATE_NAME_LIMITS = "Ваше имя может содержать Английские символы и числа. В целом оно не может превышать 20 символов.";
		this.GACHA_NO_CHANCES_TIPS = "Здесь нет оставленных вознаграждений! Пожалуйста, попробуйте завтра еще раз";
		// Left half of a price sentence completed by REFRESH_GOODS_RIGHT_COST. This half ends
		// without a space while the right half opens with one, so any space between this text and
		// the cost must come from the joining code.
		this.REFRESH_GOODS_LEFT_COST = "Обновление товара в магазине стоит";
		this.REFRESH_GOODS_RIGHT_COST = " драгоценные камни. Вы хотите продолжить?";
		this.GET_NEW_GUN = "Вы только что получили новое оружие, хотите взглянуть?";
		this.BUY_TIPS = "Вы уверены, что хотите приобрести эту позицию?";
		// Opens with a space so a coin amount can come right before it; for example 300 followed
		// by this text reads "300 необходимы монеты...".
		this.UPGRADE_WEAPON_TIPS = " необходимы монеты для того, чтобы обновить эту позицию!";
		// Like UPGRADE_WEAPON_TIPS, this starts with a space and expects a gem amount placed
		// before it.
		this.FULL_WP_COST_TIPS = " драгоценные камни необходимы для того, чтобы пополнить ваши Очки Войны";
		this.NO_WEAPON_TIPS_1 = "У вас нет этого типа оружия. Хотите зайти в магазин, чтобы узнать о его наличии?";
		this.NO_WEAPON_TIPS_2 = "У вас пока нет такого типа оружия.";
		this.PUT_DEVICE_TIPS = "Вы должны потянуть и кликнуть, чтобы установить устройство сначала!";
		this.WP_FULL_TIPS = "Ваши Очки Войны заполнены!";
		// The 30 gems here is literal text, not tied to any value in code. UPGRADE_APK_REWARD and
		// ADD_WARPOINT_TEXT also state fixed amounts, and all of these must be kept in step with
		// the real rewards by hand.
		this.GET_BIND_GEMS = "Поздравляем! Вы получили 30 Драгоценных Камней.";
		this.ENERGY_LOW = "Ваша энергия слишком низкая!";
		this.PUT_DEVICE_FORBIDDEN = "Вы не можете установить сюда устройство!";
		this.TITLE_LEVEL_UP = "Ваш Титул перешел на уровень выше! ";
		this.REFUEL_LACK = "Недостаточно Очков Дозаправки!";
		this.RESEARCH_OK = "Исследование завершено!";
		this.UPGRADE_OK = "Модернизация завершена!";
		this.BACK_MISSION_TIPS = "Вы не можете начать миссию, пока не изучите руководство.";
		// Padded with a space on both sides so it can sit between two inserted values, such as a
		// name before it and a required level after it.
		this.BUILDING_OPEN_TIPS = " откроется, когда вы достигнете ";
		this.SOLD_OUT_TIPS = "Эта позиция продана!";
		this.SELECT_ITEM = "Выберите позицию, которую хотите купить первой.";
		this.PURCHASE_SUCCESS = "Позиция успешно куплена!";
		this.UPGRADE_APK_REWARD = "APK обновил игру успешно, вы получаете 30 Драгоценных Камня!";
		this.QUIT_TIPS = "Вы уверены, что хотите выйти?";
		this.REGIST_TIPS = "Сначала вам необходимо зарегистрироваться!";
		this.SALE_GUN = "Вы получите следующие вознаграждения";
		this.BIND_TIPS = "Используйте ваш аккаунт  Facebook или Google+, чтобы сохранить данные вашей игры и претендовать на следующие бонусы.";
		this.EXCHANGE_TEXT = "Хотели бы вы обменять указанные ниже наименования?";
		this.ADD_WARPOINT_TEXT = "Вы можете потр. 10 драг. Камней для пополн. ваших Очк.Войны!";
		// Paired with REVIVE_TIPS_RIGHT around a gem amount: this part ends without a space and
		// the right part starts with one. The "&" sequence inside belongs to the value, and the
		// same kind of marker appears as "&2." in TUTORIAL_TITLE_ARRAYLIST. Keep it exactly as
		// written when editing.
		this.REVIVE_TIPS_LEFT = "У вас есть 3 возможности возобновить себя. &И Или вы можете использовать";
		this.REVIVE_TIPS_RIGHT = " драгоценные камни возобновленные на прямую.";
		this.NO_COMRADES_TIPS = "Товарищей не обнаружено. Продолжаем соединение ... ";
		this.RATE_WINDOW_TEXT = "Пожалуйста, оцените Zombie Evil 2 на Google Play и помогите нам усовершенствовать игру!";
		this.SKILL_UNLOCK_TIPS = "Сэр, я восстановил некоторые системы бронирования машины. Вы можете испытать его во время сражения. Вы можете найти их на вашей панели навыков.";
		this.TITLE_CONDITION = "Получайте новые титулы, проходя миссии или совершая покупки.";
		this.INPUT_NAME_TIPS = "Введите свое имя ниже";
		this.LOGIN_BIND_TEXT = "Воспользуйтесь своим аккаунтом Facebook или Google+, чтобы сохранить прогрес";
		this.CHOOSE_METHOD = "Выберите свой класс";
		this.DOWNLOAD_COMMON_ASSETS = "Загрузка общих активов";
		this.LOGON = "Вход в ... ";
		this.GET_GAME_DATA = "Получить данные игры";
		this.CHECK_UPDATE = "Проверка обновлений";
		this.CHECK_RESOURCES_UPDATE = "Проверка обновлений ресурсов";
		this.CHECK_USA_ASSETS = "Проверка активов США";
		this.CHECK_RUSSIA_ASSETS = "Проверка активов России";
		// Ends with a colon and a space so a remaining-time value can be appended directly.
		this.REFRESH_SHOP_TIME_TEXT = "Время обновл. прошло: ";
		this.TITLE_REWARD_GOT = "вознаграждение получено";
		this.TITLE_ITEM_GOT = "позиция получена";
		this.TITLE_GACHA_GOT = "вы выиграли";
		this.TITLE_LOGIN_BONUS = "бонус за вход ";
		this.TITLE_LOGON = "логин";
		this.TITLE_TITLE = "титулы";
		this.TITLE_SETTINGS = "настройки";
		this.TITLE_HELP = "помощь";
		this.TITLE_NOTICE = "заметка";
		this.TITLE_TICKETS = "билеты";
		this.TITLE_GEMS = "драгоценные камни";
		this.TITLE_TASK = "каждодн. Задачи";
		this.TITLE_ADD_WP = "доб. очки войны";
		this.UPGRADE = "модиф.";
		this.RESEARCH = "исслед.";
		this.TITLE_CONTINUE = "продолжить";
		this.ZOMBIE_ATTACK = "Атака";
		this.ZOMBIE_HP = "Очко Жизни";
		this.ZOMBIE_SPEED = "Скорость";
		this.TITLE_INFORMATION = "Информация";
		this.GAME_ID = "ID игры:                      (запомните ID вашей игры)";
		this.FIRE_POWER_TEXT = "Огн. Мощь(Макс.)";
		// These five short labels name the same weapon properties, in the same order, as the five
		// entries of GUN_PRO_ARRAY further down. When one set changes, the matching entry in the
		// other set needs the same change to stay consistent.
		this.DAMAGE = "вред";
		this.FIRE_RATE = "Ур. Огня";
		this.CLIP_SIZE = "Боевой Раз.";
		this.RELOAD_RATE = "Ур. Перез.";
		this.SPECIALITY = "особенности";
		this.DAMAGE_DES = "Вред, нанесенный одним выстрелом.";
		this.FIRERATE_DES_1 = "Скорость огня, которую может развивать оружие.";
		// The _1 and _2 variants describe different kinds of weapon. The _1 texts speak of shots
		// per clip and reload seconds. The _2 texts speak of an energy pool and how much of it
		// recovers each second.
		this.CLIPSIZE_DES_1 = "Кол. выстр., которые могут быть осущ. без перезагр.";
		this.CLIPSIZE_DES_2 = "Макс. кол. энергии, кот. можно стрелять.";
		this.RELOAD_DES_1 = "Время, необходимое для перезарядки, в секундах.";
		this.RELOAD_DES_2 = "Показатель возобновления энергии в секунду.";
		this.SPECIAL_DES_1 = "Повышает шансы нанести двойной вред!";
		this.SPECIAL_DES_2 = "Повышает уровень атаки.";
		this.SPECIAL_DES_4 = "Будет увеличена ширина лазера.";
		this.RECOMMEND_TEXT = "Рекомендуется :";
		this.FIRE_POWER = " Огневая Мощь ";
		this.STARS_TEXT = " звезды";
		this.EXCHANGE = "Обмен ";
		this.POINTS_SECONDS = " очки каждую секунду.";
		this.FOR_TEXT = " для ";
		this.MY_FRIENDS = "Мои друзья";
		this.INVITED_TEXT = "приглашено";
		this.RATE_NOW = "ОЦЕНИТЕ";
		this.LATER = "ПОЗЖЕ";
		// Despite the member name, the text asks not to be reminded again.
		this.REMIND_ME = "НЕ НАПОМ БОЛЬШЕ";
		this.RATE_FOR_US = "ОЦЕНИТЕ";
		this.INCREASE_TO = "увелич. в";
		this.WARPOINT_FILLED_UP = "Очки Войны заполнились";
		this.LEVELUP_REWARDS = "ВОЗНАГР.";
		this.ATTENTION = "ВНИМАНИЕ!";
		this.WEATHER_TITLE = "Наша Погода";
		this.GET_MORE_FRIENDS = "Используйте учетную запись Facebook, чтобы получить больше друзей.";
		this.GEMS = "драг. Камни";
		this.CRYSTALS = "кристаллы";
		this.COINS = "монеты";
		this.TICKETS = "Билеты";
		this.FRIEND_POINTS = "Очки Друзей";
		this.WAR_POINTS = "Очки Войны";
		this.REFUEL_POINTS = "Очки Дозапр.";
		this.HEALTH_POINTS = "Очки Здоровья";
		this.TEXT_SECONDS = " секунды";
		this.TEXT_POINTS = " очки";
		this.GO_BUTTON = "иди";
		this.CONFIRM_BUTTON = "подтверждать";
		this.TAP_TO_CONTINUE = "нажмите, чтобы продолжить";
		this.EQUIP_BUTTON = "оборуд.";
		this.GUEST_BUTTON = "гость";
		this.EQUIPPED_TAG = "экип.";
		this.OK_BUTTON = "ок";
		this.FREE_ADD_BUTTON = "бесп.доб.";
		this.CHECK_BUTTON = "провер.";
		this.NOTIFICATION_BUTTON = "уведомление";
		this.QUIT_BUTTON = "выйти";
		this.RATE_BUTTON = "разряд";
		this.GOT_BUTTON = "получ";
		this.OWNED_BUTTON = "принадлежащий";
		this.BASE_BUTTON = "основа";
		this.NEXT_BUTTON = "след";
		this.RETRY_BUTTON = "Попр.";
		this.START_BUTTON = "старт";
		this.BUY_BUTTON = "купить";
		this.FREE_BUTTON = "беспл";
		this.FREE_GEMS = "бесплатные драгоценные камни";
		this.MISSION = "миссия";
		this.CASINO = "казино";
		this.LABORATORY = "лаборатория";
		this.ORDNANCE = "артиллерия";
		this.SHOP = "магазин";
		this.CONNECTED_BT = "подключено";
		this.DISCONNECTED_BT = "отключено";
		this.INVITE_BUTTON = "пригл";
		this.FRIENDS_BUTTON = "друзья";
		this.GET_REWARD_BT = "вознаг";
		this.SALE_BUTTON = "продажа";
		this.SOLD_OUT_BUTTON = "распродано";
		this.ADD_WARPOINT_BT = "добавить Очки Войны";
		this.LIKE_BUTTON = "нравится";
		this.FRONTLINE = "Линия фронта";
		// Four weapon categories at indices 0 to 3; reading any other index throws
		// IndexOutOfRangeException.
		this.GUN_CAREGORY_ARRAY = new string[]
		{
			"Пулемет",
			"Оружие",
			"Гранатомет",
			"Лазерная Пушка"
		};
		// Three separate reasons a revive can be refused, one per index: no linked social account,
		// the daily limit of three, and one revive per battle.
		this.REVIVE_FAILED_ARRAY = new string[]
		{
			"Вы можете возобновить с помощью акции только если вы имеете связь с facebook.",
			"Каждый день у вас есть только три возможности возобновить себя.",
			"Вы можете возобновиться только один раз в течение одного сражения."
		};
		// The four title names line up by index with TITLE_DES_ARRAY and with both title skill
		// arrays below. For example, index 3 (the doctor) pairs with the description about healing
		// friends and with the skills that restore HP.
		this.TITLE_NAME_ARRAY = new string[]
		{
			"солдат",
			"механик",
			"исследователь",
			"доктор"
		};
		this.TITLE_DES_ARRAY = new string[]
		{
			"Ваши основные обязанности - уничножать зомби и защищать базу.",
			"Механик жизненно важен в сражении против зомби.",
			"Исследователь - могущ. Оружие против угрозы зомби.",
			"Исцели своих друзей в то время, пока уничтожаешь своих врагов."
		};
		// The second entry is a single space, not an empty string, so it has length one.
		this.FAIL_MISSION_TIPS_ARRAY = new string[]
		{
			"Сер, вы можете вернуться на предыдущие миссии, чтобы собрать больше монет и приобрести опыт.",
			" "
		};
		// Four hints naming where materials can be found, using cities from MAP_SERIES_ARRAY. The
		// last two entries differ only by a trailing space.
		this.MATERIAL_GET_ARRAY = new string[]
		{
			"Приедьте в Лос-Анжелес, Вашингтон.",
			"Приедьте в Москву, Санкт-Петербург.",
			"Приедьте в Екатеринбург, Детройт, Новосибирск. ",
			"Приедьте в Екатеринбург, Детройт, Новосибирск."
		};
		// Seven city names. MAP_SERIES_n_ARRAY holds the districts of the city at index n - 1; for
		// example, MAP_SERIES_2_ARRAY (Red Square, Gorky Park, Arbat...) belongs to index 1,
		// Moscow.
		this.MAP_SERIES_ARRAY = new string[]
		{
			"Лос-Анжелес",
			"Москва",
			"Екатеринбург",
			"Вашингтон",
			" Детроит",
			"Санкт-Петербург",
			"Новосибирск"
		};
		// Districts for index 0 of MAP_SERIES_ARRAY. Like each of the seven MAP_SERIES_n_ARRAY
		// members, it has exactly seven entries, one per map position.
		this.MAP_SERIES_1_ARRAY = new string[]
		{
			"Даунтаун",
			"Голливуд",
			"Мохаве",
			"Эхо Парк",
			"Санта Моника",
			"Станция Объединения",
			"Эдвардс"
		};
		this.MAP_SERIES_2_ARRAY = new string[]
		{
			"Красная Площадь",
			"Парк Горького",
			"Арбат",
			"Химки",
			"Садовое Кольцо",
			"Станция Курская",
			"Усадьба Кусково"
		};
		// Districts for index 2 of MAP_SERIES_ARRAY. The trailing space in the sixth entry is part
		// of its value.
		this.MAP_SERIES_3_ARRAY = new string[]
		{
			"Национальный парк",
			"Улица Ельцина",
			"Цирк",
			"Уральский лес",
			"Стаи оленей",
			"Кировская Площадь ",
			"Главная станция"
		};
		// Districts for index 3 of MAP_SERIES_ARRAY. Its last entry has the same text as the sixth
		// entry of MAP_SERIES_1_ARRAY, so a district name alone does not identify a single map.
		this.MAP_SERIES_4_ARRAY = new string[]
		{
			"Джоржтаун",
			"Президентский парк",
			"Ярдс",
			"Улица М",
			"Дорога Колумбия",
			"Памятник Линкольну",
			"Станция Объединения"
		};
		this.MAP_SERIES_5_ARRAY = new string[]
		{
			"Харт Плаза",
			"Дорога 8 Миль",
			"Палмер Парк",
			"Красивый островe",
			"Мидтаун",
			"Вестленд",
			"Озеро Ерие"
		};
		// Districts for index 5 of MAP_SERIES_ARRAY.
		this.MAP_SERIES_6_ARRAY = new string[]
		{
			"Озеро Ладога",
			"Марсово поле",
			"Купчино",
			"Станция Московская",
			"Невский проспект",
			"Александрийский сад",
			"Кольцевая дорога"
		};
		// Districts for index 6 of MAP_SERIES_ARRAY, the last of the seven.
		this.MAP_SERIES_7_ARRAY = new string[]
		{
			"Парк Ленина",
			"Наутилус",
			"Центральный парк",
			"Шоссе",
			"Красная авеню",
			"Станция",
			"Улица Зорге"
		};
		// Four weather warnings, each naming the kind of weapon or device cost it affects:
		// sandstorm for machine guns, fog for laser cannons, rain for firearms, snow for device
		// costs.
		this.WEATHER_TIPS_ARRAY = new string[]
		{
			"Жестокая песчаная буря собирается поразить эту местность! Это ограничит видимость и сделает использование Пулеметов более сложным.",
			"Легкий туман проникает в эту местность, что будет иметь неблагоприятный эффект на Лазерные Пушки.",
			"Некий легкий дождь направляется на эту местность. Ваше огнестрельное оружие не сможет работать на 100%.",
			"Некие снежные тучи направляются в эту местность, что увеличит стоимость использования устройств. "
		};
		// Twenty loading hints, so every index from 0 to 19 is valid. Adding or removing an entry
		// changes the count any random pick over this array draws from.
		this.LOADING_TIPS_ARRAY = new string[]
		{
			"Не можете пройти миссию? Модернизируйте свое огнестрельное оружие и устройства.",
			"В некоторых миссиях необходимо включать оружие крайне быстро, для того, чтобы успеть убить всех зомби. ",
			"Выберите подходящего друга для поддержки в сражении. Его помощь может повлиять на исход битвы. ",
			"Обращайте внимание на период перезарядки ваших навыков. ",
			"Каждое оружие имеет четыре разных качества, которые представлены разными цветами: Белый, Зеленый, Фиолетовый и Оранжевый.",
			"Для исследования устройств вы должны иметь правильные материалы. ",
			"Каждый день вы можете сыграть один раз бесплатно  в Казино.",
			"Почти каждая позиция может появиться в магазине. Заглядывайте в магазин регулярно!",
			"Драгоценные камни, Монеты, Кристаллы и Очки Друга можно обменять в магазине. ",
			"Модернизация оружия на складе может быть дорогой, но также очень эффективной и долговечной.",
			" Вы можете продать любое оружие, в котором вы больше не нуждаетесь, и получить за него монеты или кристаллы.",
			"Включите звуковые эффекты, чтобы насладиться совершенно захватывающей игрой. ",
			"Войдите с помощью Facebook, чтобы иметь возможность пригласить больше друзей присоединиться к вам в бою. А также пройденные этапы будут всегда сохранены.",
			"В бою обращайте внимание на зомби с особыми способностями. Они наиболее опасны!",
			"Чем больше вы сражаетесь, тем больше наград вы получаете.",
			"Магазин будет иногда продавать позиции с большой скидкой!",
			"Заходите в игру каждый день, чтобы получать монеты и драгоценные камни за еженевный вход.",
			"Помните, что если вы проиграли битву, вы не получите награды!",
			"Для победы вам нужно как мастерство, так и мужество!",
			"Следите на страницей Zombie Evil в Facebook. Там вы найдете больше советов и информации об игре."
		};
		// Five speaker labels, several of them abbreviated so they stay short.
		this.PERSON_TYPE_ARRAY = new string[]
		{
			"КОМАН",
			"УЧЕНЫЙ",
			"ДЕВУШКА ИЗ МАГАЗИНА",
			"СЕРЖАНТ",
			"ДЕВ ИЗ КАЗ."
		};
		// Full names for the five weapon properties, in the same order as the short labels DAMAGE
		// through SPECIALITY.
		this.GUN_PRO_ARRAY = new string[]
		{
			"вред",
			"уровень огня",
			"боевой размер",
			"уровень перезагрузки",
			"особенности"
		};
		// Each entry is the opening of a skill sentence that ends with a space and expects a value
		// after it. It is read together with the entry at the same index in
		// TITLE_SKILL_DES_1_RIGHT_ARRAY.
		this.TITLE_SKILL_DES_1_LEFT_ARRAY = new string[]
		{
			"Увеличивает огневой разряд всего оружия на ",
			"Уменьшает время перезарядки всех навыков на ",
			"Увеличивает верхний лимит Очков Дозаправки на ",
			"Восстанавливает НР героя на "
		};
		// Closing parts for the left array, matched by index. Index 1 with a value of 5 reads
		// "Уменьшает время перезарядки всех навыков на 5 секунд.", while index 0 supplies only the
		// full stop.
		this.TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[]
		{
			".",
			" секунд.",
			" очков.",
			" очков каждые 3 секунды."
		};
		// Active skill descriptions, one per title in TITLE_NAME_ARRAY order; index 3 restores the
		// player's HP, matching the doctor.
		this.TITLE_SKILL_DES_2_ARRAY = new string[]
		{
			"Используйте свой коммуникатор для увеличения огневого разряда на 100 %.",
			"Используйте ваш аккумулятор, чтобы вызвать беспилотники.",
			"Используйте свой коммуникатор, чтобы уменьшить время перезарядки устройств и восстановить HP устройств.",
			"Используйте свой коммуникатор, чтобы восстановить ваш НР."
		};
		// Placed among the array assignments, but its position has no effect on the result.
		this.TEXT_ON = "Включить";
		this.TEXT_OFF = "Выключить";
		// Eleven tutorial steps. The string.Empty entries hold the places of steps that show no
		// text, so removing one would shift every later step onto the wrong index.
		this.TUTORIAL_BUY_GUN_ARRAY = new string[]
		{
			"Недостаточно огневой мощи. Идите и купите новое оружие пожалуйста.",
			string.Empty,
			"МР5 слишком слаб. Давайте заглянем в магазин.",
			"Нажмите на эту кнопку, чтобы обновить товары в магазине.",
			string.Empty,
			"Это то, что нам надо! У него достаточно огневой мощи. ",
			string.Empty,
			string.Empty,
			"Хорошо, давайте оборудуем новое оружие.",
			"МР5 не настолько функционален сейчас. Продайте его за монеты и кристаллы.",
			string.Empty
		};
		// Four lines for the weapon-switch tutorial, read in index order.
		this.CHANGE_GUN_ARRAY = new string[]
		{
			"Огромная свора Гончих! Переключитесь на Огнестрельное Оружие и уничтожте их всех.",
			"Огнестрельное Оружие работает на топливе. Каждую секунду ваши очки топлива восстанавливаются.",
			"Это оружие ближнего действия. Переключитесь на Пулемет, чтобы продолжить сражение.",
			"Они возвращаются! Приготовьте свое Огнестрельное Оружие!"
		};
		// Six device-tutorial steps. Indices 2 to 4 are empty so that the closing line stays at
		// index 5.
		this.TUTORIAL_DEVICE_ARRAY = new string[]
		{
			"Сэр, есть новое устройство, мы можем исследовать.",
			"Это Cannon чрезвычайно мощное устройство!",
			string.Empty,
			string.Empty,
			string.Empty,
			"Отлично! Это устройство очень поможет на поле битвы."
		};
		// Jagged array with three rows of exactly two strings each, so [row][0] and [row][1] are
		// valid for every row from 0 to 2.
		this.TUTORIAL_GACHA_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"Эй, это же наш большой герой? Я дам вам бесплатную попытку!",
				"Здесь есть даже казино. Почему бы не попытать вашего счастья?"
			},
			new string[]
			{
				"Каждый день есть 14 призов, которые могут быть выиграны, и у вас есть один бесплатный шанс победить! ",
				"Пока у вас есть достаточное количество призовых ваучеров, вы можете всегда получать вещи, которые Вы хотите."
			},
			new string[]
			{
				"Удивительная удача! Поздравления!",
				"Казино все еще находится в процессе строительства. В будущем будет добавлено большее количество игр и действий."
			}
		};
		// Two rows of two strings each. The "&2." inside the second string of the first row is
		// part of its text.
		this.TUTORIAL_TITLE_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"Сер, все титулы изображены здесь. Вы можете выбрать один из титулов для сражения на поле битвы. ",
				"1. Ваш титул будет соединен с титулом вашего друга для более мощного эффекта.  &2. Также вы можете использовать активные навыки вашего товарища. "
			},
			new string[]
			{
				"Каждый титул может быть приобретен по-разному. Проходя мисси и выигрывая битвы, уровень вашего титула будет увеличиваться. ",
				" Чем выше уровень вашего титула, тем больше эффект он будет иметь."
			}
		};
		// Six rows of two strings each; four rows have an empty second entry, which keeps [row][1]
		// valid everywhere. The 4500-coin price in the fourth row is fixed text and does not
		// follow the actual upgrade cost.
		this.TUTORIAL_TEC_ARRAYLIST = new string[][]
		{
			new string[]
			{
				"Вы хотите преобразовать свое оружие? Тогда приезжайте в это место.",
				"Артиллерия - место, где вы можете усовершенствовать технологию вашего оружия. Вы можете использовать золото, чтобы усовершенствовать технологию вашего оружия."
			},
			new string[]
			{
				"Модернизация технологий оружия улучшит и усилит возможности и признаки вашего оружия. После модернизации сражения будут еще более интенсивными, таким образом, вы определенно должны сделать это!  ",
				string.Empty
			},
			new string[]
			{
				" Давайте испытаем его!",
				string.Empty
			},
			new string[]
			{
				" Хорошо! Вам потребуется 4500 монет. Просто щелкните здесь, чтобы модернизировать.",
				string.Empty
			},
			new string[]
			{
				"Ай да молодец! Теперь Вы можете пойти и модернизировать все свое оружие. В любое время, когда вы столкнетесь с проблемами, приезжайте и найдите меня!",
				"Вся огневая мощь ваших Пулеметов и максимальные потенциальные уровни огневой мощи теперь увеличились."
			},
			new string[]
			{
				"Кажется, что вы еще не готовы. Без проблем, просто пойдите и продолжайте сражения, чтобы получить больше золота.",
				string.Empty
			}
		};
		// The inner quotation marks are escaped with backslashes, so they appear as literal quote
		// characters in the text.
		this.LIKE_TIPS = "Если вам нравится Zombie Evil 2, пожалуйста, помогите нам  - поставьте \"Нравится\" нашим страницам.";
		this.START_BATTLE_TIPS = "Сер, ваша возможность была модернизирована. Сейчас же идите и протестируйте это в сражении!";
		this.DAY_TEXT = "День ";
		this.FIRST_PURCHASE = "Перв.Бонус за Пок.!";
		this.ADS_REMOVE = "Дополнения удалены!";
		this.GEMS_SHOP_TIPS = "Приобретайте здесь все, что вам необходимо!";
		this.GEMS_CASINO_TIPS = "Проверьте свою удачу здесь!";
		this.DRAG_TIPS = "Потяните чтобы прицелитьяс и стреляйте!";
		this.GAP_TIPS = "Это зазор, Потяните или нажмите на ваше устройство, чтобы включить его.";
		this.CRYSTAL_DES = "Специальные материалы для восстановления устройств и оружия";
		// Three fragments of one download prompt. None of them has a space at the joins, so the
		// code that combines them decides how they are separated.
		this.NEW_ASSETS_LEFT_TIPS = "Новые выпуски";
		this.NEW_ASSETS_MIDDLE_TIPS = "готовы для игры! Новые ресурсы должны быть загружены";
		this.NEW_ASSETS_RIGHT_TIPS = "Загрузить сейчас? Это лучше загружать в зоне Wi-Fi.";
		this.GAME_OVER_TIPS = "Может, вам больше повезет в следующий раз! Вероятно, вам необходимо модернизировать оружие и устройства.";
		this.PASSIVE_SKILL = "пасс. Навыки";
		this.TICKETS_TIPS = "Ваши билеты. ";
		this.FREE_TIPS = "Испытайте счастье. В этот раз бесплатно!";
		this.HAVE_DATA_TIPS = "Данные игры сохранены в учетной записи. Нажмите ОК для их загрузки.";
		this.NETWORK_FAIL_TEXT = "Ошибка сети. Выполните вход в систему.";
		this.POWER_GO_TIPS = "Обновите, чтобы получить больше мощности. Присоединиться к битве?";
		this.VIDEO_TIPS = "видео не доступно. Попробуйте позже";
		this.TEXT_CLAIM = "получить";
		this.TEXT_CLAIMALL = "получить все";
		this.TEXT_PRESENT = "Подарки";
		this.TEXT_REMAININGGIFTS = "Остальные подарки";
		// Ends with a space so the name of the required section can follow. LOCL_WARING_SECOND,
		// which starts with a space, completes the sentence after that name.
		this.LOCK_WARNING = "Вы должны заполнить предыдущий раздел ";
		this.LOCL_WARING_SECOND = " до входа в зону.";
		this.PREVIOUR_STAGE_TIPS = "Вы можете играть через предыдущих этапах, чтобы заработать деньги и получить опыт.";
		// Eight Halloween tutorial lines in display order. The seventh and eighth cover holding
		// the converter button and showing its result.
		this.TUTORIAL_HALLOWEEN_ARRAY = new string[]
		{
			"Сэр, мы обнаружили ранее невиданную местность!",
			"Здесь Вы наткнетесь на всевозможных новых врагов. Уничтожьте их для получения Душ, которые можно будет обменять на особое хэллоуинское оружие.",
			"Хорошо, довольно болтовни. Начнем же первую хэллоуинскую битву!",
			"Отлично! Удачно сработано! Вы уже собрали достаточно Душ для нового оружия. Идите и обменяйте их сейчас!",
			"Здесь Вы можете обменять Души на потрясающее новое оружие.",
			"Каждый раз, когда Вы соберете определенное количество Душ, Вы сможете использовать их для получения особого хэллоуинского оружия.",
			"Сэр, удерживайте кнопку.",
			"Конвертер обрабатывает Души. Посмотрим, что получилось!"
		};
		this.HALLOWEEN_TIPS_TASK = "Вы уже достигли сегодняшнего лимита.";
		this.HALLOWEEN_TIPS_SOUL = "У Вас недостаточно Душ!";
		this.HALLOWEEN_TIPS_NO_SOUL = "Сначала Вам нужно зайти в Души";
		this.HALLOWEEN_TIPS_LOCK = "Конвертер Душ еще не разблокирован";
		// Ten Halloween task names in three groups: four for the first location, then three each
		// for the second and third.
		this.HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[]
		{
			"Город Призраков 1",
			"Город Призраков 2",
			"Город Призраков 3",
			"Город Призраков 4",
			"Ярмарочная площадь 1",
			"Ярмарочная площадь 2",
			"Ярмарочная площадь 3",
			"Кладбище 1",
			"Кладбище 2",
			"Кладбище 3"
		};
		this.HALLOWEEN_SHOP_BT = "Обмен";
		this.HALLOWEEN_GO_BT = "Вход";
		this.HALLOWEEN_TEXT = "Хэллоуин";
		// First half of the gem-restore prompt. It has no trailing space, and
		// HALLOWEEN_RESTORE_TEXT_RIGHT starts with one, so a gem count is expected between them.
		this.HALLOWEEN_RESTORE_TEXT_LEFT = "использование";
		this.HALLOWEEN_RESTORE_TEXT_RIGHT = " драгоценные камни чтобы восстановить";
	}
}
