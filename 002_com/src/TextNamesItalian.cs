/*
 * Fills in the Italian text set: a TextNames subclass whose only member is a parameterless
 * constructor. That constructor runs the base constructor, then assigns an Italian string or
 * string array to each text member it names. Because the base constructor runs first, every value
 * set here replaces what that member held before, and any member not named here keeps its earlier
 * value. Single strings are either whole messages or pieces with spaces at their edges, so a
 * number or name can sit between them. Arrays are fixed-length lists, and their blank entries
 * still take up positions.
 */
using UnityEngine;

/// <summary>
/// Declares no members of its own, so every name assigned below must be an accessible, writable
/// member of TextNames for the class to compile.
/// </summary>
public class TextNamesItalian : TextNames {

	/// <summary>
	/// The base constructor runs before this body, so these assignments win over anything it set.
	/// They then run top to bottom, so a name assigned twice would keep its last value.
	/// </summary>
	public TextNamesItalian() : base () {

NETWORK_ERROR = "connessione sospesa!Per favore riprova la tua connessione.";

SERVER_MAINTENANCE = "Il sistema è sottoposto a manutenzione. Per favore riprova ad entrare più tardi.";

NEW_PACKAGE = "trova una vecchia bomba nel tuo mezzo, disinstalla la bomba ora?";

NO_REFRESH_TASK = "hai finito tutti i compiti e non puoi riaggionare ora.";

REFRESH_TASK_COST = "riaggiornare i lavori.";

CONNECT_FB_ERROR = "impossibile connettersi con Facebook.Per favore continua senza l'entrata nel tuo account. I tuoi dati di gioco e i progressi saranno salvati.";
CHANGE_FB = "Hai cambiato l'account Facebook. Entrando con un nuovo account creerai nuovi dati di gioco. Vuoi continuare ed entrare?";

VERSION_CHECK_FAILED = "versione di controllo fallita. Provare ancora?";

DOWNLOAD_TIPS = "Non sei connesso ad una rete Wi-Fi. Vuoi continuare a scaricare?";

LOSE_WP_TIPS = "perderai punti guerra, sei sicuro?";

WEAPON_OK = "bell'isola.";

DEVICE_OK = "i tuoi dipsositivi sono adatti alla prossima missione.";

FP_LACK = "non hai abbastanza punti amici!";

GEMS_LACK = "non hai abbastanza punti amicibastanza gemme. Vai e compra ore alcune gemme?";

// Ends with a space after its last word, so a level appended straight after it stays separated;
// appending 5 reads "...il livello 5".
RESEARCH_TIPS = "Non puoi ricercare questo dispositivo fino a che non hai raggiunto il livello ";

UPDATE_NAME_TIPS = "Per favore inserisci il tuo nome. O, puoi premere sul dado e trovarne uno casuale.";

UPDATE_NAME_LIMITS = "il tuo nome non include caratteri Inglesi e numeri. Non puoi superare i 20 caratteri in totale.";

GACHA_NO_CHANCES_TIPS = "Non ci sono premi!Per favore prova di nuovo domani";

// This piece ends with a space and REFRESH_GOODS_RIGHT_COST starts with one, so a cost such as 20
// placed between them reads "...negozio 20 Gemme. Vuoi continuare?".
REFRESH_GOODS_LEFT_COST = "Aggiorna il costo dei beni nel negozio ";

REFRESH_GOODS_RIGHT_COST = " Gemme. Vuoi continuare?";

GET_NEW_GUN = "hai solo una nuova pistola, vuoi dare un'occhiata?";

BUY_TIPS = "Sei sicuro di voler comprare questo oggetto?";

// Starts with a space, so text placed in front of it, such as an amount, does not run into the
// first word.
UPGRADE_WEAPON_TIPS = " Hai bisogno di monete per aggiornare questo oggetto!";

FULL_WP_COST_TIPS = " Hai bisogno di gemme per riempire i tuoi punti guerra!";

NO_WEAPON_TIPS_1 = "non hai questo tipo di arma. Vuoi andare al negozio e dare un'occhiata??";

NO_WEAPON_TIPS_2 = "non hai ancora questo tipo di arma.";

PUT_DEVICE_TIPS = "hai miglior tiro o metti il tuo mezzo prima!";

WP_FULL_TIPS = "il tuoi punti guerra sono pieni!";

// The gem count is fixed inside the literal rather than filled in from a value; UPGRADE_APK_REWARD
// below does the same.
GET_BIND_GEMS = "Congratulazioni!hai preso 30 gemme.";

ENERGY_LOW = "la tua energia è ancora bassa!";

PUT_DEVICE_FORBIDDEN = "non puoi mettere qui il tuo mezzo! ";

TITLE_LEVEL_UP = "Livello superiore titolo! ";

REFUEL_LACK = "punti rifornimento insufficienti!";

RESEARCH_OK = "ricerca completata!";

UPGRADE_OK = "aggiornamento completato!";

BACK_MISSION_TIPS = "non puoi entrare in una missione mentre stai finendo il.";

// Padded with a space at both ends so it can sit between other text and a level value without
// extra spacing.
BUILDING_OPEN_TIPS = " Apriremo dopo che hai raggiunto il ";

SOLD_OUT_TIPS = "questo oggetto è venduto!";

SELECT_ITEM = "Seleziona gli oggetti che vuoi comprare per primi.";

PURCHASE_SUCCESS = "acquisto oggetto riuscito!";

UPGRADE_APK_REWARD = "successo aggiornamento APK, prendi 30 gemme!";

QUIT_TIPS = "sei sicuto di voler interrempore?";

REGIST_TIPS = "devi prima registrarti!";

SALE_GUN = "Riceverai i seguenti premi";

BIND_TIPS = "Entra cin Facebook o Google+ per salvare i tuoi dati di gioco e chiedere i seguenti bonus.";

EXCHANGE_TEXT = "Vorresti scambiare gli oggetti sotto?";

// Keeps a literal '&' between its two sentences. REVIVE_TIPS_LEFT and TUTORIAL_TITLE_ARRAYLIST use
// the same character at a sentence break, so an edit should keep it at the break rather than drop
// it.
ADD_WARPOINT_TEXT = "Hai 3 possibilità di riempire i tuoi punti guerra ogni giorno.&Puoi spendere 10 gemme per riempire i tuoi punti guerra!";

// Ends with a space, and REVIVE_TIPS_RIGHT starts with one. With a gem cost of 10 between them
// they read "...O puoi usare 10 gemme per risuscitare direttamente.", with the '&' still in place.
REVIVE_TIPS_LEFT = "Hai 3 possibilità gratis di risuscitare. &O puoi usare ";

REVIVE_TIPS_RIGHT = " gemme per risuscitare direttamente.";

NO_COMRADES_TIPS = "compagni non trovati. Connessione in corso ... ";

RATE_WINDOW_TEXT = "per favore valuta il gioco Zombie Evil 2 su Google Play e aiutaci a migliorare!";

SKILL_UNLOCK_TIPS = "Signore, ripristina il sistema dei tuoi veicoli corazzati. Puoi trovarti in una dura battaglia. Puoi Cercare nel pannello delle tue abilità.";

TITLE_CONDITION = "Ottieni nuovi titoli per completare le missioni e fare acquisti.";

INPUT_NAME_TIPS = "Inserisci il tuo nome sotto";

LOGIN_BIND_TEXT = "Entra con Facebook o Google + per salvare i tuoi progressi";

// Loading text
CHOOSE_METHOD = "Scegli la tua classe";
// Short status lines for the loading steps; each is a complete string with no padding, so none
// expects a value joined to it.
DOWNLOAD_COMMON_ASSETS = "Caricamento delle risorse abituali";
LOGON = "Entrando...";
GET_GAME_DATA = "Prendi dati di gioco";
CHECK_UPDATE = "Scegli per aggiornare";
CHECK_RESOURCES_UPDATE = "Scegli per cercare aggiornamenti";
CHECK_USA_ASSETS = "Scegli risorse degli USA";
CHECK_RUSSIA_ASSETS = "Scegli risorse Russe";

//Button text

REFRESH_SHOP_TIME_TEXT = "aggiorna il tempo:";		
// Window titles and button captions follow. The trailing tabs on these lines sit outside the
// literals, so they are not part of the text.
TITLE_REWARD_GOT = "Prendi premi";			
TITLE_ITEM_GOT = "Prendi oggetti";			
TITLE_GACHA_GOT = "hai vinto";			
TITLE_LOGIN_BONUS = "bonus d'entrata";			
TITLE_LOGON = "entra";		
		
TITLE_TITLE = "titoli";			
TITLE_SETTINGS = "impostazioni";			
TITLE_HELP = "aiuto";			
TITLE_NOTICE = "avviso";			
TITLE_TICKETS = "biglietti";			
TITLE_GEMS = "gemme";			
TITLE_TASK = "lavori di oggi";			
TITLE_ADD_WP = "aggiungi punti";					
		
UPGRADE = "aggiorna";					
RESEARCH = "ricerca";

TITLE_CONTINUE = "continua";					

ZOMBIE_ATTACK = "attacco";					
ZOMBIE_HP = "Colpi punti";					
ZOMBIE_SPEED = "velocità";		
			
TITLE_INFORMATION = "informazione";				
// The run of spaces is inside the literal. It leaves a gap between the label and the bracketed
// reminder, and trimming it changes the shown spacing.
GAME_ID = "ID di gioco:                      (ricorda il tuo id di gioco)";				
FIRE_POWER_TEXT = "potere fuoco(MAX)";			
DAMAGE = "danno";			
FIRE_RATE = "grado fuoco";				
CLIP_SIZE = "misura colpo";				
RELOAD_RATE = "carica grado";				
SPECIALITY = "specialità";	

			
DAMAGE_DES = "il danno causato da uno sparo.";				
FIRERATE_DES_1 = "la velocità che può raggiungere un'arma.";				
CLIPSIZE_DES_1 = "il numero di spari senza ricaricare.";			
CLIPSIZE_DES_2 = "la quantità massima che può essere sprigionata.";			
RELOAD_DES_1 = "il tempo ha bisogno di ricaricarsi in secondi";			
RELOAD_DES_2 = "valore della rigenerazione dell'energia per.";			
SPECIAL_DES_1 = "incremento della possibilità del doppio danno!";			
SPECIAL_DES_2 = "incremento del raggio di attacco.";			
SPECIAL_DES_4 = "l'ampiezza del laser sarà incrementato.";			
RECOMMEND_TEXT = "consiglio: ";

// Padded with a space on each side, like STARS_TEXT and FOR_TEXT, so it can sit between two values
// without adding its own spacing.
FIRE_POWER = " Potenza di fuoco ";		
STARS_TEXT = " stelle ";		
EXCHANGE = "scambiare";		
// Same wording as the last entry of TITLE_SKILL_DES_1_RIGHT_ARRAY, leading space included.
POINTS_SECONDS = " punti ogni 3 secondi.";		
FOR_TEXT = " per ";		
MY_FRIENDS = "i miei amici";		
INVITED_TEXT = "invita";		
RATE_NOW = "valuta";		
LATER = "dopo";		
REMIND_ME = "non ricordare";		
RATE_FOR_US = "valutaci";	
			
INCREASE_TO = "Aumento di";			
WARPOINT_FILLED_UP = "punti guerra riempiti";			
LEVELUP_REWARDS = "PREMI";			
ATTENTION = "ATTENZIONE!";			
WEATHER_TITLE = "Il nostro meteo";			
GET_MORE_FRIENDS = "entra con Facebook e invita gli amici";			
GEMS = "gemme";			
CRYSTALS = "cristalli";			
COINS = "monete";			
TICKETS = "biglietti";			
FRIEND_POINTS = "Punti degli amici";			
WAR_POINTS = "punti guerra";			
REFUEL_POINTS = "punti benzina";			
HEALTH_POINTS = "punti salute";			
// Unit suffixes begin with a space, so appending one to a number such as 3 gives "3 secondi", or
// "3 punti" with TEXT_POINTS.
TEXT_SECONDS = " secondi";			
TEXT_POINTS = " punti";	

GO_BUTTON = "andare";
CONFIRM_BUTTON = "conferma";
TAP_TO_CONTINUE = "premi per continuare";
EQUIP_BUTTON = "dotare";
GUEST_BUTTON = "ospite";
EQUIPPED_TAG = "dotato";
OK_BUTTON = "ok";
FREE_ADD_BUTTON = "dare gratis";
CHECK_BUTTON = "conto";
NOTIFICATION_BUTTON = "notifiche";
QUIT_BUTTON = "uscire";
RATE_BUTTON = "compenso";
GOT_BUTTON = "prendi";
OWNED_BUTTON = "appartiene";
BASE_BUTTON = "base";
NEXT_BUTTON = "dopo";
RETRY_BUTTON = "prova";
START_BUTTON = "inizio";
BUY_BUTTON = "compra";
FREE_BUTTON = "gratis";
			
FREE_GEMS = "gemme gratis";		
MISSION = "missione";		
CASINO = "casino";		
LABORATORY = "laboratorio";		
ORDNANCE = "armamenti";		
SHOP = "negozio";		
CONNECTED_BT = "connesso";		
DISCONNECTED_BT = "disconnesso";		
INVITE_BUTTON = "invita";		
FRIENDS_BUTTON = "amici";		
GET_REWARD_BT = "premi";		
SALE_BUTTON = "vendere";		
SOLD_OUT_BUTTON = "esaurito";		
ADD_WARPOINT_BT = "aggiungi punti guerra";		
LIKE_BUTTON = "mi piace";

FRONTLINE = "linea fronte";
				
// Each "new []" is typed string[] from its string literals; this one holds four category names at
// indexes 0 to 3.
GUN_CAREGORY_ARRAY = new []{ "mitragliatrice","arma di fuoco","granata","pistola laser"};					
// Three entries, indexes 0 to 2.
REVIVE_FAILED_ARRAY = new []{							
"dalla condivisione puoi risuscitare solo quando ti colleghi con facebook.",						
"Hai solo 3 possibilità gratis al giorno.",						
"Puoi risuscitare solo una volta in una battaglia."};						
			
// Holds four names; TITLE_DES_ARRAY below also holds four entries, so the two lists have the same
// length.
TITLE_NAME_ARRAY = new []{"soldato","meccanici","ricerca","dottore"};					
TITLE_DES_ARRAY = new [] {						
"uccidere zombi e proteggere la base sono i tuoi compiti primari.",						
"il meccanico è vitale nella lotta agli zombi.",						
"La ricerca è uno dei modi per aumentare la potenza di fuoco delle armi abbiamo di nuovo la minaccia di zombi.",						
"Guarisci i tuoi amici che combattono i tuoi nemici."};						
						
// The second entry is a single space, not an empty string, so it is non-empty while showing
// nothing visible.
FAIL_MISSION_TIPS_ARRAY = new []{						
"Signore, puoi tornare alla missione precedente per collezionare più punti e accumulare esperienza.",						
" "};						
						
// Four entries; the last two differ only by a trailing space in the third.
MATERIAL_GET_ARRAY = new []{						
"Prendi LA, Washington.",						
"Prendi Mosca, San Pietroburgo.",						
"Prendi Yekateringburg, Detroit, Novosibirsk. ",
"Prendi Yekateringburg, Detroit, Novosibirsk."						
};					

// Seven series names. Each of MAP_SERIES_1_ARRAY through MAP_SERIES_7_ARRAY below also holds seven
// entries, so every series list has the same length.
MAP_SERIES_ARRAY = new []{						
"LA","mosca","Yekaterinburg","Washington"," Detroit","San Pietroburgo","Novosibirsk"};						
MAP_SERIES_1_ARRAY = new []{						
"Downtown", "Hollywood","Mojave","Echo Park","Santa Monica","Union Station","Edwards"};						
MAP_SERIES_2_ARRAY = new []{						
"piazza rossa","Gorky Park","Arbat","Khimki Forest","Garden Ring","Kursky Station","Kuskovo Park"};						
MAP_SERIES_3_ARRAY = new []{						
"parco nazionale","via Yaltsinat","circo","foresta degli urali","Deer Streams","Kirov Square ","Main Station"};						
MAP_SERIES_4_ARRAY = new []{						
"Georgetown","President's Park","The Yards","M Street","Columbia Road","Lincoln Memorial","Union Station"};						
MAP_SERIES_5_ARRAY = new []{						
"Hart Plaza","8 Mile Road","Palmer Park","Belle Isle","Midtown","Westland","lago erie"};						
MAP_SERIES_6_ARRAY = new []{						
"lago ladoga","Field of Mars","Kupchino","Moskovsky Station","Nevsky Prospect","Alexander Garden","Ring Road"};						
MAP_SERIES_7_ARRAY = new []{						
"piazza lenin","Nautilus","Central Park","Highway","Krasny Avenue","stazione","Zorge Street"};						
// Four tips written on one line, indexes 0 to 3.
WEATHER_TIPS_ARRAY = new []{"Una violenta tempesta di sabbia si è abbattuta su quest'area. Avremo visibilità limitata e avremo difficoltà a puntare la mitragliatrice.","Una nebbiolina è arrivata su quest'area avremo effetti dannosi per la pistola laser.","Un po di pioggia è sulla strada di quest'area. La tua lancia fiamme non vuole lavorare al 100%.","Alcune nuvole di neve si muovono nell'area che aumenteranno il costo dei mezzi che vuoi schierare. "};					
// Twenty tips, indexes 0 to 19; adding or removing one changes the length.
LOADING_TIPS_ARRAY = new []{						
"Non riesci a passare la missione? Aggiorna la tua potenza di fuoco e i tuoi.",						
"Alcune missioni richiedono di cambiare velocemente le armi per uccidere tutti gli zombi. ",						
"Scegli l'amico giusto per andare in battaglia. Il suo aiuto ha un grande effetto. ",						
"Fai attenzione al tempo di raffreddamento delle tue abilità. ",						
"ogni arma ha quattro differenti qualità, rappresentate da quattro colori diversi; bianco, verde, viola e arancione.",						
"Per cercare i mezzi, devi avere i giusti materiali. ",						
"Ogni giorno, hai una possibilità di giocare al casinò.",						
"Quasi ogni oggeto si trova nel negozio. Cercali regolarmente nel negozio!",						
"Gemme, monete, cristalli e punti amici possono essere scambiati nel negozio. ",						
"Aggiornare le armi in armeria può essere caro, ma è efficace e permanente.",						
" Puoi vendere ogni arma che non ti serve per monete e cristalli.",						
"Accendi gli effetti sonori per avere un'esperienza totale. ",						
"entra con Facebook e invita gli amici ad entrare in battaglia.il tuo gioco sarà sempre salvato.",						
"in battaglia, fai attenzione algi zombi con speciali abilità. Sono molto pericolosi!",						
"più combatti, più riceverai ricompense.",						
"il negozio a volte avrà vendite promozionali con grandi sconti!",						
"entra ogni giorno e richiedi il tuo compenso di monete e gemme.",						
"ricorda che se perdi una battaglia, non vinci nessuna ricompensa.",						
"per vincere, hai bisogno di abilità e bravura.",						
"tieni gli occhi sulla pagina Facebook Zombie Evil per avere più suggerimenti e informationi." };						
						

		
// Five entries, with mixed letter case kept as written.
PERSON_TYPE_ARRAY = new []{						
"COMMANDO","SCIENZIATO","COMMESSA","SERGEANT","hostess"};						
// Five labels, listed in the same order as the single-string labels DAMAGE, FIRE_RATE, CLIP_SIZE,
// RELOAD_RATE and SPECIALITY above.
GUN_PRO_ARRAY = new []{						
"danno","velocità sparo","colpi","rigenerazione","specialità"};						
// Entry i here pairs with entry i of TITLE_SKILL_DES_1_RIGHT_ARRAY, and both hold four entries.
// With a value of 5 between entries 1 and 1, the result reads "riduci il tempo delle capcità di
// raffreddamento di 5 secondi.".
TITLE_SKILL_DES_1_LEFT_ARRAY = new []{		"Incrementa le armi da fuoco e ottieni il ",					
"riduci il tempo delle capcità di raffreddamento di ",						
"incrementa il tuo Punto Rifornimento sopra al limite di ",						
"rigenera l'eroe di HP di "};						
// Entry 0 is only a full stop, so with a value between it and the left piece, that sentence ends
// right after the value.
TITLE_SKILL_DES_1_RIGHT_ARRAY = new []{									
".",						
" secondi.",						
" punti.",						
" punti ogni 3 secondi."};						
// Four entries, the same count as the two arrays above.
TITLE_SKILL_DES_2_ARRAY = new []{		"usa il tuo comando per aumentare lo sparo del 100%.",					
"Usa il tuo comunicatore per chiamere i droni.",						
"usa il tuo comando per ridurre il tempo di raffreddamento dei dispositivi e rigenerarli in dispositivi di HP.",						
"usa il tuo comando per rigenerare il tuo HP."};						
			
TEXT_ON = "ACCESO";					
TEXT_OFF = "SPENTO";					
			
// Ten entries, five of them empty (indexes 1, 3, 5, 6 and 9). The blanks hold the text entries at
// indexes 0, 2, 4, 7 and 8, so removing one would shift every later entry down.
TUTORIAL_BUY_GUN_ARRAY = new [] {		"Non hai abbastanza potenza di fuoco. Vai e compra una nuova arma per favore.",					
"",
"L'MP5 è ancora debole. Vai a vedere nel negozio.",
"",
"Premi su questo bottone per riaggiornare i beni del negozio. ",
"",			
"",					
"ok, equipaggia la nuova arma.",
"Un MP5 non è utile ora. Vendilo per monete e oro.",
""};					
						
// Four entries; the first two literals share one source line but are separate elements.
CHANGE_GUN_ARRAY = new []{	"un grande ammasso di segugi! Cambia la tua potenza di fuoco e rimuovili tutti.",				"il lancia fiamme usa benzina. Ogni secondo i tuoi punti rifornimento sono lentamente rigenerati.",					
"Cambia mitragliatrice per combattere.",						
"sono tornati!il lancia fiamme è pronto!"};						
// Six entries, with indexes 2 to 4 empty, so the final message stays at index 5.
TUTORIAL_DEVICE_ARRAY = new []{		"signore, c'è un nuovo dispositivo che puoi cercare.",					
"questo cannone è estremamente potente!",						
"",						
"",						
"",						
"ottimo! Questo mezzo sarà di grande aiuto sul campo di battaglia."};						
// The outer array is typed explicitly as string[][], and each inner "new []" becomes string[]. The
// result is three rows of two entries each.
TUTORIAL_GACHA_ARRAYLIST = new string[][]{						
new []{			"Hey, questo è il tuo grande eroe?ti daremo la possibilità di una prova gratuita.",					
"Qui hai un casino. Perchè non tentare la fortuna?"},						
new []{			" Ogni giorno, ci sono 14 premi da vincere, e hai una possibilità gratuita per vincere! ",					
"Quando avrai abbastanza voucher premi, puoi prendere le cose che vuoi."},						
new []{			"Fortuna fantastica!Congratulazioni!",					
"Il casino è in costruzione. In futuro, saranno aggiunti più giochi e attività."}						
};						
// Two rows of two entries; the second entry of row 0 uses the '&' break between its numbered
// points.
TUTORIAL_TITLE_ARRAYLIST = new string[][] {						
new []{			"Signore, tutti i titoli sono mostrati qui. Puoi selezionarne uno come il titolo della tua battaglia. ",					
"1. Il tuo titolo sarà combinato con i tuoi amici per produrre un effetto più potente. &2. Cosi puoi usare le abilità dei tuoi compagni. "},						
new []{			"ogni titolo che acquisisci rende unica la tua strada. Passado le missioni e vincendo le battagllie aumenterai il livello dei tuoi titoli. ",					
" più alto è il livello dei titoli, maggiori saranno gli effetti."}						
};						
// Six rows, each with exactly two entries even where the second is blank, so index 1 exists in
// every row. The amount 4500 in row 3 is fixed text.
TUTORIAL_TEC_ARRAYLIST = new string[][]{						
new []{		"Vuoi trasformare le tue armi?Allora vieni in questo posto.",						
"L'armamento è il posto dove puoi migliorare la tecnologia delle armi. Puoi usare oro per aggiornare la tecnologia delle tue armi."},						
new []{		"Aggiornando la tecnologia delle armi aumenteranno e rafforzeranno le capacità e gli attributi delle tue armi. Dopo l'aggiornamento, la battaglia sarà più intensa, cosi avrai bisogno di farlo! ",					
""},						
new []{		" Vai a provare!",					
""},						
new []{		" OK! Hai bisogno di 4500 monite. Premi qui per l'aggiornamento.",					
""},						
new []{		"Molto bene! Ora puoi andare e fare l'aggiornamento delle tue armi, Ogni volta sarai dentro a dei problemi, vieni e trovami!",	"La potenza di fuoco di tutte le tue mitragliatrici e il livello massimo di potenza devono essere incrementati."},						
new []{		"Sembra che tu non sia pronto. Nessun problema, devi solo andare e lottare per avere più oro.",					
""}						
};						
// The remaining single messages are complete strings, except the LOCK_WARNING pair and the
// HALLOWEEN_RESTORE pair, which are pieces.
LIKE_TIPS = "Se ti piace Zombi Evil 2, per favore aiutaci mettendo 'mi piace' sulla nostra pagina.";						
START_BATTLE_TIPS = "Signore, le tue a!bilità sono state aggiornate. Vai e provale in battaglia immediatamente!";						
DAY_TEXT = "Giorno";						
FIRST_PURCHASE = "Bonus primo acquisto!";						
ADS_REMOVE = "Annuncio rimosso!";						
GEMS_SHOP_TIPS = "Compra ogni cosa di cui hai bisogno  qui!";						
GEMS_CASINO_TIPS = "Prova la tua fortuna qui!";						
DRAG_TIPS = "Trascina per puntare e fai fuoco!";						
GAP_TIPS = "C'è un'apertura, trascina o premi per chiuderla.";						
CRYSTAL_DES = "Materiali speciali con l'aggiornarmento di mezzi e armi";						
// This piece and NEW_ASSETS_MIDDLE_TIPS have no space between them, and NEW_ASSETS_RIGHT_TIPS
// begins with one, so any joining text supplies the other gaps.
NEW_ASSETS_LEFT_TIPS = "Una nuova serie";						
NEW_ASSETS_MIDDLE_TIPS = "è pronta per il gioco!Nuove risorse devono essere scaricate";						
NEW_ASSETS_RIGHT_TIPS = " Scaricarle ora? Il miglior modo per scaricare è essere in un'area Wi Fi.";						
GAME_OVER_TIPS = "Miglior  fortuna la prossima volta!Forse dovrai fare l'aggiornamento delle tue armi e dei tuoi mezzi.";						
PASSIVE_SKILL = "abilità passive";						
TICKETS_TIPS = "i tuoi biglietti sono qui. ";						
FREE_TIPS = "prova la fortuna. Una volta gratis!";						
HAVE_DATA_TIPS = "questo account è pronto per salvare i dati. Premi per caricare i dati.";						
NETWORK_FAIL_TEXT = "errore di rete. Entra di nuovo.";						
POWER_GO_TIPS = "suggerisco l'aggiornamento per più potere. Unirsi alla battaglia?";						
VIDEO_TIPS = "video non disponibile, riprova dopo.";						
									
TEXT_CLAIM = "Ottenere";						
TEXT_CLAIMALL = "Ottenere Tutti";						
TEXT_PRESENT = "Regali";						
TEXT_REMAININGGIFTS = "Rimanenti Regalis";						
						
// Ends with a space, and LOCL_WARING_SECOND starts with one, so a section name placed between them
// stays separated on both sides.
LOCK_WARNING = "È necessario completare la sezione precedente ";						
LOCL_WARING_SECOND = " prima di entrare in questo settore.";						
						
PREVIOUR_STAGE_TIPS = "Puoi giocare attraverso le fasi precedenti per guadagnare denaro e acquisire esperienza.";						
						
						
// Eight steps, indexes 0 to 7, all non-empty.
TUTORIAL_HALLOWEEN_ARRAY = new []{		"signore, prima devi scoprire un'area sconosciuta!",				
"qui, correrai dentro le srti di nuovi nemici. Eliminali per collezionare anime, che potrai scambiare con speciali armi di Halloween.",					
"ok, abbastanza chiacchericcio! Comincia la prima battaglia di Halloween!",					
"splendido! Bel lavoro. Hai collezionato abbastanza anime per una nuova arma. Vai e scambiale ora!",					
"qui puoi scambiare le anime con nuove fantastiche armi.",					
"ogni volta che collezioni un certo numero di anime, puoi usarle per prendere speciali armi di Halloween ",					
"Signore, tieni il tuo dito premuto.",					
"il convertitore ha in lavorazione la anime. Vedi cosa avrai!" };					
					
// These four messages are complete strings with no padding.
HALLOWEEN_TIPS_TASK = "sei pronto per raggiungere i tuoi limiti di oggi";					
HALLOWEEN_TIPS_SOUL = "non hai abbastanza anime";					
HALLOWEEN_TIPS_NO_SOUL = "prima hai bisogno di inserire anime";					
HALLOWEEN_TIPS_LOCK = "il convertitore di anime non è stato bloccato";					
					
// Ten names grouped four, three and three; within each group the number at the end follows the
// position.
HALLOWEEN_TIPS_TASK_NAME_ARRAY = new []{"città fantasma 1","città fantasma 2","città fantasma 3","città fantasma 4",						
"fiera 1","fiera 2","fiera 3",						
"cimitero 1","cimitero 2","cimitero 3"					
};					
					
HALLOWEEN_SHOP_BT = "scambio";						
HALLOWEEN_GO_BT = "entrare";						
HALLOWEEN_TEXT = "Halloween";						
// Has no trailing space, while HALLOWEEN_RESTORE_TEXT_RIGHT starts with one, so joining them
// around a cost of 10 gives "uso10 gemme per ripristinare" unless the joining adds a space.
HALLOWEEN_RESTORE_TEXT_LEFT = "uso";						
HALLOWEEN_RESTORE_TEXT_RIGHT = " gemme per ripristinare";						

	}
}
