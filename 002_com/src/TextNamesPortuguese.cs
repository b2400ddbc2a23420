/*
 * Provides the Portuguese wording for the game's messages, labels, buttons, place names, loading
 * tips and tutorial dialogue by subclassing TextNames and filling its inherited text members in
 * one constructor. Nothing is computed: each member receives a literal string, a string array or a
 * jagged array of arrays, and each new instance gets its own freshly allocated arrays. Many
 * entries are fragments or LEFT/RIGHT halves whose leading or trailing spaces separate them from a
 * number or name placed between them, so those edge spaces are part of the value. In the arrays
 * the position carries the meaning: blank entries still hold an index, and removing one shifts
 * every later line down by one.
 */
using UnityEngine;

/// <summary>
/// Declares no fields or methods of its own; its whole content is the state the constructor writes
/// into members inherited from TextNames.
/// </summary>
public class TextNamesPortuguese : TextNames {
    /// <summary>
    /// Runs every assignment in the order written, with no branches or parameters. Any inherited
    /// member not assigned here keeps whatever value TextNames gives it, and a member assigned
    /// twice would keep the later literal.
    /// </summary>
    public TextNamesPortuguese()
	{		
		// Tips popup window 
		NETWORK_ERROR = "sessão expirado! Por favor, verifique sua conexão.";
		// The accented letters in these literals are stored as written, so the source file's
		// encoding has to preserve non-ASCII characters for the text to come out intact.
		SERVER_MAINTENANCE = "O sistema está em manutenção. Por favor Conecte mais tarde.";
		NEW_PACKAGE = "Encontre um pacote antigo no seu dispositivo, desinstale o pacote agora? ";
		NO_REFRESH_TASK = "Você concluio todas as tarefas e não pode atualizar agora.";
		// Ends with a space, so text appended directly after it, such as a gem cost, stays
		// separated from the last word.
		REFRESH_TASK_COST = "È vital para renovar a tarefa. ";
		CONNECT_FB_ERROR = "Não é possível conectar-se ao Facebook. Por favor, continue sem se conectar. Seus dados do jogo e seu progresso serão salvos. ";
		CHANGE_FB = "Você mudou a conta do Facebook.conectar-se com uma nova conta irá criar novos dados.Deseja continuar e entrar?";
		VERSION_CHECK_FAILED = "Verificação de versão failed.Try de novo?";
		DOWNLOAD_TIPS = "Você não está conectado a uma rede de Wi-Fi. Gostaria de continuar o download?";
		LOSE_WP_TIPS = "Você vai perder pontos de Guerra, Tem certeza?";
		WEAPON_OK = "Suas armas são apropriadas para a próxima missão.";
		DEVICE_OK = "Seus dispositivos são adequados para a próxima missão.";
		FP_LACK = "Você não tem pontos suficientes amigo!";
		GEMS_LACK = "Você não tem Jòias suficiente! Vá e compre algumas jóias agora?";
		// Ends with "nível " including the space, which leaves room for the required level to be
		// appended; with 5 appended the sentence reads "... até que você alcance o nível 5".
		RESEARCH_TIPS = "Você não pode pesquisar este dispositivo até que você alcance o nível ";
		UPDATE_NAME_TIPS = "Digite seu nome. Ou, você pode clicar nos dados para encontrar um nome aleatório.";
		// The limit of 20 characters exists here only as message text; nothing in this class
		// checks the length of a name.
		UPDATE_NAME_LIMITS = "Seu nome pode incluir caracteres e números em inglês. Ele não pode exceder 20 caracteres no total.";
		GACHA_NO_CHANCES_TIPS = "Não sobrou recompensas ! Por favor, tente novamente amanhã";
		// Forms one sentence with REFRESH_GOODS_RIGHT_COST around a gem count. "Novos produtos á
		// custos na loja " + "50" + " Jóias. Você quer continuar? " leaves exactly one space on
		// each side of 50, because this half ends with a space and the other begins with one.
		REFRESH_GOODS_LEFT_COST = "Novos produtos á custos na loja ";
		REFRESH_GOODS_RIGHT_COST = " Jóias. Você quer continuar? ";
		GET_NEW_GUN = "Você ganhou uma arma nova, quer dar uma olhada?";
		BUY_TIPS = "Tem certeza de que quer comprar este item?";
		// Starts with a space, so a coin amount placed in front reads "1000 São necessárias
		// moedas..." instead of running into the first word. FULL_WP_COST_TIPS below follows the
		// same pattern.
		UPGRADE_WEAPON_TIPS = " São necessárias moedas para atualizar este item!";
		FULL_WP_COST_TIPS = " São necessários jóias para completar o warPoint !";
		NO_WEAPON_TIPS_1 = "Você não tem esse tipo de arma.Quer ir à loja para dar uma olhada?";
		NO_WEAPON_TIPS_2 = "Você não tem esse tipo de arma ainda.";
		PUT_DEVICE_TIPS = "Arraste ou clique para colocar um dispositivo ! ";
		WP_FULL_TIPS = "Seu ponto de guerra está cheio!";
		// The 30 gems are fixed inside the literal rather than taken from any value, so a
		// different reward amount needs this text edited by hand. UPGRADE_APK_REWARD carries the
		// same fixed 30.
		GET_BIND_GEMS = "Parabéns!Você tem 30 Jóias.";
		ENERGY_LOW = "Sua energia está baixa! ";
		PUT_DEVICE_FORBIDDEN = "Você não pode colocar um dispositivo aqui!";
		TITLE_LEVEL_UP = "Título nível acima!";
		REFUEL_LACK = "Pontos de provisão insuficiente!";
		RESEARCH_OK = "Pesquisa completa!";
		UPGRADE_OK = "atualização completa!";
		BACK_MISSION_TIPS = "Você não pode entrar em uma missão até você terminar o tutorial.";
		// Has spaces at both ends, which keep it separated from whatever text is placed before and
		// after it.
		BUILDING_OPEN_TIPS = " Irá abrir depois que você atingir o ";
		SOLD_OUT_TIPS = "Esse item é vendido para fora! ";
		SELECT_ITEM = "Selecione o item que deseja comprar primeiro.";
		PURCHASE_SUCCESS = "Compra bem sucedido!";
		UPGRADE_APK_REWARD = "APK atualizado com sucesso, você ganha 30 jóias!";
		QUIT_TIPS = "Tem certeza de que deseja sair?";
		REGIST_TIPS = "Você precisa se registrar primeiro!";
		SALE_GUN = "Você receberá as seguintes recompensas ";
		BIND_TIPS = "Entrar com o Facebook ou Google+ para guardar os dados do jogo e você pode reivindicar os seguintes bônus.";
		EXCHANGE_TEXT = "Gostaria de trocar os itens abaixo?";
		// Holds two sentences split by a literal '&' that this constructor stores unchanged. The
		// free-chance count "três" and the cost of 10 gems are fixed text, not values.
		// REVIVE_TIPS_LEFT uses the same '&' separator.
		ADD_WARPOINT_TEXT = "Você tem três chances livres para abastecer os seus pontos guerra cotidiana.&Você pode gastar 10 gemas para abastecer seus Warpoints!";
		// Pairs with REVIVE_TIPS_RIGHT around a gem count: "...Ou você pode usar " + "5" + " Jóias
		// para ser revivido." gives single spaces on each side of 5.
		REVIVE_TIPS_LEFT = "Você tem três chances livres para reanimar-se. &Ou você pode usar ";
		REVIVE_TIPS_RIGHT = " Jóias para ser revivido.";
		
		NO_COMRADES_TIPS = "nenhum companheiros encontrado. conectando ... ";
		RATE_WINDOW_TEXT = "Por favor, de uma classificação para o Zombie Evil 2 no Google Play e nos ajudar a melhorar o jogo!";
		SKILL_UNLOCK_TIPS = "Senhor, eu restaurei alguns dos sistemas do veículo blindado. Você pode experimentá-lo durante a batalha. Ele pode ser encontrado em seu painel de abilidade.";
		TITLE_CONDITION = "Obtenha novos títulos ao completar as missões ou fazer compras.";
		INPUT_NAME_TIPS = "Digite seu nome abaixo";
		LOGIN_BIND_TEXT = "Entrar com o Facebook ou Google+ para salvar seu progresso";
		
		CHOOSE_METHOD = "Escolha a sua classe" ;
		DOWNLOAD_COMMON_ASSETS = "Carregando bens comuns" ;
		LOGON = "conectando em ...";
		GET_GAME_DATA = "Obter dados do jogo";
		CHECK_UPDATE = "Verificar se há atualizações" ;
		CHECK_RESOURCES_UPDATE = "Verificar se há atualizações de recursos" ;
		CHECK_USA_ASSETS = "Verificando ativos EUA" ;
		CHECK_RUSSIA_ASSETS = "Verificando ativos Rússia" ;
		REFRESH_SHOP_TIME_TEXT = "Atualizar tempo ";
		
		// Title in the window Name
		TITLE_REWARD_GOT = "recompensa tem";
		TITLE_ITEM_GOT = "artigo tem";
		TITLE_GACHA_GOT = "Você ganhou";
		TITLE_LOGIN_BONUS = "bônus de login ";
		TITLE_LOGON = "Entrar" ;
		TITLE_TITLE = "títulos" ;
		TITLE_SETTINGS = "definições" ;
		TITLE_HELP = "ajuda" ;
		TITLE_NOTICE = "aviso" ;
		TITLE_TICKETS = "bilhetes" ;
		// Holds the same "jóia" as GEMS further down, but the two are separate literals, so
		// changing one does not change the other.
		TITLE_GEMS = "jóia" ;
		TITLE_TASK = "oficío diáro" ;
		TITLE_ADD_WP = "adicionar warpoint" ;
		UPGRADE = "renovar" ;
		RESEARCH = "pesquisa" ;
		TITLE_CONTINUE = "continuar" ;
		ZOMBIE_ATTACK = "ataque" ;
		ZOMBIE_HP = "Hit Ponto" ;
		ZOMBIE_SPEED = "velocidade" ;
		TITLE_INFORMATION = "informações" ;
		// The run of spaces between the label and the bracketed reminder is part of the literal
		// and is kept exactly as typed.
		GAME_ID = "ID do jogo:                      (Lembre-se do ID do seu jogo)" ;
		FIRE_POWER_TEXT = "Firepower(MAX)" ;
		// DAMAGE, FIRE_RATE, CLIP_SIZE, RELOAD_RATE and SPECIALITY label the same five properties,
		// in the same order, as GUN_PRO_ARRAY further down. They use their own wording, though,
		// for example "Taxa fogo" here against "Taxa de Incêndio" there.
		DAMAGE = "Danos" ;
		FIRE_RATE = "Taxa fogo" ;
		CLIP_SIZE = "porte clip" ;
		RELOAD_RATE = "Enxer taxa" ;
		SPECIALITY = "Especialidade" ;
		DAMAGE_DES = "O dano causado por um tiro." ;
		FIRERATE_DES_1 = "A velocidade com que uma arma pode disparar." ;
		CLIPSIZE_DES_1 = "O número de disparos que podem ser atirados sem carga." ;
		CLIPSIZE_DES_2 = "A quantidade máxima de energia pode ser lançado." ;
		RELOAD_DES_1 = "O tempo necessário para recarregar em segundos." ;
		RELOAD_DES_2 = "Valor de regeneração de energia por segundo." ;
		SPECIAL_DES_1 = "Maior chance de infligir o dobro de danos!" ;
		SPECIAL_DES_2 = "O aumento da variedade de ataque." ;
		SPECIAL_DES_4 = "Largura que o laser irá aumentar." ;
		RECOMMEND_TEXT = "Recomendado:" ;
		// FIRE_POWER and STARS_TEXT have spaces on both sides, so each can sit between a number
		// and the next word without extra separators.
		FIRE_POWER = " Firepower " ;
		STARS_TEXT = " estrelas " ;
		EXCHANGE = "Troca" ;
		// Begins with a space so a number can be placed in front of it. The 3-second interval is
		// fixed text, and the same ending appears as the last entry of
		// TITLE_SKILL_DES_1_RIGHT_ARRAY, whose entries pair by index with
		// TITLE_SKILL_DES_1_LEFT_ARRAY. For index 1, "Reduza o tempos de recarga de todas as
		// habilidades por " + "5" + " segundos." reads as one sentence.
		POINTS_SECONDS = " pontos a cada 3 segundos." ;
		FOR_TEXT = " para " ;
		MY_FRIENDS = "Meus amigos" ;
		INVITED_TEXT = "convidou " ;
		RATE_NOW = "Taxa já" ;
		LATER = "DEPOIS" ;
		REMIND_ME = "NÃO LEMBRAR" ;
		RATE_FOR_US = "TAXA P/NÓS" ;
		INCREASE_TO = "subiu para";
		WARPOINT_FILLED_UP = "War points preenchido" ;
		LEVELUP_REWARDS = "Prêmio";
		ATTENTION = "ATENÇÃO!" ;
		WEATHER_TITLE = "Nosso clima";
		GET_MORE_FRIENDS = "Entrar no Facebook para obter mais amigos ";
		
		// Text about index of Gems , Coins ,WP,top 4 attributes.
		GEMS = "jóia";
		CRYSTALS = "Cristais";
		COINS = "Moedas";
		TICKETS = "Ingressos";
		FRIEND_POINTS = "Pontos amigos";
		WAR_POINTS = "War Points";
		REFUEL_POINTS = "Munir o ponto";
		HEALTH_POINTS = "Pontos de Saúde ";
		
		// Text about the functional
		TEXT_SECONDS = " segundos " ;
		// Has a leading space only, whereas TEXT_SECONDS above has spaces on both sides; in both
		// cases a number placed in front keeps its separation.
		TEXT_POINTS = " pontos" ;
		
		// Buttons text 
		GO_BUTTON = "vá" ;
		CONFIRM_BUTTON = "confirmar" ;
		TAP_TO_CONTINUE = "toque para continuar";
		EQUIP_BUTTON = "equipar";
		GUEST_BUTTON = "convidado";
		EQUIPPED_TAG = "equipada";
		OK_BUTTON = "Ok";
		FREE_ADD_BUTTON = "add livre";
		CHECK_BUTTON = "ver";
		NOTIFICATION_BUTTON = "notificação";
		QUIT_BUTTON = "desistir";
		RATE_BUTTON = "taxa";
		GOT_BUTTON = "tem";
		OWNED_BUTTON = "possuir";
		BASE_BUTTON = "base";
		NEXT_BUTTON = "próximo";
		RETRY_BUTTON = "refaça";
		START_BUTTON = "início";
		BUY_BUTTON = "obter";
		FREE_BUTTON = "livre";
		FREE_GEMS = "jóia grátis";
		
		// Captions about the navigation bar
		MISSION = "missão";
		CASINO = "casino";
		LABORATORY = "laboratório";
		ORDNANCE = "munições";
		SHOP = "loja";
		CONNECTED_BT = "conectado";
		DISCONNECTED_BT = "desconectado";
		INVITE_BUTTON = "chamar";
		FRIENDS_BUTTON = "amigos";
		GET_REWARD_BT = "prêmio";
		SALE_BUTTON = "vender";
		SOLD_OUT_BUTTON = "esgotado";
		ADD_WARPOINT_BT = "adicionar WarPoint";
		LIKE_BUTTON = "gostar";
		
		FRONTLINE = "Linha de Frente";
		
		//Types of guns
		GUN_CAREGORY_ARRAY = new string[]{" Espingarda" ,"ArmaChama" ,	"Armagranada", "Arma a laser" };
		// Holds three failure messages; reordering them changes which text sits at each of the
		// indexes 0, 1 and 2.
		REVIVE_FAILED_ARRAY = new string[]{"Você pode reviver por ação somente quando tiver o facebook conectado.","Você só tem 3 chances livres para reaviver todos os dias.", "Você só pode reviver uma vez em uma batalha."};
		
		// Hero's name
		TITLE_NAME_ARRAY = new string[]{"soldado", "mecânico", "pesquisador", "médico"};
		// Four descriptions that line up index by index with the four titles in TITLE_NAME_ARRAY.
		// Index 0, "soldado", goes with the sentence about killing zombies and defending the base,
		// and index 3, "médico", goes with the one about healing friends. Adding or removing an
		// entry in only one of the two arrays misaligns every later index.
		TITLE_DES_ARRAY = new string[]{
			"Matar zumbis e proteger a base são as suas principais funcões." ,
			"Mecânico é vital na luta contra os zumbis.",
			"Pesquisa é uma das armas mais poderosas que temos contra a ameaça zumbi.",
			"Cure seus amigos, enquanto lutam contra os inimigos." };

		// The tips when you fail to complete a mission.
		FAIL_MISSION_TIPS_ARRAY = new string[]{"Senhor, você pode voltar às missões anteriores para coletar mais moedas e acumular experiência." , " "};
		
		// Materials ' Exchange' or  ' collect' 
		MATERIAL_GET_ARRAY = new string[]{
			"Vá para LA, Washington." , 
			"Vá para Moscou, São Petersburgo." ,
			"Vá para Yekaterinburg, Detroit, Novosibirsk. ", 
			"Vá para Yekaterinburg, Detroit, Novosibirsk." };
		
		// Name series.
		MAP_SERIES_ARRAY = new string[]{"LA" ,"Moscou","Ecaterimburgo", "Washington", " Detroit" , "São Petersburgo" , "Novosibirsk"};
		
		// Map 1-1 to 7-6 . 
		MAP_SERIES_1_ARRAY = new string[]{ "Centro" , "Hollywood", "Mojave", "Parque Eco", "Santa Monica", "Estação União", "Edwards" };
		
		// MAP_SERIES_1_ARRAY through MAP_SERIES_7_ARRAY each hold seven place names, 49 names in
		// all. By their numbering they follow the seven entries of MAP_SERIES_ARRAY: index 0,
		// "LA", goes with MAP_SERIES_1_ARRAY and index 1, "Moscou", with this array.
		MAP_SERIES_2_ARRAY = new string[]{"Praça Red","Parque Gorky","Arbat","DKhimki Forest","Garden Ring","Estação Kursky","Parque Kuskovo"};
		
		MAP_SERIES_3_ARRAY = new string[]{"Parque Nacional","Rua Yeltsina","Circo","Floretsa Ural","Deer Streams","Kirov Square ", "Estação Principal"};
		
		MAP_SERIES_4_ARRAY = new string[]{"Georgetown","President's Park","The Yards","Rua M","Estrada Columbia","Memorial Lincoln","Estação União"};
		
		MAP_SERIES_5_ARRAY = new string[]{"Hart Plaza","8milhas de estrada", "Parque Palmer", "Ilha Belle", "Midtown","Westland", "Lago Erie" };

		MAP_SERIES_6_ARRAY = new string[]{"Lake Ladoga","Campo de Marte","Kupchino","Estação Moskovsky","Nevsky Prospect", "Jardim Alexander", "Estrada Ring"};

		// The last of the seven map-name arrays; like the others, it keeps exactly seven entries.
		MAP_SERIES_7_ARRAY = new string[]{"Praça lenin","Nautilus","Central Park","Rodovia", "Avenida Krasny","Estação" , "Rua Zorge" };
		
		// The tips of the weather
		WEATHER_TIPS_ARRAY = new string[]{
			"Uma intensa tempestade de areia vai vri para a área! Ele irá limitar a visibilidade fará mais difícil mirar a metralhadoras." ,
			"Uma leve névoa está acontecendo na área que terá um efeito negativo sobre armas laser.",
			"Uma leve chuva está a caminho.A arma de chama não irá funcionar  100%.", 
			"Algumas nuvens de neve estão se vindo para a área isso irá aumentar o custo de implantação de dispositivos. " };
		
		// The tips area during loading screen.
		LOADING_TIPS_ARRAY = new string[]{ 
			"Não consegue passar a missão? Atualize seu poder de fogo e dispositivos.", 
			"Algumas missões exigem que você troque de armas rapidamente para matar todos os zumbis. ",
			"Selecione um amigo adequado para levar para a batalha. Sua ajuda vai ter um grande efeito. ", 
			"Preste atenção ao período de redução do tempo de suas habilidades. ",
			"Cada arma tem quatro qualidades diferentes, representadas por cores diferentes: branco, verde, roxo e laranja. ", 
			"Todos os dias, você tem uma chance livre para jogar no Casino.",
			"Quase todos os itens podem aparecer na loja. Entre na loja regularmente!", 
			"Pedras preciosas, moedas, cristais e amigo Os pontos podem ser trocados na loja. ",
			"Atualizar armas no arsenal pode ser caro, mas é ao mesmo tempo muito eficaz e permanente.", 
			" Você pode vender qualquer arma que você não precisa mais por moedas e cristais.",
			"Ligue os efeitos sonoros para desfrutar de uma experiência totalmente imersiva. ", 
			"Entre no Facebook para conseguir mais amigos e acompanhá-lo na batalha. O seu jogo vai ser sempre salvos.",
			"Na batalha, preste atenção nos zumbis com habilidades especiais. Eles são os mais perigosos!", 
			"Quanto mais você luta, mais recompensas você receberá.",
			"A loja, venderá itens promocionais com um grande desconto!", 
			"Entre todos os dias para reivindicar recompensas consecutivas de moedas e jóias.",
			"Lembre-se que se você perder uma batalha, você não receberá nenhuma recompensa! ", 
			"Para alcançar a vitória, você precisa de habilidade e coragem!",
			"Fique de olho na página do Facebook Zombie do Mal  para mais dicas e informações da comunidade." };
			
		// Name of each kind of friends.
		PERSON_TYPE_ARRAY = new string[]{"CAPITÃO","CIENTISTA","VENDEDORA","SARGENTO","CASINOGIRL"};
		
		// The properties of gun.( As Firepower )
		GUN_PRO_ARRAY = new string[]{"Danos", "Taxa de Incêndio", "clipSize", "Taxa de Recarga" ,"Especialidade"};

		// The title name 1 about this hero's abilities.( Left  part.)
		TITLE_SKILL_DES_1_LEFT_ARRAY = new string[]{"Aumente as taxas de todas as armas de fogo em ", "Reduza o tempos de recarga de todas as habilidades por " ,
			"Aumente o limite de reabastecimento com " ,"Regenere o HP do herói em "} ;
		// The title name 1 about this hero's abilities.( Right  part.)
		TITLE_SKILL_DES_1_RIGHT_ARRAY = new string[]{"." ," segundos."," pontos." ," pontos a cada 3 segundos."};
		
		// The title name 2 about this hero's abilities.
		TITLE_SKILL_DES_2_ARRAY = new string[]{ "Use seu comunicador para aumentar sua taxa de disparo em 100%." , 
			"Use seu comunicador para chamar drones." ,
			"Use seu comunicador para reduzir o tempo de espera e regenere o dispositivos HP." , 
			"Use seu comunicador para regenerar seu HP." };
		
		TEXT_ON = "Ligar" ;
		TEXT_OFF = "Desligar" ;
		
		// The tutorial contents. ( including the dialogues and some procedures)
		TUTORIAL_BUY_GUN_ARRAY = new string[] {
			"Poder de fogo insuficiente. Vai comprar uma nova arma, por favor." ,
			"",
			"O MP5 é muito fraco. Vamos dar uma olhada na loja." ,
			"Clique nesse botão para atualizar os bens do loja." ,
			"",
			"Isso é o que precisamos! Ele tem poder de fogo suficiente. ",
			"" ,
			"" ,
			"OK, vamos equipar a nova arma.",
			"Uma MP5 não é tão útil agora. Venda-o por moedas e cristais." ,
			""  } ;
		
		// The new scene appear when you fail battle 1-4. (including the dialogues)
		CHANGE_GUN_ARRAY =new string[]{ 
			"Uma enormes matilha de cães! Troque plea arama de chamas e queime todos." ,
			"Arama de chama usa combustível. Cada segundo seus pontos de combustível vão se regenerar lentamente.",
			"É arma de curto alcance. Troque pela espingarda para continuar lutando.",
			"Eles estão voltando! Prepare a sua Arma de Chama!"};
	
		//  The dialogues of obtain a new devices.
		TUTORIAL_DEVICE_ARRAY = new string[]{
			"Senhor, há um novo dispositivo que podemos pesquisar." ,
			"Este canhão é um dispositivo extremamente poderoso!" ,
			"",
			"",
			"",
			"Ótimo! Este dispositivo vai ser de grande ajuda no campo de batalha."  };
		
		// The dialogues of Gacha's tutorial.
		TUTORIAL_GACHA_ARRAYLIST = new string[][]{
			new string[]{
				"Ei, esse é o nosso grande herói? Vou te dar uma chance livre!" , 
				"Há até um casino aqui. Porque não tente a sua sorte?"}, 
			new string[]{
				"Todos os dias, há 14 prêmios para ganhar, e você tem uma chance livre para ganhar! ", 
				"Contanto que você tenha vales de prémios suficientes, você pode sempre obter o que quiser."}, 
			new string[]{
				"sorte Incrivel! Parabéns!" ,
				"o cassino ainda está em construção. No futuro, serão adicionados mais jogos e atividades."}} ;
		
		// The dialogues of Honor's tutorial.
		TUTORIAL_TITLE_ARRAYLIST = new string[][]{
			new string[]{
				"Senhor, todos os títulos são exibidos aqui. Você pode selecionar um deles como o título do campo de batalha. " , 
				"1. Seu título vai combinar com a do seu amigo para produzir um efeito poderoso.  &2. Você também pode usar habilidades ativas do seu camarada. "},
			new string[]{
				"Cada título pode ser adquirido em sua própria maneira original. Passando missões e ganhar batalhas fará com que o nível do seu título aumente . ", 
				" Quanto maior o nível de seu título, maior efeito terá."}} ;
		
		// The dialogues of Ordnanace's Tutorial.
		TUTORIAL_TEC_ARRAYLIST = new string[][]{
			new string[]{
				"Você quer transformar suas armas? Então venha para este lugar." , 
				"Ordnance é o lugar para melhorar a tecnologia das armas. Você pode usar o ouro para atualizar sua tecnologia de armas."} ,
			new string[]{
				"Atualizar a tecnologias das armas irá melhorar e fortalecer suas armas 'capacidades e atributos. Após a atualização, as batalhas serão ainda mais intensa, então você definitivamente precisa fazê-lo! " , 
				""},
			new string[]{
				" Vamos testá-lo!",
				""}, 
			new string[]{
				" OK! você precisa 4.500 moedas. Basta clicar aqui para atualizar.", 
				""}, 
			new string[]{
				"Prabens! Agora você pode atualizar todas as suas armas. Sempre que estiver em problemas, venha me encontrar!" ,
				"Todo o do poder de fogo de suas metralhadoras e max. Temos agora níveis potenciais do poder de fogo aumentado."}, 
			new string[]{
				"parece que você não está pronto ainda. não tem problema, basta continuar lutando para obter mais ouro.",
				""}};

		// The tutorial arrays just above keep empty strings at fixed positions.
		// TUTORIAL_BUY_GUN_ARRAY has eleven entries with blanks at indexes 1, 4, 6, 7 and 10, so
		// the equip line stays at index 8 only while every blank before it remains.
		// TUTORIAL_TEC_ARRAYLIST has six inner arrays of two lines each, and four of them have an
		// empty second line.
		LIKE_TIPS = "Se você gosta de Zombie Evil 2, por favor nos ajude por 'Gostar' nossas páginas.";
		START_BATTLE_TIPS = "Senhor, sua capacidade foi atualizado. Vá e testá-lo no campo de batalha imediatamente!";

		// The trailing space separates a day number appended after it: "dia " + "3" gives "dia 3".
		DAY_TEXT = "dia ";
		
		// "1º" uses the ordinal indicator character, one more non-ASCII character the file
		// encoding must keep intact.
		FIRST_PURCHASE = "1º compra de Bônus";
		
		ADS_REMOVE = "Anúncios Removido!";
		
		GEMS_SHOP_TIPS = "Compre tudo o que você precisa aqui!";
		GEMS_CASINO_TIPS = "Tente sua sorte aqui!";
		
		DRAG_TIPS = "Arraste para mirar e atirar!";
		GAP_TIPS = "Há uma brecha, Arraste ou clique no seu dispositivo para ligá-lo.";
		CRYSTAL_DES = "Materiais especiais para atualizar dispositivos e armas";

		// The three NEW_ASSETS parts have no spaces at their joins: LEFT ends with "série" and
		// MIDDLE starts with "está". Any series name placed between them, and the spaces around
		// it, therefore do not come from these strings.
		NEW_ASSETS_LEFT_TIPS = "A nova série";
		NEW_ASSETS_MIDDLE_TIPS = "está pronto para jogar! Novos recursos devem ser baixados";
		NEW_ASSETS_RIGHT_TIPS = "Faça o download agora? É melhor fazer o download em uma área com wi-fi.";

		GAME_OVER_TIPS = "Melhor sorte da próxima vez! Talvez você deva atualizar suas armas e equipamentos.";
		PASSIVE_SKILL = "habil. Passiva";
		
		// Ends with two spaces, which are stored as part of the value.
		TICKETS_TIPS = "Aqui está seus bilhetes.  ";
		FREE_TIPS = "Tente a sua sorte. Dessa vez e Grátis!";
		
		// Opens and closes with a space; both are part of the stored text.
		HAVE_DATA_TIPS = " Essa conta já salvou os dados do jogo. Clique em OK para carregar estes dados. ";
		NETWORK_FAIL_TEXT = "Erro de rede. Por favor, faça login novamente.";
		POWER_GO_TIPS = "Eu sugiro a atualizar para ter mais poder. Junte-se à batalha?";
		VIDEO_TIPS = "vídeo não está disponíveis agora, por favor, tente mais tarde";

		//present       
		TEXT_CLAIM = "Obter";     
		TEXT_CLAIMALL = "Obter Todas";       
		TEXT_PRESENT = "Presentes";  
		TEXT_REMAININGGIFTS = "Presentes Restantes";  

		// Together with LOCL_WARING_SECOND, frames a section name. "Você deve completar a seção
		// anterior " + "Moscou" + " antes de entrar nesta área." keeps one space on each side of
		// the name.
		LOCK_WARNING = "Você deve completar a seção anterior ";
		LOCL_WARING_SECOND = " antes de entrar nesta área.";
		PREVIOUR_STAGE_TIPS = "Você pode jogar por estágios anteriores para ganhar dinheiro e ganhar experiência.";
		//halloween
		
		TUTORIAL_HALLOWEEN_ARRAY = new string[]{ 
			"Senhor, nós descobrimos uma área até então desconhecida!",
			"Here, Você vai correr em todos os tipos de novos inimigos. Eliminá-los para coletar Souls, que podem ser trocados por armas especiais do Dia das Bruxas.",
			"OK, o suficiente bate-papo. Vamos começar a primeira batalha das Bruxas!",
			"awesome! Bem feito. Você já recolhidos Souls suficientes para uma nova arma. Vá e trocá-los agora!",
			"Here Você pode trocar Souls para novas armas incríveis.",
			"Cada vez que você coletar um certo número de almas, você pode usá-los para obter armas especiais do Dia das Bruxas.",
			"Sir, mantenha o dedo pressionado.",
			"O conversor está processando as Almas. Vamos ver o que você tem!"
		};
		
		// Four separate Halloween refusal messages, each naming its own condition: the daily limit
		// is reached, there are too few souls, no souls have been entered yet, or the converter is
		// still locked.
		HALLOWEEN_TIPS_TASK = "Você já atingiu o limite de hoje."; 
		HALLOWEEN_TIPS_SOUL = "Você não tem número suficiente de almas!"; 
		HALLOWEEN_TIPS_NO_SOUL = "Você precisa primeiro entrar Almas."; 
		HALLOWEEN_TIPS_LOCK = "O Conversor alma ainda não foi desbloqueado.";
		
		// Ten task names in three groups: four "Ghost Town", three "Parque de Diversões" and three
		// "cemitério", each numbered from 1 within its group. So index 4 is "Parque de Diversões
		// 1" and index 9 is "cemitério 3".
		HALLOWEEN_TIPS_TASK_NAME_ARRAY = new string[]{
			"Ghost Town 1",
			"Ghost Town 2",
			"Ghost Town 3",
			"Ghost Town 4",
			"Parque de Diversões 1",
			"Parque de Diversões 2",
			"Parque de Diversões 3",
			"cemitério 1",
            "cemitério 2",
            "cemitério 3"
		};
		
		HALLOWEEN_SHOP_BT = "troca";  
		HALLOWEEN_GO_BT = "entrar";
		HALLOWEEN_TEXT = "Halloween";
		// Has no edge space, while HALLOWEEN_RESTORE_TEXT_RIGHT begins with one. A separator
		// between "uso" and a gem count therefore has to come from the text placed between them,
		// not from this string.
		HALLOWEEN_RESTORE_TEXT_LEFT = "uso";
		
		HALLOWEEN_RESTORE_TEXT_RIGHT = " gemas para restaurar";
	}
}
