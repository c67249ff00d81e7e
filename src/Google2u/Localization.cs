/*
 * Holds a fixed table of interface texts in seven languages and looks them up by key. Localization
 * is a lazily created singleton whose private constructor fills Rows with 269 LocalizationRow
 * entries, one per rowIds member, in the same order as that enum and the rowNames array. That
 * shared order is the only link between a key and its texts. A caller gets the table through
 * Instance and picks a row by rowIds value, or by exact member name, with GetRow or GetGenRow. It
 * then reads one language column from that row with GetStringData and a two-letter code. A failed
 * name lookup is logged and gives null, and an unknown language code gives an empty string.
 */
namespace Google2u
{
	#region Rows Classes
	/// <summary>
	/// One key's texts in the seven language columns, in the order of the table: French, English,
	/// Brazilian Portuguese, Spanish, Italian, German, Polish.
	/// </summary>
	[System.Serializable]
	public class LocalizationRow : IGoogle2uRow
	{
		/// <summary>
		/// The constructor sets each field, and each holds one language column of this row. The
		/// fields are public, so any code holding a row from the shared table can overwrite a text,
		/// and every later reader of that same row sees the change. An empty string here is stored
		/// as is, and GetStringData returns it unchanged. That is the same value it returns for an
		/// unknown code.
		/// </summary>
		public string _FR;
		public string _EN;
		/// <summary>
		/// Set from the third constructor argument and returned for the code "PT". In the Rows.Add
		/// calls of Localization, it is the third string of each call.
		/// </summary>
		public string _PT;
		public string _ES;
		public string _IT;
		public string _DE;
		/// <summary>
		/// Set from the last constructor argument and returned for "PL". Many of the later rows in
		/// the table pass an empty string in this position.
		/// </summary>
		public string _PL;

		/// <summary>
		/// Takes the seven texts by position, in the same order as the fields: FR, EN, PT, ES, IT,
		/// DE, PL. Nothing checks the arguments. If two of them are swapped in a Rows.Add call, the
		/// code still compiles and each text is served under the other code. A null argument is
		/// stored as given, and GetStringData returns it as null rather than as an empty string.
		/// </summary>
		public LocalizationRow(string __FR, string __EN, string __PT, string __ES, string __IT, string __DE, string __PL)
		{
			// Plain field copies. The row keeps the same string references the caller passed.
			// Strings are immutable, so nothing the caller does afterwards to its own variables
			// can reach the row.
			_FR = __FR;
			_EN = __EN;
			_PT = __PT;
			_ES = __ES;
			_IT = __IT;
			_DE = __DE;
			_PL = __PL;
		}

		/// <summary>
		/// The text of one column by its language code, whatever its case; an unknown code gives an
		/// empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			// The code is upper-cased before matching, so "pt", "Pt" and "PT" all pick the third
			// column. For example, GetStringData("de") becomes "DE" and returns _DE. A null colID
			// throws NullReferenceException here, before any case is tried. A code with extra
			// characters, such as "EN-US" or " en", matches no case and falls through to the empty
			// result.
			switch (colID.ToUpper())
			{
				// Each case returns straight out of the switch, so nothing falls through. The
				// labels are distinct, so their order has no effect on which field is returned.
				case "FR": return _FR;
				case "EN": return _EN;
				case "PT": return _PT;
				case "ES": return _ES;
				case "IT": return _IT;
				case "DE": return _DE;
				case "PL": return _PL;
			}
			// Reached for any code outside the seven labels, for example "JP". This empty string
			// is also what a row returns for a column that was given an empty text. So a caller
			// cannot tell "unknown code" from "blank translation" by the result alone.
			return string.Empty;
		}
	}
	#endregion
	
	#region Database Class
	/// <summary>
	/// Keeps the whole text table in memory as one shared object. The constructor is private, so
	/// Instance is the only way to reach it. Rows is indexed by the integer value of rowIds, which
	/// works only while the Rows.Add calls, the rowIds members and the rowNames entries keep the
	/// same order and count (269 each as written). A new key therefore has to be added at the same
	/// position in all three.
	/// </summary>
	public sealed class Localization : IGoogle2uDB {
		
		/// <summary>
		/// Returns the one object held by the nested class. The first read triggers
		/// NestedLocalization's type initializer, which runs the private constructor and builds all
		/// 269 rows. Every later read returns that same object. The runtime runs a type initializer
		/// once and makes other threads wait until it finishes, so concurrent first reads all see a
		/// fully built table.
		/// </summary>
		public static Localization Instance
		{
			get { return NestedLocalization.instance; }
		}
		
		/// <summary>
		/// Private holder whose static field is touched only from Instance. The table is therefore
		/// built on the first read of Instance and at no earlier point.
		/// </summary>
		private class NestedLocalization
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedLocalization()
			{
			}
			
			/// <summary>
			/// Created once by the type initializer. readonly prevents the reference from being
			/// replaced, but the object's public Rows list and rowNames array, and each row's
			/// fields, remain writable through it.
			/// </summary>
			internal static readonly Localization instance = new Localization();
		}
		
		/// <summary>
		/// The key names as strings, in the same order as rowIds, so rowNames[i] spells the member
		/// whose value is i. For example, rowNames[57] is "Language", which matches rowIds.Language
		/// and Rows[57]; that row's columns hold the names of the languages themselves. The string
		/// lookups parse names through the enum rather than through this array, so the accepted
		/// spellings come from rowIds. Editing an entry here does not change which names
		/// GetRow(string) accepts.
		/// </summary>
		public string[] rowNames = new string[] {
			"ACHAT_EFFECTUE", "ACHAT_FREE_DEJA", "ACTU", "ACTU_DESC", "ALBUM", "ALERTE", "AMIS_INVITE", "AMIS_INVITE_DESC", "AMIS_INVITE_DESC_OK", "CACHEE_CHAPITRE_X",
			"CACHEE_CHAPITRE_X_DESC", "CANCEL", "CHANGE_HISTOIRE", "CHAPITRE", "CHAPITRE_CHANGER", "CHARGEMENT", "CLOSE", "COME_BACK_AND_PLAY", "CONFIRMER", "CONNEXION_EN_COURS",
			"CONTACT_US", "CONTINUE_TON_HISTOIRE", "DEBLOQUER", "DONNEZ_NOUS_5_ETOILES", "EARLYBIRD", "EARLYBIRD_24H", "EARLYBIRD_EXPLI", "EARLYBIRD_PLUSTARD", "EARLYBIRD_PROFITER", "ENCOURAGEZ_L_EQUIPE",
			"ENERGIE", "ENERGIE_BANDEAU_SOUSTITRE", "ENERGIE_BANDEAU_TITRE", "ENERGIE_BONUS", "ERROR_CONNEXION_SERVER", "ERROR_MINIGAME_DEJA_JOUE", "FIN_ACTUELLE_HISTOIRE", "FREE_OFFER_EXPLI", "GET_FREE_OFFER", "GRATUIT",
			"HISTOIRE", "HISTOIRE_LONGUE_ASSEZ_INFLUENCE", "HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI", "HISTOIRE_LONGUE_EXPLI_1", "HISTOIRE_LONGUE_EXPLI_2", "HISTOIRE_LONGUE_EXPLI_3", "HISTOIRE_LONGUE_GO_HISTOIRE_NORMALE", "HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE", "HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE", "HISTOIRE_TEMPORAIRE_FINIE",
			"IL_VOUS_FAUT_ENCORE_X_AMIS_OU_PATIENTER", "IMAGE_INEDITE_X_AMIS", "INVITER", "JE_PENSE_MOINS_DE_5_ETOILES", "JOUER", "JOUR_S", "LA_SCENE_SECRETE", "Language", "LIKE_US", "MEILLEURE_OFFRE",
			"MENU", "MINIGAME", "MINIGAME_CHOOSE", "MINIGAME_EXPLI", "MINIGAME_GAGNER_PLUS", "MINIGAME_GAIN_X", "MINIGAME_GAME_WIN", "MINIGAME_PRENDRE", "MINIGAME_SHUFFLE", "MINIGAME_STEP_LOSE",
			"MINIGAME_STEP_WIN", "MON_AVIS_SUR_LE_JEU", "MORE_APPS", "NEW_GAMES", "NEWS", "NON", "NOTIF_ABSENT_GABRIEL_1", "NOTIF_ABSENT_GABRIEL_2", "NOTIF_ABSENT_GABRIEL_3", "NOTIF_ENERGIE__GABRIEL_1",
			"NOTIF_ENERGIE_GABRIEL_2", "NOTIF_ENERGIE_3", "OBTENUE_CHAPITRE_X", "OFFRE_BIENVENUE", "OFFRE_VALABLE", "OK", "OPEN_BANQUE_WEB", "OU", "OUI", "PARTAGER",
			"PAS_ASSEZ_ENERGIE", "PLAY", "PLUS_DE_JEUX_CONFIRM", "PROMO_24H", "QUE_CHOISIS_TU", "RATE_4_STARS_OR_LESS", "RATE_5_STARS", "RATE_NOT_NOW", "RATE_THE_APP", "RATER",
			"ROUE_EXPLI", "SCREENSHOT", "SUIVANT", "SUPPORT_TITLE", "TEXTE_PARTAGE", "THE_END", "TIME_CONSUMING_FILLEUL", "TIME_CONSUMING_NON_FINI", "TUTORIAL", "UTILISE_DES_POTIONS",
			"VALIDER", "VERSION_OUT_OF_DATE", "VIRAL_EXPLICATION", "VIRAL_EXPLICATION_FILLEUL", "VIRAL_EXPLICATION_FILLEUL_TITRE", "VIRAL_EXPLICATION_TITRE", "VOS_IMAGES", "VOTRE_CODE", "VOUS_AIMEZ_LE_JEU", "VOUS_AVEZ_GAGNE_X_ENERGIE",
			"VOUS_VENEZ_DE_DEBLOQUER", "QUITTER_JEU", "VIDEO_APRES_MINIJEU", "SUPPORT_UNE_QUESTION", "SUPPORT_CLIENT", "SUPPORT_EXPLI", "SUPPORT_SI_CELA", "MINIROUE", "MINIROUE_DISPO", "MINIROUE_LATER",
			"BONNE_CHANCE", "MINIROUE_NON_DISPO", "OPTIONS", "NOTIF_ABSENT_MATT_1", "NOTIF_ABSENT_MATT_2", "NOTIF_ABSENT_MATT_3", "NOTIF_ENERGIE_MATT_1", "NOTIF_ENERGIE_MATT_2", "NOTIF_ENERGIE_MATT_3", "EXPLI_CONNECTION_FB",
			"LIER_COMPTE_FB", "PROTEGEZ_VOTRE_COMPTE", "FB_CONNECT", "FB_DISCONNECT", "EXPLI_TRANSFERT_COMPTE", "RESTAURER_COMPTE", "TRANSFERT_SAUVEGARDE_COMPTE", "CONFIRM_FUSION_COMPTE", "EMAIL", "CONNECT",
			"DISCONNECT", "ACHIEVEMENTS", "VIRAL_TWITTER", "VIRAL_FACEBOOK", "VIRAL_FOLLOW_TWITTER", "VIRAL_FOLLOW_FB", "VIRAL_FOLLOW_INSTAGRAM", "VIRAL_FOLLOW_YOUTUBE", "VIRAL_10_ENERGIES", "NOTIF_ABSENT_RYAN_1",
			"NOTIF_ABSENT_RYAN_2", "NOTIF_ABSENT_RYAN_3", "NOTIF_ENERGIE_RYAN_1", "NOTIF_ENERGIE_RYAN_2", "NOTIF_ENERGIE_RYAN_3", "VIDEO_AUCUNE_DISPO", "VIDEO_PAS_ENCORE_DISPO", "VIDEO_DISPO", "TELECHARGER_X", "NOTIF_ABSENT_DROGO_1",
			"NOTIF_ABSENT_DROGO_2", "NOTIF_ABSENT_DROGO_3", "NOTIF_ENERGIE_DROGO_1", "NOTIF_ENERGIE_DROGO_2", "NOTIF_ENERGIE_DROGO_3", "OFFRE_WINTER", "CREDIT_IDEE_ORIGINALE", "CREDIT_BIBLE", "CREDIT_AUTEURS", "MORE_PURCHASED",
			"NOTIF_ABSENT_COLIN_1", "NOTIF_ABSENT_COLIN_2", "NOTIF_ABSENT_COLIN_3", "NOTIF_ENERGIE_COLIN_1", "NOTIF_ENERGIE_COLIN_2", "NOTIF_ENERGIE_COLIN_3", "LES_AUTRES_JEUX", "SAISON", "NOTIF_ABSENT_PETER_1", "NOTIF_ABSENT_PETER_2",
			"NOTIF_ABSENT_PETER_3", "NOTIF_ENERGIE_PETER_1", "NOTIF_ENERGIE_PETER_2", "NOTIF_ENERGIE_PETER_3", "NOTIF_ABSENT_ADAM_1", "NOTIF_ABSENT_ADAM_2", "NOTIF_ABSENT_ADAM_3", "NOTIF_ENERGIE_ADAM_1", "NOTIF_ENERGIE_ADAM_2", "NOTIF_ENERGIE_ADAM_3",
			"CHAPITRE_ORDRE", "NOTIF_ABSENT_NICOLAE_1", "NOTIF_ABSENT_NICOLAE_2", "NOTIF_ABSENT_NICOLAE_3", "NOTIF_ENERGIE_NICOLAE_1", "NOTIF_ENERGIE_NICOLAE_2", "NOTIF_ENERGIE_NICOLAE_3", "GDPR_1", "GDPR_2", "GDPR_3",
			"GDPR_4", "GDPR_5", "GDPR_6", "GDPR_7", "GDPR_8", "GDPR_9", "GDPR_10", "GDPR_11", "GDPR_12", "GDPR_13",
			"GDPR_14", "GDPR_15", "GDPR_16", "GDPR_17", "GDPR_18", "GDPR_19", "GDPR_20", "GDPR_21", "NOTIF_ABSENT_1", "NOTIF_ABSENT_2",
			"NOTIF_ABSENT_3", "NOTIF_ENERGIE_1", "NOTIF_ENERGIE_2", "NOTIF_ABSENT_SEBASTIAN_1", "NOTIF_ABSENT_SEBASTIAN_2", "NOTIF_ABSENT_SEBASTIAN_3", "NOTIF_ENERGIE_SEBASTIAN_1", "NOTIF_ENERGIE_SEBASTIAN_2", "NOTIF_ENERGIE_SEBASTIAN_3", "MINIGAME_EXPLI_BLUESWAN",
			"MINIGAME_STEP_LOSE_BLUESWAN", "MINIGAME_STEP_WIN_BLUESWAN", "NOTIF_ABSENT_BLUESWAN_1", "NOTIF_ABSENT_BLUESWAN_2", "NOTIF_ABSENT_BLUESWAN_3", "NOTIF_ENERGIE_BLUESWAN_1", "NOTIF_ENERGIE_BLUESWAN_2", "NOTIF_ENERGIE_BLUESWAN_3", "LA_SCENE_SECRETE_B", "HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE_B",
			"HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE_B", "HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI_B", "HISTOIRE_LONGUE_ASSEZ_INFLUENCE_B", "HISTOIRE_LONGUE_EXPLI_1_B", "NOTIF_ABSENT_FALLENROAD_1", "NOTIF_ABSENT_FALLENROAD_2", "NOTIF_ABSENT_FALLENROAD_3", "NOTIF_ENERGIE_FALLENROAD_1", "NOTIF_ENERGIE_FALLENROAD_2", "NOTIF_ENERGIE_FALLENROAD_3",
			"MINIGAME_EXPLI_FALLENROAD", "MINIGAME_STEP_LOSE_FALLENROAD", "MINIGAME_STEP_WIN_FALLENROAD", "LA_SCENE_SECRETE_F", "HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE_F", "HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE_F", "HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI_F", "HISTOIRE_LONGUE_ASSEZ_INFLUENCE_F", "HISTOIRE_LONGUE_EXPLI_1_F"
		};
		
		/// <summary>
		/// The table itself, filled once by the constructor. Position i holds the texts for the
		/// rowIds member whose value is i. The list is public and shared. If code outside inserts
		/// or removes an entry, every later index shifts, and every caller of Instance then gets
		/// another key's texts.
		/// </summary>
		public System.Collections.Generic.List<LocalizationRow> Rows = new System.Collections.Generic.List<LocalizationRow>();
		
		/// <summary>
		/// Adds the rows one by one in enum order. The order of the Add calls is the key mapping,
		/// because no row stores its own key. Each call passes the columns FR, EN, PT, ES, IT, DE,
		/// PL. To find the key of a row here, count its position from zero: the first Add is index
		/// 0 (ACHAT_EFFECTUE), the fifth is index 4 (ALBUM), and the last is index 268
		/// (HISTOIRE_LONGUE_EXPLI_1_F).
		/// </summary>
		private Localization()
		{
			// Index 0, rowIds.ACHAT_EFFECTUE. These are ordinary C# string literals, so accented
			// and Polish letters are stored as typed, and GetStringData returns them unchanged.
			Rows.Add(new LocalizationRow("Ton achat s'est correctement déroulé. Profite dès maintenant de ton énergie bonus !", "Your purchase was successful. Use your bonus energy now!", "Sua compra foi efetuada com sucesso. Agora você pode aproveitar sua energia bônus imediatamente !", "Tu compra ha sido éxitosa. Ahora puedes usar tu energía bonus !", "Il tuo acquisto è stato completato correttamente. Approfitta adesso della tua energia bonus!", "Dein Kauf war erfolgreich. Profitiere von nun an von deinem Energiebonus!", "Dokonałaś prawidłowo zakupu. Od tej chwili korzystaj z bonusu energii."));
			Rows.Add(new LocalizationRow("Tu as déjà bénéficié de cette offre (valable 1 fois).", "You've already used this offer (1 time use).", "Você já se beneficiou com esta oferta (válido 1 vez)", "Ya has aprovechado esta oferta (cálida 1 vez)", "Hai già beneficiato di quest'offerta (valida 1 volta).", "Du hast das Angebot bereits genutzt (nur einmal gültig).", "Skorzystałaś już z tej oferty (ważna 1 raz)."));
			// Index 2, rowIds.ACTU. Its EN text is the same word as the EN text at index 74
			// (rowIds.NEWS). They are still separate rows, so editing one leaves the other as it
			// is.
			Rows.Add(new LocalizationRow("L'Actualité", "News", "Notícias", "Actualidad", "Novità", "Neuigkeit", "Aktualność"));
			Rows.Add(new LocalizationRow("Les dernières actus sur le jeu !", "The lastest news about the game!", "As últimas notícias sobre o jogo !", "Últimas novedades del juego !", "Le ultime novità riguardo il gioco!", "Das Neueste zum Spiel!", "Ostatnie aktualności w grze !"));
			// Index 4, rowIds.ALBUM. GetRow("ALBUM") parses to 4 and returns this row, and
			// GetStringData("es") on it gives the fourth argument.
			Rows.Add(new LocalizationRow("Album", "Album", "Álbum", "Albúm", "Album", "Album", "Album"));
			Rows.Add(new LocalizationRow("Information", "Information", "Informações", "Información", "Informazione", "Information", "Informacja"));
			Rows.Add(new LocalizationRow("Amis invités :", "Friends you've invited:", "Amigos convidados", "Amigos invitados", "Amici invitati :", "Eingeladene Freunde:", "Zaproszeni przyjaciele :"));
			Rows.Add(new LocalizationRow("Pour débloquer cette image, invite tes amis en cliquant sur le bouton Partager !", "To unlock this image, invite your friends by clicking the \"Share\" button!", "Para desbloquear esta imagem, convide seus amigos clicando em Compartilhar !", "Para desbloquear esta imagen, invita a tus amigos haciendo click  en el botón Compartir!", "Per sbloccare questa immagine, invita i tuoi amici cliccando su \"Condividere\"!", "Um dieses Bild freizuschalten, musst du deine Freunde einladen. Dies tust du, indem du auf \"Teilen\" klickst.", "Aby oblokować ten obraz, zaproś przyjaciół klikając przycisk Podzielić się !"));
			Rows.Add(new LocalizationRow("Tu as invité des amis et ainsi débloqué cette image.", "You've invited friends and have unlocked this image.", "Você convidou seus amigos e desbloqueou essa imagem.", "Has invitado a amigos y desbloqueado esta imagen.", "Hai invitato degli amici e così sbloccato questa immagine.", "Du hast Freunde eingeladen und damit dieses Bild freigeschalten.", "Zaprosiłaś przyjaciół i dlatego odblokowałaś obraz."));
			// Index 9, rowIds.CACHEE_CHAPITRE_X. {X} is part of the stored text in every column,
			// and nothing in this class replaces it. A caller that shows the text must substitute
			// the value itself. One replace call covers every language only if the token keeps
			// this exact spelling in each column.
			Rows.Add(new LocalizationRow("Cachée au chapitre {X}", "Hidden at chapter {X}", "Escondido no capítulo {X}", "Oculto en el capítulo {X}", "Nascosto al capitolo {X}", "Versteckt in Kapitel {X}", "Ukryta w rozdziale {X}"));
			Rows.Add(new LocalizationRow("Joue le chapitre {X} et fais les bons choix pour débloquer l'image !", "Play chapter {X} and make the right choices to unlock the image!", "Jogue o capítulo {X} e faça as escolhas certas para desbloquear a imagem !", "Juega el capítulo {X} y haz la buena elección para desbloquear la imagen !", "Gioca il capitolo {X} e fai le scelte giuste per sbloccare l'immagine!", "Spiele Kapitel {X} und treffe die richtigen Entscheidungen, um das Bild freizuschalten!", "Zagraj rozdzał {X} i dokonaj prawidłowego wyboru aby odblokować obraz !"));
			// Index 11, rowIds.CANCEL. Index 218 (rowIds.GDPR_14) holds the same FR word. The two
			// are independent rows, reached by different keys.
			Rows.Add(new LocalizationRow("Annuler", "Cancel", "Cancelar", "Anular", "Annullare", "Abbrechen", "Anulować"));
			Rows.Add(new LocalizationRow("Changer d'histoire", "Change story", "Mudar de história", "Cambiar de historia", "Cambiare storia", "Die Geschichte ändern", "Zmienić historię"));
			Rows.Add(new LocalizationRow("Chapitre", "Chapter", "Capítulo", "Capítulo", "Capitolo", "Kapitel", "Rozdział"));
			// Index 14, rowIds.CHAPITRE_CHANGER. Each column is a complete sentence with its own
			// punctuation. The spaces before ? and ! in some columns are part of the stored
			// strings, and GetStringData returns them as is.
			Rows.Add(new LocalizationRow("Souhaites-tu recommencer l'histoire à partir de ce chapitre ? Tu perdras toute ta progression (sauf les images débloquées).", "Would you like to start the story from this chapter? You will lose your current progress (except unlocked images)", "Você gostaria de recomeçar a história a partir deste capítulo? Você perderá todo seu progresso (exceto as imagens desbloqueadas).", "Deseas comenzar la historia a partir de este capítulo ? Perderás todo tu avance (excepto las imagenes desbloqueadas).", "Desideri ricominciare la storia da questo capitolo? Perderai i tuoi progressi (tranne le immagini sbloccate).", "Möchtest du die Geschichte ab diesem Kapitel neu beginnen? Du verlierst deinen gesamten Fortschritt (außer die freigeschalteten Bilder).", "Chcesz rozpocząć grę od tego rozdziału ? Stracisz cały postęp (z wyjątkiem odblokowanych obrazów)."));
			Rows.Add(new LocalizationRow("Chargement...", "Loading...", "Carregando...", "Cargando...", "Caricamento...", "Lädt...", "Ładowanie ..."));
			Rows.Add(new LocalizationRow("Fermer", "Close", "Fechar", "Cerrar", "Chiudere", "Schließen", "Zamknąć"));
			Rows.Add(new LocalizationRow("Reviens jouer !", "Come and play!", "Volte a jogar !", "Vuelve a jugar", "Vieni a giocare!", "Aufs Neue spielen", "Powróć do gry !"));
			Rows.Add(new LocalizationRow("Confirmer ?", "Confirm?", "Confirma ?", "Confirmar ?", "Confermare?", "Bestätigen?", "Potwierdzić ?"));
			Rows.Add(new LocalizationRow("Connexion en cours", "Connecting ", "Conectando", "Conexión en curso", "Connessione in corso", "Verbindet", "Łączę "));
			Rows.Add(new LocalizationRow("Nous contacter", "Contact us", "Fale conosco", "Contactarnos", "Contattarci", "Uns kontaktieren", "Skontaktuj się z nami"));
			Rows.Add(new LocalizationRow("Continue ton histoire", "Continue your story", "Continue sua história", "Continúa la historia", "Continua la tua storia", "Setze deine Geschichte fort", " Kontynuuje Twoją historię"));
			Rows.Add(new LocalizationRow("Débloquer", "Unlock", "Desbloquear", "Desbloquear", "Sbloccare", "Freischalten", "Odblokować"));
			Rows.Add(new LocalizationRow("Donne-nous 5 étoiles !", "Rate us 5 stars!", "Vote 5 estrelas !", "Danos 5 estrellas !", "Dacci 5 stelle!", "Gib uns 5 Sterne!", "Proszę o 5 gwiazdek !"));
			Rows.Add(new LocalizationRow("Offre Promo", "Special Offer", "Oferta Especial", "Oferta promocional", "Offerta Speciale", "Promo-Angebot", "Oferta promocyjna"));
			// Index 25, rowIds.EARLYBIRD_24H. Each \" is an escaped quote inside the literal, so
			// the stored EN and IT texts contain plain double-quote characters around the pack
			// name.
			Rows.Add(new LocalizationRow("Plus que 24h pour profiter du pack Nouvelle venue ! C'est 50% de réduction !", "Only 24 hours left to take advantage of the \"Nouvelle venue\" pack! It's 50% off!", "Mais de 24hs para aproveitar o pacote Novata, com 50% de desconto !", "Sólo queda 24h para desbloquear el Pack Nueva llegada . Tienes 50% de descuento !", "Mancano 24 ore per approfttare del pack \"Nuovelle venue\"! Sconto del 50%!", "Nur noch 24 Stunden, um vom Neulings-Paket profitieren zu können! Das heißt: 50 Prozent Rabatt!", "Ponad 24 h aby skorzystać z pakietu Nowe przybybycie ! To 50 % mniej !"));
			Rows.Add(new LocalizationRow("Offre exceptionnelle : 1 000 énergie pour le prix de 500 !", "Exclusive offer: 1000 energy for the price of 500!", "Oferta Especial : 1 000 em energia pelo preço de 500 !", "Oferta excepcional : 1000 energía por el precio de 500 !", "Offerta esclusiva : 1000 energia al prezzo di 500!", "Sonderangebot: 1000 Energiepunkte für den Preis von 500!", "Oferta specjalna : 1 000 energii za cenę 500 !"));
			Rows.Add(new LocalizationRow("Plus tard", "Later", "Mais tarde", "Más tarde", "Più tardi", "Später", "Później"));
			Rows.Add(new LocalizationRow("En Profiter !", "Enjoy Now!", "Aproveitar !", "Aprovechar !", "Approfittane adesso!", "Die Gelegenheit nutzen", "Skorzystaj z tego !"));
			Rows.Add(new LocalizationRow("Encourage l'équipe !", "Encourage the team!", "Incentive a equipe !", "Alienta al equipo !", "Incoraggia il team!", "Ermuntere das Team!", "Mobilizuje zespół !"));
			// Index 30, rowIds.ENERGIE. The ES text ends with a space. It is returned as is,
			// because nothing in this class trims texts.
			Rows.Add(new LocalizationRow("Énergie", "Energy", "Energia", "Energía ", "Energia", "Energie", "Energia"));
			Rows.Add(new LocalizationRow("Et si tu achetais des potions ?", "Want to buy some potions?", "E se você comprasse algumas poções ?", "Y si compras pociones ?", "E se tu acquistassi delle pozioni?", "Und falls du dir weitere Energie kaufst?", "A jeśli kupiłaś napój ?"));
			Rows.Add(new LocalizationRow("Pas assez d'energie !", "Not enough energy!", "Pouca energia !", "No tienes suficiente energía !", "Non abbastanza energia!", "Nicht genug Energie!", "Zbyt mało energii"));
			Rows.Add(new LocalizationRow("Bonus", "Bonus", "Bônus", "Bonus", "Bonus", "Bonus", "Bonus"));
			Rows.Add(new LocalizationRow("Tu dois être connecté à internet pour pouvoir continuer.", "You need to have an internet connection to continue.", "Você precisa estar conectada para continuar.", "Debes estar conectada a internet para poder continuar.", "Devi essere connessa a internet per poter continuare.", "Du musst mit dem Internet verbunden sein, um fortfahren zu können.", "Musisz być podłączony do internetu aby móc kontynuować."));
			Rows.Add(new LocalizationRow("Vous avez déjà gagné votre énergie avec le minijeu aujourd'hui.", "You've already won energy with the minigame today.", "Hoje você já ganhou sua energia com o minijogo.", "Ya has ganado tu energía con el minijuego de hoy.", "Oggi hai già ottenuto energia con il minigioco.", "Sie haben heute bereits Ihre Energie über das Mini-Spiel gewonnen.", "Wykorzystałaś już dziś energię w mini grze."));
			// Index 36, rowIds.FIN_ACTUELLE_HISTOIRE. The columns are whole, independent
			// translations rather than word-for-word copies, so their lengths differ widely. A
			// layout sized for one column may not fit another.
			Rows.Add(new LocalizationRow("Le prochain chapitre est en cours de création, revenez prochainement pour le découvrir.", "You're at the end of the story so far. Stay tuned for the next chapter!", "Você chegou ao fim dessa história. Fique atenta para a próxima !", "Estás al final de la historia. Vuelve por la continuación !", "Sei attualmente alla fine della storia. Alla prossima per il seguito!", "Du hast das Ende der bisherigen Geschichte erreicht. Komme demnächst wieder, um die Fortsetzung spielen zu können!", "Jesteś na końcu aktualnej historii. Następne spotkanie w dalszej części."));
			Rows.Add(new LocalizationRow("Obtiens de l'énergie gratuitement en complétant des offres gratuites. (Après avoir complété une offre, plusieurs minutes peuvent s'écouler avant de recevoir ton énergie.)", "Get free energy by completing free offers. (You may need to wait a few minutes after completing an offer before you recieve your energy)", "Obtenha energia grátis completando as ofertas gratuitas. (Ao completar uma oferta, poderá aguardar alguns minutos antes de receber sua energia.)", "Obtén energía gratuitamente completando ofertas gratuitas. (Después de haber completado una oferta, pueden pasar varios minutos antes de recibir tu energía)", "Ottieni dell'energia gratuitamente completando delle offerte gratuite. (Dopo aver completato un'offerta, potresti dover aspettare qualche minuto prima di ricevere la tua energia)", "Erhalte gratis Energie, indem du die kostenlosen Angebote ausfüllst. (Nachdem du ein Angebot ausgefüllt hast, kann es einige Minuten dauern, bis die Energie bereitsteht.)", "Odbierz darmową energię kompletując darmowe opcje. (Po uzupełnieniu opcji, może upłynąć kilka minut zanim dostaniesz energię.)"));
			Rows.Add(new LocalizationRow("Obtiens de l'energie gratuite", "Get free energy", "Obtenha energia grátis", "Obtén energía gratuitamente.", "Ottieni dell'energia gratuita", "Erhalte Gratis-Energie", "Otrzymujesz  gratisową energię"));
			Rows.Add(new LocalizationRow("Gratuit", "Free", "Gratuito", "Gratuito", "Gratis", "Gratis", "Gratis"));
			Rows.Add(new LocalizationRow("Histoire", "Story", "História", "Historia", "Storia", "Geschichte", "Historia"));
			Rows.Add(new LocalizationRow("Tu as fait les bons choix jusqu'à présent. Tu peux donc accèder à une partie secrète !", "You've made the right decisions so far. Now you can play a secret sequence!", "Você fez as melhores escolhas até aqui. Agora você pode acessar uma parte secreta !", "Has hecho una buena elección hasta ahora. Ahora podrás acceder a una parte secreta !", "Hai fatto le scelte giuste finora. Puoi dunque accedere a una parte segreta!", "Du hast bis hierhin alles richtig gemacht und erhältst daher Zugang zu einem geheimen Teil!", "Do tej chwili dokonałaś prawidłowych wyborów. Możesz wejść do ukrytej części !"));
			Rows.Add(new LocalizationRow("Si tu continues sur la scène normale sans lire la scène secrète, tu ne débloqueras pas l'image et tu ne pourras plus y revenir par la suite à moins de rejouer entièrement le chapitre. Es-tu sûr de ton choix ?", "If you continue without reading the secret scene, you won't be able to unlock the image unless you play the whole chapter again. Are you sure of your decision?", "Se você continuar na cena normal sem ler a cena secreta, não irá desbloquear a imagem, e terá que jogar o capítulo inteiro para voltar à cena seguinte. Você tem certeza de sua escolha?", "Si continuas en la escena normal sin leer la escena secreta, no desbloquear´s la imagen y ya no podrás volver a menos de que vuelvas a jugar por completo el capítulo. Estás seguro de lo que vas a hacer ?", "Se continui sulla scena normale senza leggere la scena segreta, non sbloccherai l'immagine e non potrai più tornarci in seguito a meno di rigiocare interamente il capitolo. Sei sicura della tua scelta?", "Falls du die normale Szene weiterspielst und die geheime Szene überspringst, kannst du kein Bild freischalten und auch nicht an diese Stelle zurückkehren, außer indem du das gesamte Kapitel noch einmal spielst. Bist du sicher, dass du dich so entscheiden willst?", "Jeśli kontynuujesz normalną scenę bez czytania ukrytej, nie odblokujesz obrazu i nie będziesz mogła tu powrócić w kolejnej części chyba, że przejdziesz jeszcze raz rozdział. Czy jesteś pewna swojego wyboru ?"));
			// Index 43, rowIds.HISTOIRE_LONGUE_EXPLI_1. The IT text ends with \n, a real newline
			// character stored in the string, so that column alone ends in a line break when
			// shown. A few other rows do the same, for example the DE text at index 94
			// (QUE_CHOISIS_TU).
			Rows.Add(new LocalizationRow("A partir de maintenant, tu peux jouer une scène secrète et débloquer une image cachée !", "Starting now, you can play a secret scene and unlock a hidden image!", "A partir de agora, você pode jogar uma cena secreta e desbloquear uma imagem escondida !", "A partir de ahora, puedes jugar una escena secreta y desbloquear una imagen oculta !", "A partire da adesso, puoi giocare una scena segreta e sbloccare un'immagine nascosta!\n", "Von nun an kannst du eine geheime Szene spielen und ein verstecktes Bild freischalten!", "Od tego momentu możesz zagrać ukytą scenkę i odblokować ukryty obraz !"));
			Rows.Add(new LocalizationRow("C'est une scène spéciale qui peut être lue à condition que tu aies fait les bons choix précédemment dans l'histoire.", "It's a special scene that can be read only if you've previously made the right choices in the story. ", "É uma cena especial que poderá ser lida se você tiver feito boas escolhas na história.", "Es una escena especial que puede ser leída a condición de que hayas hecho la buena elección anteriormente en la historia.", "È una scena speciale che può essere letta solo se hai fatto le scelte giuste durante la storia.\n", "Das ist eine Spezialszene, die du sehen kannst, weil du zuvor in der Geschichte die richtigen Entscheidungen getroffen hast.", "To jest scenka specjalna, możesz w nią zagrać pod warunkiem, że dokonałaś właściwych wyborów w poprzedniej historii."));
			Rows.Add(new LocalizationRow("Cette scène est accessible seulement maintenant. Si tu continues sur la scène principale sans la jouer, tu ne pourras plus y revenir par la suite.", "This scene is only available right now. If you continue along the main scene, you wont be able to come back.", "Essa cena só estará disponível agora. Se continuar na cena principal sem jogar, não poderá voltar pela cena seguinte.", "Esta escena es accesible solo ahora. Si continuas en la escena principal sin jugarla, ya no podrás volver.", "Questa scena è accessibile solo adesso. Se continui sulla scena principale senza giocarla, non potrai tornarci in seguito.", "Diese Szene ist nur jetzt sichtbar. Falls du in der Haupthandlung fortfährst, ohne diese Szene zu spielen, kannst du später nicht an diese Stelle zurückkehren. ", "Ta scenka jest dostępna tylko teraz. Jeśli kontunuujesz na scence głównej bez gry, nie będziesz mogła tu wrócić w kolejnej części."));
			Rows.Add(new LocalizationRow("Continuer sur la partie normale", "Keep playing on the main scene", "Continuar na parte normal", "Continua sobre la escena normal.", "Continuare sulla scena principale", "In der Haupthandlung fortfahren", "Kontunuować na stronie głównej."));
			Rows.Add(new LocalizationRow("Jouer la partie secrète", "Play the secret scene", "Jogar a parte secreta", "Jugar la escena secreta", "Giocare la scena segreta", "Die Spezialszene spielen", "Grać w ukrytej części."));
			Rows.Add(new LocalizationRow("Tu n'as pas fait les bons choix. Tu vas rater une partie secrète. Es-tu sûr de rater cette partie et son image cadeau ?", "You didn't make the right choices, and are going to miss a secret scene. Are you sure you want to miss the secret scene and the hidden image?", "Você não fez uma boa escolha e irá perder uma parte secreta. Você tem certeza que deseja perder esta parte e a imagem secreta ?", "No has hecho una buena elección. Vas a perderte una parte secreta. Estás segura de perderte esta parte y su imagen de regalo ?", "Non hai fatto le scelte giuste. Perderai una scena segreta. Sei sicura di voler perdere la scena segreta e la sua immagine regalo?", "Du hast die falsche Wahl getroffen und verpasst somit eine geheime Szene. Bist du sicher, dass du diesen Teil und das Bildgeschenk verpassen willst?", "Nie dokonałaś prawidłowych wyborów. Stracisz ukrytą część. Jesteś pewna przegapić tę część i oferowany obraz ?"));
			Rows.Add(new LocalizationRow("Histoire temporaire finie", "Temporary story completed.", "A história temporária terminou", "Historia temporal terminada.", "Storia temporanea completata.", "Teilgeschichte beendet", "Kończy się obecna historia."));
			// Index 50, rowIds.IL_VOUS_FAUT_ENCORE_X_AMIS_OU_PATIENTER. The number of friends
			// appears as the literal token {X} in every column.
			Rows.Add(new LocalizationRow("Tu dois inviter {X} amies supplémentaires à jouer au jeu ou il te faut patienter.", "You need to invite {X} more friends to play, or you can wait.", "Convide {X} amigos para jogar ou aguarde.", "Debes invitar a {X} amigos más a jugar el juego o tienes que esperar.", "Devi invitare {X} amici supplementari a giocare al gioco, o devi aspettare.", "Du musst {X} Freunde in das Spiel einladen oder warten.", "Możesz zaprosić {X} dodatkowych przyjaciół do zagrania w grę lub musisz poczekać."));
			// Index 51, rowIds.IMAGE_INEDITE_X_AMIS. The DE text starts with \n, so that column
			// begins with a line break. The {X} token sits inside parentheses in most columns.
			Rows.Add(new LocalizationRow("Image inédite ! ({X} amis à inviter)", "Hidden image! (Invite {X} friends)", "Imagem inédita ! ({X} amigos para convidar)", "Imagen inédita ! {X}  amigos por invitar.", "Immagine inedita! (Invita {X} amici)", "\nBild ist noch nicht veröffentlicht! ({X} Freunde einladen)", "Obraz niewidoczny ! ({X} zaprosić przyjacół)"));
			Rows.Add(new LocalizationRow("Inviter", "Invite", "Convidar", "Invitar", "Invitare", "Einladen", "Zaprosić"));
			Rows.Add(new LocalizationRow("Je pense que le jeu ne mérite pas 5 étoiles parce que : ", "I don't think the game deserves 5 stars because:", "Não acho que o jogo mereça 5 estrelas porque :", "Pienso que el juego no merece 5 estrellas porque :", "Non penso che il gioco meriti 5 stelle perché :", "Ich finde, dass das Spiel keine 5 Sterne verdient, weil:", "Nie sądzę aby gra była warta 5  gwiazdek ponieważ :"));
			// Index 54, rowIds.JOUER. Its texts match those of index 91 (rowIds.PLAY), except for
			// a trailing space in PL here. The two keys are separate rows, so an edit to one does
			// not reach the other.
			Rows.Add(new LocalizationRow("Jouer", "Play", "Jogar", "Jugar", "Giocare", "Spielen", "Grać "));
			Rows.Add(new LocalizationRow("Jour(s)", "Day(s)", "Dia(s)", "Día(s)", "Giorno(i)", "Tag(e)", "Dzień (dni)"));
			Rows.Add(new LocalizationRow("La Scène secrète", "The secret scene", "A Cena secreta", "La escena secreta", "La scena segreta", "Die geheime Szene", "Ukryta scenka"));
			// Index 57, rowIds.Language, the only key not written in upper case. Each column holds
			// the name of its own language, so reading this row with each of the seven codes lists
			// the language names in their own spelling. GetRow("LANGUAGE") fails, because the name
			// parse is case-sensitive.
			Rows.Add(new LocalizationRow("Français", "English", "Português BR", "Español", "Italiano", "Deutsch", "Polski"));
			Rows.Add(new LocalizationRow("Likez-Nous", "Like us", "Curta", "Dejanos un MG", "Mettici mi piace", "Like uns", "Lubicie nas"));
			Rows.Add(new LocalizationRow("Meilleure Offre", "Best offer", "Melhor Oferta", "Mejor oferta", "Migliore Offerta", "Bestes Angebot", "Najlepsza oferta"));
			Rows.Add(new LocalizationRow("Menu", "Menu", "Menu", "Menú", "Menu", "Menü", "Menu"));
			Rows.Add(new LocalizationRow("Mini Jeu", "Minigame", "Minijogo", "Mini juego", "Minigioco", "Mini-Spiel", "Mini gra"));
			Rows.Add(new LocalizationRow("Choisissez une carte !", "Choose a card!", "Escolha uma carta !", "Elige una carta", "Scegli una carta!", "Wählen Sie eine Karte!", "Wybierz kartę"));
			// Index 63, rowIds.MINIGAME_EXPLI. The maximum of 100 is written into each text, so a
			// change to that amount means editing all seven strings.
			Rows.Add(new LocalizationRow("Trouvez Gabriel et évitez Cassidy ... Tentez de gagner jusqu'à 100 énergies !", "Find Gabriel and avoid Cassidy... Try to get up to 100 energies!", "Encontre Gabriel e evite Cassidy ... Tente ganhar até 100 energias !", "Encuentra a Gabriel y evita a Cassidy...Intenta ganar hasta 100 energías !", "Trova Gabriel e evita Cassidy... Tenta di ottenere fino a 100 energie!", "Finden Sie Gabriel und meiden Sie Cassidy... Versuchen Sie, bis zu 100 Energiepunkte zu gewinnen!", "Znajdź Gabriela i pozbądź się Cassydy ... Spróbuj wygrać aż 100 energii !"));
			Rows.Add(new LocalizationRow("Gagner plus", "Win more", "Ganhar mais", "Ganar más", "Ottieni di più", "Mehr gewinnen", "Grać więcej"));
			// Index 65, rowIds.MINIGAME_GAIN_X. The amount token here is $x, not the {X} used by
			// other rows, so code that fills placeholders has to use the right token for each key.
			Rows.Add(new LocalizationRow("Vous avez gagné $x énergies avec le mini jeu pour aujourd'hui.", "You've won $x energies with the minigame for today. ", "Você ganhou $x energias com o minijogo hoje.", "Has ganado $x energías con el mini juego por hoy.", "Hai ottenuto $x energie con il minigioco per oggi.", "Sie haben mit dem heutigen Mini-Spiel $x Energiepunkte gewonnen.", "Wygrałaś dzisiaj  $x energii w mini grze."));
			Rows.Add(new LocalizationRow("Vous avez gagné $x énergies ! C'est le maximum. BRAVO !", "You've won $x energies! Thats the most you can get! CONGRATULATIONS!", "Você ganhou $x energias ! É o máximo. PARABÉNS !", "Has ganado $x energías ! Es lo máximo, Bravo!", "Hai ottenuto $x energie! È il massimo! CONGRATULAZIONI!", "Sie haben $x Energiepunkte gewonnen! Das ist das Maximum. BRAVO!", "Wygrałaś  $x energii ! To jest maksimum. BRAWO !"));
			Rows.Add(new LocalizationRow("Les prendre", "Take them", "Pegar", "Tomarlas", "Prenderli", "Sie nehmen", "Wziąć je"));
			Rows.Add(new LocalizationRow("Mélange des cartes ...", "Shuffling cards...", "Misturar cartas", "Mezcla de cartas", "Mischiare le carte...", "Mische die Karten...", "Tasuję karty ..."));
			// Index 69, rowIds.MINIGAME_STEP_LOSE. Columns differ in length: some include the "try
			// again" sentence and some stop after the first sentence. Each column is returned
			// exactly as stored.
			Rows.Add(new LocalizationRow("Cassidy vous a bâché ... vous avez perdu ! Vous pouvez retenter votre chance !", "Cassidy humilated you... you have lost! You can try again!", "Cassidy debochou de você ... Você perdeu !", "Cassidy te ha superado...has perdido !", "Cassidy ti ha umiliata... hai perso!", "Cassidy hat Sie geschnappt... Sie haben verloren!", "Cassydy nakryła Cię ... Przegrałaś !"));
			// Index 70, rowIds.MINIGAME_STEP_WIN. The arrows around $x are literal text in every
			// column. Replacing $x with 40, for example, yields "--> 40 <--" in the shown text.
			Rows.Add(new LocalizationRow("Vous avez trouvé Gabriel. Vous avez gagné --> $x <-- énergies. Souhaitez-vous les prendre ou voulez-vous tenter de gagner plus ?", "You found Gabriel. You've won --> $x <-- energies. Would you like to take them, or try to win more?", "Você encontrou Gabriel. Você ganhou --> $x <-- energias. Deseja usá-las agora ou vai tentar ganhar mais ?", "Has encontrado a Gabriel. Has ganado ---> $x <--- energías. Deseas tomarlas o quieres intentar ganar más ?", "Hai trovato Gabriel. Hai ottenuto --> $x <-- energie. Desideri prenderle o tentare di ottenerne di più?", "Sie haben Gabriel gefunden. Sie haben --> $x <-- Energiepunkte gewonnen. Wollen Sie sie behalten oder versuchen, noch mehr zu gewinnen? ", "Znalazłać Gabriela. Wygrałaś  --> $x <--  energii. Chcesz ją wziąć żeby wygrać więcej ?"));
			Rows.Add(new LocalizationRow("Mon avis sur le jeu", "My thoughts on the game", "Minha opinião sobre o jogo", "Mi opinión sobre el juego", "I miei pensieri sul gioco", "Meine Meinung zum Spiel", "Moja opinia o grze "));
			Rows.Add(new LocalizationRow("Plus de jeux", "More games", "Mais jogos", "Más juegos", "Più giochi", "Mehr Spiele", "Więcej gier"));
			Rows.Add(new LocalizationRow("Nouveaux Jeux", "New games", "Novos jogos", "Nuevos juegos", "Nuovi giochi", "Neue Spiele", "Nowe gry"));
			Rows.Add(new LocalizationRow("Actu.", "News", "Novidades", "Actualidad", "Novità", "News", "Aktualności."));
			Rows.Add(new LocalizationRow("Non", "No", "Não", "No", "No", "Nein", "Nie"));
			// Index 76, rowIds.NOTIF_ABSENT_GABRIEL_1, the first row of a notification group whose
			// keys run to index 81.
			Rows.Add(new LocalizationRow("L'histoire continue. Arriveras-tu à séduire Gabriel ?", "The story continues. Will you be able to seduce Gabriel?", "A história continua. Você conseguirá seduzir o Gabriel ?", "La historia continua. Lograrás seducir a Gabriel ?", "La storia continua. Arriverai a sedurre Gabriel?", "Die Geschichte geht weiter. Schaffst du es, Gabriel zu verführen?", "Historia trwa. Udałoby Ci się uwieść Gabriela ?"));
			// Index 77, rowIds.NOTIF_ABSENT_GABRIEL_2. $firstname is a literal token kept in the
			// stored text. The escaped \" marks make the quotation marks part of the text.
			Rows.Add(new LocalizationRow("\"Hey $firstname, ça fait longtemps qu'on ne t'a pas vu au bureau !\" - Matt", "\"Hey $firstname, it's been a while since we've seen you at the office!\" - Matt", "\"Olá $firstname, faz tempo que não te vemos no escritório !\" - Matt", "\"Hey $firstname, hace mucho que no te vimos por la oficinaa!\" - Matt", "\"Hey $firstname, è passato del tempo da quando ti abbiamo vista in ufficio!\" - Matt", "\"Hey $firstname, du warst ja schon lange nicht mehr im Büro!\" - Matt", "Hej $firstname, to dość długo kiedy nie widziano Cię w biurze !\" - Matt"));
			Rows.Add(new LocalizationRow("\"Encore en retard Mademoiselle $name ?...\" - Mark", "\"Late again, Ms, $name?\" - Mark", "\"De novo atrasada Senhorita $name ?...\" - Mark", "\"Otra vez tarde Srta. $name ?...\" - Mark", "\"Ancora in ritardo, Signorina $name?...\" - Mark", "\"Wieder mal zu spät, Fräulein $name?...\" - Mark", "\"Znowu spóźniona pani $firstname ?...\"- Mark"));
			// Index 79, rowIds.NOTIF_ENERGIE__GABRIEL_1. A lookup by name reaches this row only
			// with the double underscore exactly as the enum spells it.
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is full! Come find out the next part of the story!", "Sua energia atingiu o nível máximo ! Venha logo descobrir a continuação da história !", "Tu energía está al máximo ! Ven a descubrir la continuación de la historia !", "La tua energia è al massimo! Vieni a scoprire il seguito della storia!", "Du hast ein Maximum an Energie! Fahre schnell mit der Geschichte fort!", "Twoja energia jest na maksa ! Idź szybko odkryć ciąg dalszy historii !"));
			Rows.Add(new LocalizationRow("\"Salut $firstname, tu es plein d'énergie ! Tu veux pas venir m'aider ?\" - Lisa", "\"Hey $firstname, your energy is full! Don't you want to come help me?\" - Lisa", "\"Olá $firstname, você está cheia de energia ! Poderia vir me ajudar ?\" - Lisa", "\"Hola $firstname, tienes mucha energía ! Quieres ayudarme ?\" - Lisa", "Ciao $firstname, la tua energia è piena! Non vuoi venire ad aiutarmi?\" - Lisa", "\"Hallo $firstname, du bist voller Energie! Willst du mir helfen kommen?\" - Lisa", "\"Cześć  $firstname, jesteś pełna energii ! Chcesz mi pomóc ?\" - Liza"));
			// Index 81, rowIds.NOTIF_ENERGIE_3. Some columns begin with the token $firstname and
			// others with a quotation mark. Each is stored and returned as written.
			Rows.Add(new LocalizationRow("\"$firstname, tu as l'air plein d'énergie ; Pourquoi ne viendrais-tu pas à mon concert de ce soir ?\" - Colin", "\"$firstname, you seem full of energy ; why don't you come to my concert tonight?\" - Colin", "$firstname, você parece estar cheia de energia ; Porque não vem à minha apresentação esta noite ?\" - Colin", "\"$firstname, tienes mucha energía ; Por qué no vienes a mi concierto esta noche ?\" - Colin", "$firstname, sembri piena d'energia. Perché non vieni al concerto con me questa sera?\" - Colin\n", "\"$firstname, du bist voller Energie. Hast du Lust, mit mir heute Abend auf ein Konzert zu gehen?\" - Colin", "\"$firstname, widzę że jesteć pełna energii ; Dlaczego nie możesz przyjść na mój koncert dziś wieczorem ?\" - Colin"));
			Rows.Add(new LocalizationRow("Obtenue au chapitre {X}", "Obtained in chapter {X}", "Obtida no capítulo {X}", "Obtenida en el capítulo {X}", "Ottenuto nel capitolo {X}", "Kapitel {X} wurde erreicht", "Dojście do rozdziału  {X}"));
			Rows.Add(new LocalizationRow("Offre de Bienvenue", "Welcome offer", "Oferta de boas vindas", "Oferta de Bienvenida", "Offerta di Benvenuto", "Willkommensangebot", "Oferta na Wejście"));
			Rows.Add(new LocalizationRow("Offre valable pendant : ", "Offer available during:", "Oferta válida por :", "Oferta válida durante :", "Offerta valida per :", "Angebot ist gültig für:", "Oferta ważna do :"));
			// Index 85, rowIds.OK. Casing differs between columns ("OK" in EN, "ok" in ES) and is
			// returned as stored. GetStringData upper-cases only the code, never the text.
			Rows.Add(new LocalizationRow("Ok", "OK", "Ok", "ok", "Ok", "Ok", "Ok"));
			Rows.Add(new LocalizationRow("Pour obtenir plus d'énergie, tu vas être redirigé vers une page internet sur ton navigateur. Une fois l'achat effectué, ouvre à nouveau le jeu pour profiter de ton énergie bonus.", "To get more energy, you're going to be redirected to a web page on your web browser. Once the purchase is made, open the game again to use your energy bonus. ", "Para conseguir mais energia, você será redirecionada para uma nova página. Assim que a compra for efetuada, abra novamente o jogo para usar seu bônus de energia.", "Para obtener más energía, vas a ser redirigida hacia una página internet en tu navegador. Una vez la compra realizada, abre de nuevo el juego para disfrutar de tu energía bonus.", "Per ottenere più energia, verrai reindirizzata verso una pagina web del tuo browser. Una volta effettuato l'acquisto, apri di nuovo il gioco per utilizzare la tua energia bonus.", "Um mehr Energie zu erhalten, wirst du auf eine andere Internetseite weitergeleitet. Sobald der Kauf erfolgt ist, musst du das Spiel neu öffnen, um deinen Energiebonus verwenden zu können. ", "Żeby otrzymać więcej enrgii, musisz być przekierowana ze strony internetowej twojego konta. Jednorazowy zakup, otwiera ponownie grę aby skorzystać z enrgii bonusowej."));
			Rows.Add(new LocalizationRow("ou", "or", "ou", "o", "oppure", "oder", "Lub"));
			Rows.Add(new LocalizationRow("Oui", "yes", "Sim", "Si", "Sì", "Ja", "Tak"));
			Rows.Add(new LocalizationRow("Partager", "Share", "Compartilhar", "Compartir", "Condividere", "Teilen", "Dzielić się."));
			// Index 90, rowIds.PAS_ASSEZ_ENERGIE. Index 33 (rowIds.ENERGIE_BANDEAU_TITRE) holds a
			// shorter text on the same subject. They are separate keys.
			Rows.Add(new LocalizationRow("Tu n'as pas assez d'énergie pour continuer l'histoire ! Reviens demain ou fais le plein en utilisant le menu Énergie.", "You don't have enough energy to continue the story! Come back tomorrow, or fill up your energy by using the \"Energy\" menu.", "Você não tem energia suficiente para continuar a história ! Volte amanhã ou obtenha energia máxima clicando na opção Energia.", "No tienes suficiente energía para continuar la historia ! Vuelve mañana o llena la energía usando el menú Energía.", "Non hai abbastanza energia per continuare la storia! Torna domani o fai il pieno utilizzando il menu \"Energia\".", "Du hast nicht mehr genug Energie, um mit der Geschichte fortzufahren! Komme morgen wieder oder fülle deine Energie unter dem Menüpunkt \"Energie\" auf.", "Nie masz wystarczająco energii aby kontynuować ! Wróć jutro lub uzupełnij ją używając menu energii."));
			// Index 91, rowIds.PLAY. Its texts are the same as index 54 (rowIds.JOUER) apart from
			// whitespace.
			Rows.Add(new LocalizationRow("Jouer", "Play", "Jogar", "Jugar", "Giocare", "Spielen", "Grać"));
			Rows.Add(new LocalizationRow("Souhaites-tu découvrir nos autres jeux ?", "Want to discover our other games?", "Gostaria de conhecer nossos outros jogos ?", "Deseas descubrir nuestros otros juegos ?", "Desideri scoprire gli altri nostri giochi?", "Möchtest du unsere anderen Spiele entdecken?", "Chcesz zobaczyć nasze inne gry ?"));
			Rows.Add(new LocalizationRow("Plus que 24h pour profiter de la grosse promotion ! Viens faire le plein d'énergie pour découvrir la suite de l'histoire.", "Only 24 hours left to take advantage of the special offer! Comme fill up your energy to play the next part of the story.", "Mais de 24hs para aproveitar a grande promoção ! Venha obter energia máxima para descobrir a continuação da história.", "Sólo 24h para aprovechar la grab promoción! Llena tu energía para descubrir la continuación de la historia.", "Mancano 24 ore per approfittare della grossa promozione! Vieni a fare il pieno d'energia per scoprire il seguito della storia.", "Nur noch 24 Stunden, um von der großen Promo-Aktion zu profitieren! Fülle deine Energie auf, um den Fortgang der Geschichte zu erfahren.", "Ponad 24 h aby skorzystać z dużej promocji ! Uzupełnij energię aby zobaczyć ciąg dalszy historii."));
			// Index 94, rowIds.QUE_CHOISIS_TU. The DE column ends with a stored newline.
			Rows.Add(new LocalizationRow("Que choisis-tu ?", "What do you choose?", "Qual a sua escolha ?", "Que eliges?", "Cosa scegli?", "Was wählst du?\n", "Co wybierasz ?"));
			Rows.Add(new LocalizationRow("4 étoiles ou moins :(", "4 stars or less :(", "4 estrelas ou menos :(", "4 estrellas o menos :(", "4 stelle o meno :(", "4 Sterne oder weniger :(", "4 gwiazdki lub mniej :("));
			Rows.Add(new LocalizationRow("5 étoiles !", "5 stars!", "5 estrelas !", "5 estrellas !", "5 stelle!", "5 Sterne!", "5 gwiazdek !"));
			Rows.Add(new LocalizationRow("Pas maintenant", "Not now", "Não agora", "Ahora no", "Non adesso", "Nicht jetzt", "Nie teraz"));
			Rows.Add(new LocalizationRow("Tu aimes le jeu ? Donne-nous 5 étoiles et encourage l'équipe !", "Like the game? Give us 5 stars and encourage the team!", "Você curte o jogo ? Vote 5 estrelas e motive a equipe !", "Te gusta el juego ? Danos 5 estrellas y alienta al equipo !", "Ti piace il gioco? Dacci 5 stelle e incoraggia il team!", "Du magst das Spiel? Dann gib uns 5 Sterne und ermuntere so das Team!", "Lubisz tę grę ? Daj nam 5 gwiazdek i zachęć ekipę !"));
			// Index 99, rowIds.RATER. The row just before it is index 98, rowIds.RATE_THE_APP.
			// Keys that differ by one letter are easy to confuse, so counting the position is the
			// reliable check.
			Rows.Add(new LocalizationRow("Noter l'appli", "Rate the app", "Visualizar o aplicativo", "Notar la apli", "Valuta l'applicazione", "Die App bewerten", "Zapisać aplikację."));
			Rows.Add(new LocalizationRow("Hey, lance la roue et gagne de l'énergie !", "Spin the wheel and win energy!", "Ei, gire a roleta e ganhe energia !", "Ey, lanza la ruleta y agna energía!", "Gira la ruota e ottieni dell'energia!", "Hey, drehe das Rad und gewinne Energiepunkte!", "Hej, naciśnij czerwony i wygraj energię !"));
			Rows.Add(new LocalizationRow("Impr. écran", "Print Screen", "Captura de tela", "Impr. pant.", "Screenshot", "Screenshot", "Wydrukuj ekran"));
			Rows.Add(new LocalizationRow("Suivant", "Next", "Seguinte", "Siguiente", "Seguente", "nächste(r/s)", "Następny"));
			Rows.Add(new LocalizationRow("Support", "Support", "Ajuda", "Soporte", "Supporto", "Support", "Wsparcie"));
			// Index 104, rowIds.TEXTE_PARTAGE. The text carries the tokens $urlgame and $userid,
			// and each stays literal until a caller replaces it.
			Rows.Add(new LocalizationRow("J'ai commencé un jeu d'Histoire d'Amour ! $urlgame (Mon code : $userid)", "Start your Interactive Love Story! Join me at $urlgame (My code: $userid)", "Estou avançando na história ! Venha se juntar a mim no http://www.story-game.example (Meu código : $userid)", "He comenzado una Historia de amor ! Ven a jugar a $urlgame (Mi código : $userid)", "Avanzo nella storia! Unisciti a me su http://www.story-game.example (mio codice : $userid)", "Ich komme in der Geschichte gut voran! Mach doch auch mit auf http://www.story-game.example (mein Code: $userid)", "Mam postępy w grze ! Dołącz  do mnie http://www.story-game.example (Mój kod : $userid)"));
			Rows.Add(new LocalizationRow("Epilogue", "Epilogue", "Epílogo", "Epílogo", "Epilogo", "Epilog", "Epilog"));
			// Index 106, rowIds.TIME_CONSUMING_FILLEUL. Two tokens, {X} and {Y}, sit around a
			// slash. With X = 2 and Y = 5, a caller's replacement would give "2/5 Referrals" in
			// EN.
			Rows.Add(new LocalizationRow("{X}/{Y} Filleuls", "{X}/{Y} Referrals", "{X}/{Y} Referências", "{X}/{Y} Ahijados", "{X}/{Y} Figliocci", "{X}/{Y} Freunde", "{X}/{Y} Przekierowań"));
			Rows.Add(new LocalizationRow("Tu dois patienter pour continuer l'histoire ou bien inviter tes amis à jouer !", "You need to invite {X} more friends to play, or you can wait.", "Você precisa aguardar para continuar a história ou convide seus amigos para jogar !", "Debes esperar para continuar la historia o sino invita amigos a jugar !", "Devi pazientare per continuare la storia, oppure invitare i tuoi amici a giocare!", "Du musst warten, um mit der Geschichte fortfahren zu können, oder deine Freunde einladen, auch mitzuspielen!", "Musisz poczekać żeby kontynuować historię lub zaprosić przyjaciół do gry !"));
			Rows.Add(new LocalizationRow("Tutoriel", "Tutorial", "Tutorial", "Tutorial", "Tutorial", "Anleitung", "Przewodnik aplikacji"));
			Rows.Add(new LocalizationRow("Utilise des potions d'énergie", "Use energy potions", "Utilizar poções de energia", "Usa pociones de energía", "Usa delle pozioni d'energia", "Verwende Energie-Tranks", "Biorę napoje energii"));
			Rows.Add(new LocalizationRow("Valider", "Accept", "Validar", "Validar", "Convalidare", "Bestätigen", "Potwierdzić "));
			Rows.Add(new LocalizationRow("Une nouvelle version est disponible. Vous devez la téléchargez pour pouvoir continuer à jouer. Voulez-vous la télécharger maintenant ?", "A new version is needed to play. Would you like to download it now?", "Uma nova versão está disponível. Baixe para continuar a jogar. Deseja fazer o download agora ?", "Una nueva versión está disponible, debes cargarla para poder continuar jugando. Quieres cargarla ahora ?", "Una nuova versione è disponibile. Devi scaricarla per poter continuare a giocare. Vuoi scaricarla adesso?", "Eine neue Version ist verfügbar. Sie müssen sie herunterladen, um weiterspielen zu können. Wollen Sie sie jetzt herunterladen?", "Nowa wersja jest dostępna. Musisz ją pobrać aby móc kontynuować grę. Chcesz ją teraz pobrać  ?"));
			// Index 112, rowIds.VIRAL_EXPLICATION. This is one of the longest rows, and it holds a
			// single paragraph in every column, with no stored newlines.
			Rows.Add(new LocalizationRow("Pour parrainer un(e) ami(e), il te suffit de l'inviter via le bouton partager et lui demander d'entrer ton code dans son album ! Plus tu parraines d'ami(e)s, plus tu pourras débloquer des images inédites du jeu !", "To refer a friend, you need to invite them with the \"share\" button and have them enter your code in their album! The more friends you refer, the more images you can unlock!", "Para apadrinhar um(a) amigo(a), basta convida-lo(a) clicando em compartilhar e pedir para que ele(a) insira o seu código no novo álbum ! Quanto mais você apadrinhar amigos(as), mais você poderá desbloquear imagens inéditas do jogo !", "Para apadrinar a un(a) amigo(a). sólo tienes que invitar a través del botón Compartir y pedirle ingresar tu código en su albúm ! A más amigos apadrinados, podrás desbloquear imágenes inéditas del juego !", "Per appadrinare un(a) amico(a), devi invitare tramite \"condividere\" e chiedergli di inserire il tuo codice nel suo album! Più appadrini degli amici, più potrai sbloccare immagini inedite del gioco!", "Um einen Freund oder eine Freundin zu werben, musst du ihn oder sie nur über den \"Teilen\"-Link einladen und bitten, deinen Code in seinem/ihrem Album einzugeben! Je mehr Freunde du wirbst, desto mehr unveröffentlichte Bilder kannst du freischalten!", "Aby zaprosić przyjaciółkę/przyjaciela, wystarczy zaprosić go przez przycisk podzielić się i dać mu twój kod wejścia w jego albumie ! Im więcej zaprosisz przyjaciół tym więcej będziesz mogła odblokować ukrytych obrazów !"));
			Rows.Add(new LocalizationRow("Entre le code de ton parrain ci-dessous : ", "Enter your referer's code here:", "Insira o código de seu padrinho abaixo :", "Entra el código de tu padrino :", "Inserire il codice del tuo padrino qui :", "Gib den Code deines Freundes ein:", "Wpisz kod zaproszenia poniżej :"));
			Rows.Add(new LocalizationRow("Tu as été parrainé ?", "Did someone refer you?", "Você foi apadrinhado ?", "Has sido apadrinado ?", "Hai un padrino?\n", "Du wurdest von einem Freund geworben?", "Zostałeś zaproszony ?"));
			Rows.Add(new LocalizationRow("Comment parrainer un ami ?", "How to refer a friend?", "Como apadrinhar um amigo ?", "Como apadrinar a un amigo ?", "Come appadrinare un amico?", "Wie kann man Freunde werben?", "Jak zaprosić przyjaciela ?"));
			Rows.Add(new LocalizationRow("Tes images", "Your images", "Suas imagens", "Tus imagenes", "Le tue immagini", "Deine Bilder", "Twoje obrazy"));
			Rows.Add(new LocalizationRow("Votre code", "Your code:", "Seu código :", "Tu código", "Il tuo codice :", "Ihr Code:", "Twój kod :"));
			Rows.Add(new LocalizationRow("Tu aimes le jeu ?", "Do you like the game?", "Você curte o jogo ?", "Te gusta el juego ? ", "Ti piace il gioco?", "Magst du das Spiel?", "Lubisz tę grę ?"));
			// Index 119, rowIds.VOUS_AVEZ_GAGNE_X_ENERGIE. The amount is written as {X}, unlike
			// the $x used by the minigame rows.
			Rows.Add(new LocalizationRow("Tu as gagné {X} énergies !", "You've won {X} energies!", "Você ganhou {X} energia hoje !", "Has ganado {X} energías!", "Hai ottenuto {X} energia!", "Du hast heute {X} Energiepunkte gewonnen!", "Wygrałaś dzisiaj {X} energii !"));
			Rows.Add(new LocalizationRow("Tu viens de débloquer : ", "You just unlocked:", "Você acaba de desbloquear :", "Acabas de desbloquear :", "Hai sbloccato :", "Du hast freigeschalten:", "Właśnie odblokowałaś :"));
			Rows.Add(new LocalizationRow("Voulez-vous quitter le jeu ?", "Do you want to close the game?", "Gostaria de sair do jogo ?", "Quieres salir del juego ?", "Vuoi chiudere il gioco?", "Wollen Sie das Spiel beenden?", "Chcesz opuścić grę ?"));
			// Index 122, rowIds.VIDEO_APRES_MINIJEU. The amount 30 is written into each text.
			// Index 167 (rowIds.VIDEO_DISPO) carries its own amount in the same way.
			Rows.Add(new LocalizationRow("Voulez-vous gagner 30 énergies supplémentaires en regardant une courte vidéo ?", "Do you want to earn an additionnal 30 energies by watching a short video?", "Gostaria de ganhar 30 energias a mais assistindo a um breve vídeo ?", "Quieres ganar 30 de energía adicional mirando un corto video ?", "Vuoi ottenere 30 energia supplementare guardando un video corto?", "Wollen Sie 30 Extra-Energiepunkte gewinnen, indem Sie sich ein kurzes Video ansehen?", "Chcesz wygrać dodatkowo 30 energii oglądając krótkie video ?"));
			Rows.Add(new LocalizationRow("Vous avez une question ?", "Do you have a question?", "Você tem alguma dúvida ?", "Tienes una pregunta ?", "Hai una domanda?", "Haben Sie eine Frage?", "Masz pytanie ?"));
			Rows.Add(new LocalizationRow("Support Client", "Support", "Suporte ao cliente", "Soporte al cliente", "Supporto Clienti", "Kundenservice", "Wsparcie Klienta."));
			Rows.Add(new LocalizationRow("Consultez la Foire Aux Questions avant de nous contacter.", "Search the FAQ -- you may just find what you're looking for.", "Verifique as perguntas frequentes (FAQ) antes de entrar em contato conosco.", "Consulta la FAQ antes de escribirnos.", "Consula le FAQ prima di contattarci.", "Sehen Sie zuerst in den FAQ nach, bevor Sie uns kontaktieren.", "Sprawdzcie Najczęściej Zadawane Pytania zanim się z nami skontaktujesz."));
			Rows.Add(new LocalizationRow("Si vous avez toujours besoin d'aide :", "If you still need help:", "Se você ainda precisa de ajuda :", "Si todavía necesitas ayuda :", "Se hai sempre bisogno d'aiuto :", "Falls Sie weitere Hilfe brauchen:", "Jeśli nadal potrzebujesz pomocy :"));
			Rows.Add(new LocalizationRow("Mini Roue", "Mini wheels", "Roleta", "Mini Rueda", "Rotellina", "Mini-Rad", "Mini koło"));
			// Index 128, rowIds.MINIROUE_DISPO. The EN and IT arguments are empty strings, so
			// GetStringData("EN") on this row returns an empty string, which looks the same as the
			// result for an unknown code. The same holds for the EN and IT columns of the next
			// three rows, indices 129 to 131.
			Rows.Add(new LocalizationRow("Regardez une vidéo pour faire tourner la roue !", "", "Assista a um vídeo para girar a roleta !", "Mira un video para dar vueltas la rueda.", "", "Sieh dir ein Video an, damit sich das Rad dreht.", "Obejrzyjcie video jak zakręcić kołem !"));
			Rows.Add(new LocalizationRow("Revenez vite pour faire tourner de nouveau la roue.", "", "Volte logo para girar a roleta !", "Vuelve pronto para dar vueltas de nuevo la rueda.", "", "Komm schnell zurück, um das Rad noch einmal drehen zu lassen.", "Powróćcie szybko aby nakręcić koło ponownie."));
			Rows.Add(new LocalizationRow("Bonne chance", "", "Boa sorte", "Buena suerte.", "", "Viel Glück", "Powodzenia "));
			Rows.Add(new LocalizationRow("Aucune vidéo n'est disponible pour faire tourner la roue, revenez plus tard.", "", "Não há nenhum vídeo disponível para poder girar a roleta, volte mais tarde.", "No hay videos disponible para dar vueltas la rueda. Vuelve más tarde.", "", "Es ist kein Video verfügbar, um das Rad drehen zu lassen. Komm später wieder.", "Aby zakręcić kołem żadne video nie jest dostępne, wróć później."));
			Rows.Add(new LocalizationRow("Options", "Settings", "Opções", "Opciones", "Impostazioni", "Optionen", "Opcje"));
			Rows.Add(new LocalizationRow("L'histoire continue. Arriveras-tu à séduire Matt ou Daryl ?", "The story continues. Will you be able to seduce either Matt or Daryl?", "A história continua. Você conseguirá seduzir o Matt ou o Daryl ?", "La historia continua. ¿Seducirás a Matt o a Daryl?", "La storia continua. Sarai in grado di sedurre Matt o Daryl?", "Die Geschichte geht weiter. Gelingt es dir, Matt oder Daryl zu verführen?", "Historia trwa. Udałoby Ci się uwieść Matta czy Daryla ?"));
			Rows.Add(new LocalizationRow("\"$firstname, nous avons un nouveau dossier pour un client !\" - Gabriel", "\"$firstname, we have a new file for a client!\" - Gabriel", "\"$firstname, nós temos um novo projeto para um cliente !\" - Gabriel", "$firstname, ¡tenemos un nuevo trabajo para un cliente! - Gabriel", "\"$firstname, abbiamo un nuovo file per un cliente!\" - Gabriel", "\"$firstname, wir haben ein neues Projekt für einen Kunden.\" - Gabriel", "$firstname, mamy nowy projekt dla klienta !\" - Gabriel"));
			Rows.Add(new LocalizationRow("\"Mademoiselle $name , encore en pause ? et si vous veniez travailler ! Cela changera ...\" - Cassidy", "\"Miss \"$name, another break? how about getting down to work! for a change...\" - Cassidy", "\"Senorita $name, mais uma pausa ? Se viesse trabalhar ! Será bem diferente ...\" - Cassidy", "\"Señorita $name, aún está en pausa? y si usted se pone a trabajar, para variar ...\" Cassidy", "\"Signorina \"$name, è di nuovo in pausa? Che ne direbbe di mettersi sotto col lavoro! Tanto per cambiare...\" - Cassidy", "\"Fräulein $name, schon wieder Pause? Vielleicht sollten Sie es mal mit Arbeit versuchen. Das wäre mal was anderes...\" - Cassidy", "\"Pani $name, jeszcze na przerwie ? Gdyby pani wróciła pracować ! To zmieni...\" - Cassidy"));
			// Index 136, rowIds.NOTIF_ENERGIE_MATT_1. Several notification rows in the table hold
			// the same FR sentence. Each is its own literal, so a wording change has to be made in
			// each of them.
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is full! Come find out the next part of the story!", "Sua energia atingiu o nível máximo ! Venha logo descobrir a continuação da história !", "¡Tu energía está al máximo!¡Descubre el resto de la historia!", "La tua energia è completa! Viene a scoprire il continuo della storia!", "Du hast maximale Energie. Finde schnell heraus, wie die Geschichte weitergeht.", "Twoja energia jest na maksa ! Idź szybko odkryć ciąg dalszy historii !"));
			Rows.Add(new LocalizationRow("\"Coucou miss $firstname, tu es plein d'énergie ! On avance sur le dossier et on boit un verre ensemble après ?\" - Matt", "\"Hi miss \"$firstname, you're full of energy! How about we get on with the file and then go for a drink together ?\" - Matt", "\"Oiii senhorita $firstname, você está cheia de energia ! Vamos dar uma adiantada nesse projeto e sair tomar algo juntos depois ?\" - Matt", "\"Ey señorita $firstname, estás llena de energía! ¿Trabajamos en el dossier y despues vamos a tomar algo?\" - Matt", "\"Hey \"$firstname, sei piena d'energie! Che ne dici se terminiamo col lavoro e poi andiamo a berci un drink assieme?\" - Matt", "\"Hallo $firstname, du bist ja voller Energie. Bearbeiten wir schnell das Projekt und gehen dann zusammen etwas trinken?\" - Matt", "\"Witaj miss $firstname, jesteś pełna energii ! Róbimy szybko  projekt a potem idziemy razem na drinka ?\" - Matt"));
			Rows.Add(new LocalizationRow("\"$firstname, ça va ? Ca te dis de sortir ce soir ? \" - Daryl", "\"\"$firstname, how's it going? So, would you like to come out tonight?\" - Daryl", "\"$firstname, tudo bem ? Topa sair esta noite ?\" - Daryl", "\"$firstname, todo bien? ¿Te apetece salir esta noche?\" - Daryl", "\"\"$firstname, come va? Ti andrebbe di uscire, stasera?\" - Daryl", "\"$firstname, wie geht es dir? Lust, heute Abend auszugehen?\" - Daryl", "\"$firstname, jak się masz ? Co powiesz na wyjście wieczorem ?\" - Daryl"));
			// Index 139, rowIds.EXPLI_CONNECTION_FB. Only the FR column contains a \n, which
			// splits it into two lines; the other columns are stored as single lines.
			Rows.Add(new LocalizationRow("Pour être sûr de ne jamais perdre votre progression, nous vous invitons à connecter votre compte Facebook à votre progression. Cela vous permettra de jouer également sur plusieurs périphériques avec le même compte.\nNous ne publions rien sur votre compte Facebook sans votre autorisation.", "To be sure to never lose your progress, we invite you to connect it to your Facebook account. This will also allow you to play on several other devices with the same games account. We won't publish anything on your Facebook wall without your authorisation.", "Para ter certeza de que nunca irá perder seu progresso, nós te convidamos a conectar seu perfil do Facebook ao seu progresso. Assim você poderá jogar de onde parou em diversos aparelhos utilizando a mesma conta. Nós não publicamos nada em sua página do Facebook sem sua autorização.", "Para estar seguro de no perder tu progreso en el juego, te invitamos a conectar tu cuenta de Facebook con tu progreso en el juego. Esto te permitirá jugar igualmente con varias historias con la misma cuenta. No publicaremos nada sobre tu cuenta sin tu autorización.", "Per essere certa di non perdere mai i tuoi progressi, ti consigliamo di connetterti col tuo account Facebook. Questo ti permetterà anche di giocare con lo stesso account su diversi dispositivi. Non pubblicheremo nulla sulla tua bacheca senza la tua autorizzazione. ", "Um sicherzugehen, dass Sie niemals Ihren Fortschritt im Spiel einbüßen, laden wir Sie ein, Ihr Facebook-Konto mit Ihrem Spielstand zu verbinden. Das ermöglicht Ihnen, über mehrere Geräte auf Ihr Nutzerkonto zuzugreifen und darüber Ihr Spiel weiterzuspielen. Ohne Ihre Einwilligung veröffentlichen wir nichts auf Ihrem Facebook-Account.", "Żeby mieć pewność, że nie stracisz swoich postępów  zapraszamy Cię do zalogowania się na Twoim koncie Facebook i zapisać postępy.  To Ci pozwoli grać na różnych platformach z jednego konta. Nie publikujemy niczego na Twoim koncie Facebook bez Twojej zgody."));
			Rows.Add(new LocalizationRow("Lier votre compte à votre compte Facebook", "Link your games account to your Facebook account", "Conectar sua conta com o seu perfil no Facebook", "Enlazar tu cuenta con tu cuenta en Facebook", "Collega il tuo account di gioco al tuo account Facebook", "Verbinden Sie Ihr Konto mit Ihrem Facebook-Account", "Połączyć Twoje konto z kontem na Facebook"));
			Rows.Add(new LocalizationRow("Sauvegarder votre progression", "Save your progress", "Salvar seu progresso", "Guardar vuestro progreso en el juego", "Salva i tuoi progressi", "Speichern Sie Ihren Spielstand", "Zachować postęp."));
			Rows.Add(new LocalizationRow("FB Connexion", "FB Connect", "Conectar FB", "FB Conexión", "FB Connessione", "FB-Verbindung", "FB Logowanie"));
			Rows.Add(new LocalizationRow("FB Déconnexion", "FB Log out", "Desconectar FB", "FB Desconexión", "FB Log out", "FB-Abmeldung", "FB Wylogowanie"));
			Rows.Add(new LocalizationRow("Pour être sûr de ne jamais perdre votre progression, nous vous invitons à recopier le code ci-dessous et à le garder précieusement dans vos emails ou autre. Cela vous permettra de jouer également sur plusieurs périphériques avec le même compte.", "So to be sure to never lose your progress, we invite you to copy the code given below and keep it safe in your e-mails or elsewhere. This will allow you to play on several other devices with the same games account.", "Para ter certeza de que nunca irá perder seu progresso, nós te convidamos a copiar o código acima e o guardar com cuidado em seu email ou outro lugar. Assim você poderá jogar de onde parou em diversos aparelhos utilizando a mesma conta.", "Para estar seguro de no perder tu progreso en el juego, te invitamos a reescribir el código que figura abajo y conservarlo en tu correo electrónico. Esto te permitirá jugar igualmente con varias historias con la misma cuenta.", "Per essere certa di non perdere i tuoi salvataggi, ti invitiamo a copiare il codice qui sotto e salvarlo nelle tue email o ovunque tu voglia. Questo ti permetterà di giocare con lo stesso account su diversi dispositivi.", "Um sicherzugehen, dass Sie niemals Ihren Fortschritt im Spiel einbüßen, laden wir Sie ein, den untenstehenden Code abzuschreiben und ihn in ihren E-Mails oder anderweitig aufzubewahren. Das ermöglicht Ihnen, über mehrere Geräte auf Ihr Nutzerkonto zuzugreifen und darüber Ihr Spiel weiterzuspielen.", "Żeby mieć pewność, że nie stracisz swojego postępu zapraszamy Cię do skopiowania kodu poniżej i zachowania go w emailu lub gdziekolwiek. To Ci pozwoli grać na różnych platformach z jednego konta."));
			Rows.Add(new LocalizationRow("Pour restaurer un compte sauvegardé, entrez votre ancien code :", "To restore a saved games account, enter your previous code :", "Para restaurar uma conta salva, entre com o seu código antigo :", "Para restaurar una cuenta guardada, introduzca su código antiguo:", "Per ripristinare un account, inserisci il tuo codice:", "Um ein gespeichertes Konto wieder herzustellen, geben Sie den alten Code ein:", "Aby odzyskać zapisane konto, wpisz poprzedni kod :"));
			Rows.Add(new LocalizationRow("Sauvegarde / Transfert de compte", "Save / Account transfer", "Salvar / Transferência de conta", "Guardar/Transferencia de cuenta", "Salvataggio / Trasferimento account", "Speichern/Transfer des Kontos", "Zachowanie / Transfer konta"));
			// Index 147, rowIds.CONFIRM_FUSION_COMPTE. The text is a confirmation prompt, and the
			// row only supplies the words; whatever action follows the answer is not part of this
			// class.
			Rows.Add(new LocalizationRow("Etes-vous sur de vouloir fusionner vos comptes ? Le compte présent actuellement sera définitivement perdu et remplacé par le compte dont vous entrez le code.", "Are you sure to want to merge your accounts? The account that is now open will be lost for good and replaced by the account for which you enter the new code.", "Você tem certeza que deseja unir suas contas ? A conta atual será perdida definitivamente e dará lugar à conta na qual você inseriu o código.", "¿Estas seguro de querer fusionar tus cuentas? La cuenta actual será eliminada definitivamente y será reemplazada por la cuenta en la que se introduzca el código.", "Sei sicuro di voler eliminare il tuo account? L'account verrà perso per sempre e verrà rimpiazzato da uno nuovo, per il quale riceverai un nuovo codice.", "Sind Sie sicher, dass Sie Ihre Konten verbinden möchten? Das aktuelle Konto geht dadurch verloren und wird durch jenes ersetzt, dessen Code Sie eingeben.", "Jesteś pewny, że chcesz połączyć swoje konta ? Obecne konto zostanie definitywnie skasowane i zastąpione kontem, które uruchomisz kodem."));
			Rows.Add(new LocalizationRow("Email", "E-mail", "Email", "Email", "E-mail", "E-Mail", "Email"));
			Rows.Add(new LocalizationRow("Connexion", "Connect", "Conectar", "Connect", "Connect", "Verbindung", "Connect"));
			Rows.Add(new LocalizationRow("Déconnexion", "Disconnect", "Desconectar", "Disconnect", "Disconnect", "Abmeldung", "Disconnect"));
			Rows.Add(new LocalizationRow("Trophées", "Achievements", "Achievements", "Trofeos", "Trofei", "Trophäen", "Achievements"));
			// Index 152, rowIds.VIRAL_TWITTER. Several columns here and in the next rows hold the
			// same English sentence. They are separate arguments, so translating one column later
			// means changing only that argument.
			Rows.Add(new LocalizationRow("Partagez un statut sur Twitter et gagnez 10 énergies.", "Share your status on Twitter and win 10 energy points.", "Share your status on Twitter and win 10 energy points.", "Comparte un estado en Twitter y gana 10 puntos de energía", "Condividi il tuo stato su Twitter e ottieni 10 punti energia.", "Teilen Sie Ihren Status auf Twitter und gewinnen Sie 10 Energiepunkte. ", "Share your status on Twitter and win 10 energy points."));
			Rows.Add(new LocalizationRow("Partagez un statut sur Facebook et gagnez 10 énergies.", "Share your status on Facebook and win 10 energy points.", "Share your status on Facebook and win 10 energy points.", "Comparte un estado en Facebook y gana 10 puntos de energía", "Condividi il tuo stato su Facebook e ottieni 10 punti energia.", "Teilen Sie Ihren Status auf Facebook und gewinnen Sie 10 Energiepunkte.", "Share your status on Facebook and win 10 energy points."));
			Rows.Add(new LocalizationRow("Suivez-nous sur Twitter et gagnez 10 énergies.", "Follow us on Twitter and win 10 energy points.", "Follow us on Twitter and win 10 energy points.", "Síguenos en Twitter y gana 10 puntos de energía", "Seguici su Twitter e ottieni 10 punti energia.", "Folgen Sie uns auf Twitter und gewinnen Sie 10 Energiepunkte.", "Follow us on Twitter and win 10 energy points."));
			Rows.Add(new LocalizationRow("Suivez-nous sur Facebook et gagnez 10 énergies.", "Follow us on Facebook and win 10 energy points.", "Follow us on Facebook and win 10 energy points.", "Síguenos en Facebook y gana 10 puntos de energía", "Seguici su Facebook e ottieni 10 punti energia.", "Folgen Sie uns auf Facebook und gewinnen Sie 10 Energiepunkte.", "Follow us on Facebook and win 10 energy points."));
			Rows.Add(new LocalizationRow("Suivez-nous sur Instagram et gagnez 10 énergies.", "Follow us on Instagram and win 10 energy points.", "Follow us on Instagram and win 10 energy points.", "Síguenos en Instagram y gana 10 puntos de energía", "Seguici su Instagram e ottieni 10 punti energia.", "Folgen Sie uns auf Instagram und gewinnen Sie 10 Energiepunkte.", "Follow us on Instagram and win 10 energy points."));
			Rows.Add(new LocalizationRow("Suivez-nous sur Youtube et gagnez 10 énergies.", "Follow us on Youtube and win 10 energy points.", "Follow us on Youtube and win 10 energy points.", "Síguenos en Youtoube y gana 10 puntos de energía", "Seguici su Youtube e ottieni 10 punti energia.", "Folgen Sie uns auf Youtube und gewinnen Sie 10 Energiepunkte.", "Follow us on Youtube and win 10 energy points."));
			// Index 158, rowIds.VIRAL_10_ENERGIES. The amount 10 is written into each text, as in
			// the five rows before it.
			Rows.Add(new LocalizationRow("Vous venez de gagner 10 énergies !", "You've just won 10 energy points!", "You've just won 10 energy points!", "¡Acabas de ganar 10 puntos de energía!", "Hai appena ottenuto 10 punti energia!", "Sie haben 10 Energiepunkte gewonnen.", "You've just won 10 energy points!"));
			// Index 159, rowIds.NOTIF_ABSENT_RYAN_1, the first of six rows with this key prefix
			// (indices 159 to 164).
			Rows.Add(new LocalizationRow("\"$firstname, M. Carter aimerait te voir dans son bureau. Lisa\"", "\"$firstname, M. Carter would like to see you in his office. Lisa.\" ", "\"$firstname, M. Carter would like to see you in his office. Lisa.\" ", "\"$firstname, al Señor Carter le gustaría verte en su despacho. Lisa.", "\"$firstname, il Signor Carter vorrebbe vederti nel suo ufficio.\" - Lisa", "\"$firstname, Herr Carter möchte dich gern in seinem Büro sehen. Lisa\"", "\"$firstname, M. Carter would like to see you in his office. Lisa.\" "));
			Rows.Add(new LocalizationRow("\"Mademoiselle $name , encore en pause ? et si vous veniez travailler ! Cela changera ...\" - Cassidy", "\"Miss $name, having a break again? How about working for a change?...\" - Cassidy.", "\"Miss $name, having a break again? How about working for a change?...\" - Cassidy.", "\"Señorita $name, ¿aún descansando? ¡Aquí se viene a trabajar! Esto cambiará...\"-Cassidy", "\"Signorina $name, un'altra pausa? Che ne direbbe di lavorare, tanto per cambiare?\" - Cassidy", "\"Fräulein $name, schon wieder eine Pause? Wie wäre es mal mit Arbeiten - so zur Abwechslung...\" - Cassidy", "\"Miss $name, having a break again? How about working for a change?...\" - Cassidy."));
			Rows.Add(new LocalizationRow("\"Ce soir, une surprise. R.\"", "\"Tonight, a surprise.R.\"", "\"Tonight, a surprise.R.\"", "\"Esta noche, una sorpresa. R.\"", "\"Stanotte, una sorpresa. R.\"", "\"Heute Abend, Überraschung. R.\"", "\"Tonight, a surprise.R.\""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is full! Come find out the next part of the story!", "Your energy is full! Come find out the next part of the story!", "¡Tú energía está al máximo! ¡Ven y descubre el resto de la historia!", "La tua energia è completa! Viene a scoprire il continuo della storia!", "Du hast maximale Energie. Spiel schnell weiter, um zu erfahren, wie die Geschichte weitergeht!", "Your energy is full! Come find out the next part of the story!"));
			Rows.Add(new LocalizationRow("\"Coucou $firstname, ça te dit d'aller danser ce soir ?\" - Lisa", "\"Hey $firstname, shall we go dancing tonight?\" - Lisa", "\"Hey $firstname, shall we go dancing tonight?\" - Lisa", "\"Hola $firstname, ¿te apetece ir a bailar esta noche?\" -Lisa", "\"Hey $firstname, andiamo a ballare stasera?\" - Lisa", "\"Hallo $firstname, Lust, heute Abend tanzen zu gehen?\" - Lisa", "\"Hey $firstname, shall we go dancing tonight?\" - Lisa"));
			Rows.Add(new LocalizationRow("\"Tu es bien reposée, j'espère ? L'histoire continue. R.\"", "\"You're well rested, I hope? The story continues.R.\"", "\"You're well rested, I hope? The story continues.R.\"", "\"Espero que hayas descansado bien. La historia continua. R.\"", "\"Spero ti sia riposata. La storia continua.\" - R.", "\"Du hast dich hoffentlich gut erholt? Die Geschichte geht weiter. R.\"", "\"You're well rested, I hope? The story continues.R.\""));
			// Index 165, rowIds.VIDEO_AUCUNE_DISPO. The next row, index 166, has the same text in
			// most columns, but the two remain separate keys.
			Rows.Add(new LocalizationRow("Aucune vidéo n'est disponible actuellement. Ré-essayez plus tard.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later."));
			Rows.Add(new LocalizationRow("La prochaine vidéo n'est pas encore prête. Ré-essayez plus tard.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later.", "No video available. Try again later."));
			// Index 167, rowIds.VIDEO_DISPO. The amount 20 is written into each text.
			Rows.Add(new LocalizationRow("Voulez-vous gagner 20 énergies en regardant une courte vidéo ?", "Do you want to earn 20 energies by watching a short video?", "Gostaria de ganhar 20 energias a mais assistindo a um breve vídeo ?", "Quieres ganar 20 de energía mirando un corto video ?", "Vuoi ottenere 20 energia guardando un video corto?", "Wollen Sie 20 Energiepunkte gewinnen, indem Sie sich ein kurzes Video ansehen?", "Chcesz wygrać dodatkowo 20 energii oglądając krótkie video ?"));
			// Index 168, rowIds.TELECHARGER_X. {X} appears in each column.
			Rows.Add(new LocalizationRow("Téléchargez et lancez {X}", "Download and launch {X}", "Download {X}", "Download {X}", "Download {X}", "Download {X}", "Download {X}"));
			// Index 169, rowIds.NOTIF_ABSENT_DROGO_1. The PL argument is an empty string here and
			// in many later rows, so a PL reader gets an empty string for these keys.
			// GetStringData never falls back to another column.
			Rows.Add(new LocalizationRow("\"Coucou $firstname, on révise ensemble et après on va boire un verre ?\" - Sarah", "Hey $firstname, wanna study with me then go for a drink? - Sarah", "Ei $firstname, você gostaria de estudar comigo e depois sair para tomar um drink? - Sarah", "—Hola $firstname, ¿lo vemos juntos y luego vamos a tomar algo? —Sarah", "Hey $firstname, vuoi studiare con me e poi andare a berci qualcosa? - Sarah", "\"Hallo $firstname, wollen wir gemeinsam lernen und danach noch etwas trinken gehen?\" - Sarah", ""));
			Rows.Add(new LocalizationRow("\"Petite chose, je t'attends\" - Drogo", "Little thing, I'm waiting- Drogo", "Coitadinha, estou te esperando - Drogo", "—Cosita, te espero —Drogo", "Sto aspettando, cosina - Drogo", "\"Kleines Ding, ich warte auf dich.\" - Drogo", ""));
			Rows.Add(new LocalizationRow("\"Je veux jouer MAINTENANT !\" - Lorie", "I want to play NOW!- Lorie", "Eu quero brincar AGORA! - Lorie", "—¡Quiero jugar AHORA! —Lorie", "Voglio giocare ADESSO! - Lorie", "\"Ich will aber JETZT spielen!\" - Lorie", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is full! Come quick and find out the next part of the story!", "Sua energia foi reestabelecida! Venha descobrir a próxima parte da história!", "¡Tu energía está al máximo! ¡Ven rápido a descubrir la continuación de la historia!", "La tua energia è completa! Viene a scoprire il continuo della storia!", "Du hast maximale Energie. Spiel schnell weiter, um zu erfahren, wie die Geschichte weitergeht!", ""));
			Rows.Add(new LocalizationRow("Les cours à l'université t'attendent ! Peut-être le bon moment pour voir Drogo ;-)", "The lessons you wanted are at university! Maybe it's a good time to see Drogo;-)", "O conhecimento está na faculdade! Talvez seja um bom momento para você ver o Drogo ;-)", "El curso de la universidad te espera. Puede que sea el momento adecuado para ver a Drogo;-)", "Le lezioni che volevi sono all'università! Forse è un buon momento per vedere Drogo;-)", "Die Unikurse gehen gleich los. Eine gute Gelegenheit, um Drogo zu sehen ;-)", ""));
			Rows.Add(new LocalizationRow("A ton avis, qui sera le prochain que tu vas croiser ? Drogo ? Peter ? Nicolae ?", "Who do you think you'll run into next? Drogo? Peter? Nicolae?", "Com quem será que você se encontrará da próxima vez? Drogo? Peter? Nicolae?", "En tu opionión, ¿con quién te encontrarás primero? ¿Con Drogo? ¿Peter? ¿Nicolae?", "In chi pensi di imbatterti la prossima volta? Drogo? Peter? Nicolae?", "Wen wirst du deiner Meinung nach als Nächstes treffen: Drogo, Peter oder Nicholae?", ""));
			// Index 175, rowIds.OFFRE_WINTER. Several columns repeat the EN text word for word.
			Rows.Add(new LocalizationRow("Pack Hiver", "Winter Pack", "Winter Pack", "Winter Pack", "Winter Pack", "Winter Pack", "Winter Pack"));
			// Indices 176 to 178 are CREDIT_IDEE_ORIGINALE, CREDIT_BIBLE and CREDIT_AUTEURS. Each
			// holds {X} for a caller to replace with the credited name.
			Rows.Add(new LocalizationRow("Sur une idée originale de {X}", "Based on an original idea of {X}", "Based on an original idea of {X}", "Based on an original idea of {X}", "Based on an original idea of {X}", "Based on an original idea of {X}", "Based on an original idea of {X}"));
			Rows.Add(new LocalizationRow("Scénario original et bible des personnages : {X}", "Original scenario and characters: {X}", "Original scenario and characters: {X}", "Original scenario and characters: {X}", "Original scenario and characters: {X}", "Original scenario and characters: {X}", "Original scenario and characters: {X}"));
			Rows.Add(new LocalizationRow("Auteur(s) de l'épisode : {X}", "Episode author(s): {X}", "Episode author(s): {X}", "Episode author(s): {X}", "Episode author(s): {X}", "Episode author(s): {X}", "Episode author(s): {X}"));
			Rows.Add(new LocalizationRow("Plus populaire", "More Popular", "Mais procurado", "Favorito", "Il più popolare", "Beliebteste", "More Popular"));
			Rows.Add(new LocalizationRow("\"Lut $firstname. On a repet' dans 10min.\" - C.", "Colin or Adam?", "Colin or Adam?", "—Hey $firstname. Tenemos ensayo en 10 min —C.", "Colin or Adam?", "\"Tach, $firstname. Probe in 10 Minuten.\" - C.", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("\"Faut qu'on s'parle.\" - Colin", "Colin or Adam?", "Colin or Adam?", "—Tenemos que hablar —Colin", "Colin or Adam?", "\"Wir müssen reden.\" - Colin", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("Plutôt Colin ou Adam ?", "Colin or Adam?", "Colin or Adam?", "¿Mejor Colin o Adam?", "Colin or Adam?", "Eher Colin oder Adam?", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("Ton énergie est au max !", "Colin or Adam?", "Colin or Adam?", "¡Tu energía está al máximo!", "Colin or Adam?", "Du hast maximale Energie.", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("Viens utiliser ton énergie du jour !", "Colin or Adam?", "Colin or Adam?", "¡Ven a utilizar tu energía del día!", "Colin or Adam?", "Setze deine Tagesenergie ein!", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("Tu as fait le plein d'énergie. Profites-en pour en découvrir plus !", "Colin or Adam?", "Colin or Adam?", "Estás llena de energía. ¡Aprovéchalo para descubrir más!", "Colin or Adam?", "Du hast jede Menge Energie. Nutze sie und entdecke mehr!", "Colin or Adam?"));
			Rows.Add(new LocalizationRow("Autres Apps", "More Apps", "More Apps", "Otros apps", "Altri apps", "Andere Apps", "More Apps"));
			// Index 187, rowIds.SAISON. The abbreviated "S." in most columns is the stored text;
			// this class does not shorten anything.
			Rows.Add(new LocalizationRow("Saison", "Season", "S.", "S.", "S.", "S.", "S."));
			// Index 188, rowIds.NOTIF_ABSENT_PETER_1. This row and index 193 share the FR text but
			// are different keys. The PT column uses typographic quotes where other columns use
			// \".
			Rows.Add(new LocalizationRow("\"Tu me manques...\" - Peter", "\"I miss you ...\" - Peter", "“Estou com saudades…” - Peter", "\"Te echo de menos...\" - Peter", "\"Mi manchi...\" - Peter", "\"Du fehlst mir...\" - Peter", ""));
			Rows.Add(new LocalizationRow("Qui sera le prochain que tu vas croiser ? Peter ? Sarah ? Drogo ? ou ... Lorie ?", "Who will you meet next? Peter? Sarah? Drogo? or ... Lorie?", "Quem será o próximo que você vai encontrar? Peter? Sarah? Drogo? ou… a Lorie?", "¿A quién encontrarás primero? ¿A Peter? ¿Sarah? ¿Drogo? o ... ¿Lorie?", "Chi sarà il prossimo che incontrerai? Peter? Sarah? Drogo? O... Lorie?", "Wem wirst du als nächstes begegnen? Peter? Sarah? Drogo? Oder... Lorie?", ""));
			Rows.Add(new LocalizationRow("\"On sort ce soir ?\" - Sarah", "\"Are you coming out tonight?\" - Sarah", "“Vamos sair essa noite?” - Sarah", "\"¿Salimos esta noche?\" - Sarah", "\"Verrai stasera?\" - Sarah", "\"Gehen wir heute Abend weg?\" - Sarah", ""));
			Rows.Add(new LocalizationRow("\"Je suis là pour toi $firstname\" - Peter", "\"I'm here if you need me $firstname\" - Peter", "“Estou aqui se você precisar de mim $firstname” - Peter", "\"Estoy aquí para ti, $firstname\" - Peter", "\"Sono qui se hai bisogno di me, $firstname\" - Peter", "\"Ich bin für dich da, $firstname.\" - Peter", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at its max! Come and discover the rest of the story!", "Sua energia foi recarregada! Venha descobrir o resto da história!", "¡Tu energía está al máximo! ¡Ven rápido a descubrir la continuación de la historia!", "La tua energia è al massimo! Vieni a scoprire il resto della storia!", "Du hast maximale Energie. Nutze sie, um zu erfahren, wie die Geschichte weitergeht.", ""));
			Rows.Add(new LocalizationRow("\"Tu me manques...\" - Peter", "\"I miss you...\" - Peter", "“Sinto a sua falta…” - Peter", "\"Te echo de menos...\" - Peter", "\"Mi manchi...\" - Peter", "\"Du fehlst mir...\" - Peter", ""));
			// Index 194, rowIds.NOTIF_ABSENT_ADAM_1, the first of six rows with this key prefix
			// (indices 194 to 199).
			Rows.Add(new LocalizationRow("\"Tu me manques... On se voit ce soir ?\" - Adam", "\"I miss you ... See you tonight?\" - Adam", "\"Estou com saudade... Te vejo essa noite?\" - Adam", "—Te echo de menos... ¿Nos vemos esta noche? —Adam", "\"Mi manchi... Ci vediamo stasera?\" - Adam", "\"Du fehlst mir... Sehen wir uns heute Abend?\" - Adam", ""));
			Rows.Add(new LocalizationRow("Qui sera le prochain que tu vas croiser ? Adam ? Owen ? Derreck ? ou ... Fiona ?", "Who will you meet next? Adam? Owen? Derreck? or ... Fiona?", "Quem você vai encontrar a seguir? O Adam? O Owen? O Derreck? Ou... a Fiona?", "¿Quién será el siguiente personaje que te vas a encontrar? ¿Adam? ¿Owen? ¿Derreck? o... ¿Fiona?", "Chi incontrerai? Adam? Owen? Derreck? O... Fiona?", "Wem wirst du als nächstes begegnen? Adam? Owen? Derreck? Oder... Fiona?", ""));
			Rows.Add(new LocalizationRow("\"Que veux-tu faire ce week-end ?\" - Adam", "\"What d'you wanna do this weekend?\" - Adam", "\"O que você quer fazer esse fim de semana?\" - Adam", "—¿Qué quieres hacer este fin de semana? —Adam", "\"Cosa vuoi fare questo weekend?\" - Adam", "\"Was hast du dieses Wochenende vor?\" - Adam", ""));
			Rows.Add(new LocalizationRow("Plutôt Adam ou Owen ?", "D'you rather Adam or Owen?", "Você prefere o Adam ou o Owen?", "¿Mejor Adam o Owen?", "Preferisci Adam o Owen?", "Eher Adam oder Owen?", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at its max! Come quick and discover the next part of the story!", "Você está cheia de energia! Volte logo e descubra o que a história te reserva!", "¡Tu energía está al máximo! ¡Ven pronto a descubrir la continuación de la historia!", "La tua energia è al massimo! Vieni subito a scoprire il resto della storia!", "Du hast maximale Energie. Finde schnell heraus, wie die Geschichte weitergeht!", ""));
			Rows.Add(new LocalizationRow("\"Tu me manques...\" - Adam", "\"I miss you...\" - Adam", "\"Estou com saudades...\" - Adam", "—Te echo de menos... —Adam", "\"Mi manchi...\" - Adam", "\"Du fehlst mir...\" - Adam", ""));
			// Index 200, rowIds.CHAPITRE_ORDRE. The PL column is an empty string.
			Rows.Add(new LocalizationRow("Vous devez avoir fini les chapitres précédents pour accéder à celui-ci.", "You must have finished the previous chapters to access this one.", "Você precisa concluir os capítulos anteriores para acessar este.", "Debes haber acabado los capítulos anteriores para acceder a este.", "Devi aver completato i precedenti capitoli per accedere a questo.", "Sie müssen die vorherigen Kapitel beendet haben, um dieses Kapitel spielen zu können.", ""));
			Rows.Add(new LocalizationRow("\"Prête pour une séance d'hypnose ce soir...?\" - Nicolae", "\"Ready for a hypnosis session tonight ...?\" - Nicolae", "“Pronta para uma sessão de hipnose hoje essa noite...?\" - Nicolae", "—¿Preparada para una sesión de hipnosis esta noche...? —Nicolae", "\"Pronta per la sessione di ipnosi di stasera...?\" - Nicolae", "\"Bereit für ein bisschen Hypnose heute Abend...?\" - Nicolae", ""));
			Rows.Add(new LocalizationRow("Qui vas-tu voir dans ton prochain rêve ? Nicolae ? Ludwig ? Un loug-garou...?", "Who will appear in your next dream? Nicolae? Ludwig? A werewolf ...?", "Quem vai aparecer no seu próximo sonho? Nicolae? Ludwig? Um lobisomem...?", "¿A quién verás en tu próximo sueño? ¿A Nicolae? ¿A Ludwig? ¿A un hombre-lobo?", "Chi apparirà nel tuo prossimo sogno? Nicolae? Ludwig? Un licantropo...?", "Wen wirst du in deinem nächsten Traum sehen? Nicolae? Ludwig? Einen Werwolf...?", ""));
			Rows.Add(new LocalizationRow("\"Tu n'es pas au manoir ? Il s'est passé quelque chose...\" - Nicolae", "\"Aren't you at the manor? Something's happened ...\" - Nicolae", "\"Você não está na mansão? Algo aconteceu…\" - Nicolae", "—¿No estás en la mansión? Ha ocurrido algo... —Nicolae", "\"Sei al maniero? Sta accadendo qualcosa...\" - Nicolae", "\"Du bist nicht im Herrenhaus? Irgendetwas ist passiert...\" - Nicolae", ""));
			Rows.Add(new LocalizationRow("Plutôt Vampire ou Loup-garou ?", "D'you prefer Vampires or werewolves?", "Você prefere vampiros ou lobisomens?", "¿Hombre-lobo o Vampiro?", "Preferisci i vampiri o i licantropi?", "Eher Vampir oder Werwolf?", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at its max! Come quick and find out how the story continues!", "Sua energia está no máximo! Venha depressa e descubra como a história continua!", "¡Tu energía está al máximo! ¡Ven pronto a descubrir la continuación de la historia!", "La tua energia è al massimo! Vieni a scoprire il resto della storia!", "Du hast maximale Energie. Finde schnell heraus, wie die Geschichte weitergeht.", ""));
			Rows.Add(new LocalizationRow("\"Où es-tu ma douce ? Tu me manques...\" - Nicolae", "\"Where are you my love? I miss you...\" - Nicolae", "\"Onde você está meu amor? Sinto sua falta...\" - Nicolae", "—¿Dónde estás, mi vida? Te echo de menos... —Nicolae", "\"Dove sei, mio amore? Mi manchi...\" - Nicolae", "\"Wo bist du, meine Süße? Du fehlst mir...\" - Nicolae", ""));
			// Index 207, rowIds.GDPR_1, the first of 21 consecutive rows, GDPR_1 to GDPR_21
			// (indices 207 to 227). The enum lists these members in the same unbroken run, so
			// GDPR_n is at index 206 + n; for example, GDPR_10 is index 216.
			Rows.Add(new LocalizationRow("En cliquant sur Accepter, vous acceptez les CLUF, les conditions d'utilisation et la Politique en matière de respect de la vie privée du jeu. Vous acceptez également que vos données soient collectées, traitées et partagées, afin d'améliorer votre expérience joueur avec des offres et des messages personnalisés.", "By tapping Accept, you accept the game's EULA, the Terms of Use and the Privacy Policy. You also agree to the collection, processing and sharing of data, in order to improve your player experience with personalised offers and messages.", "By tapping Accept, you accept the game's EULA, the Terms of Use and the Privacy Policy. You also agree to the collection, processing and sharing of data, in order to improve your player experience with personalised offers and messages.", "Al pulsar Aceptar, está aceptando las Condiciones de Uso, la Política de Privacidad y el ALUF del juego. También está aceptando la recogida y el tratamiento de datos, así como que sean compartidos, para mejorar su experiencia de usuario con ofertas y mensajes personalizados.", "Cliccando Accetta, l'utente accetta l'accordo di licenza con l'utente finale (EULA) del gioco, le Condizioni d'Uso e la Tutela della Privacy. L'utente acconsente anche alla raccolta, all'elaborazione e alla condivisione dei dati, al fine di migliorare l'esperienza di gioco con offerte e messaggi personalizzati.", "Indem Sie auf Akzeptieren tippen, akzeptieren Sie die EULA des Spiels, die Nutzungsbedingungen und die Datenschutzrichtlinie. Sie \nstimmen auch der Erhebung, Verarbeitung und Weitergabe von Daten zu, um Ihr Spielerlebnis mit personalisierten Angeboten und \nNachrichten zu verbessern.", ""));
			// Index 208, rowIds.GDPR_2. The \n\n pair stores a blank line, and each \n- stores a
			// new list line. All of the layout comes from these characters inside the string.
			Rows.Add(new LocalizationRow("Nous utilisons différentes technologies afin que nous et nos partenaires puissions reconnaître votre appareil et stocker certaines informations concernant vos préférences ou actions passées.\n\nNous pouvons collecter, traiter et partager vos informations afin de vous offrir la meilleur expérience possible, par exemple :\n-afin d'évaluer le comportement du joueur et d'améliorer nos applications\n-afin de traiter les paiements en ligne\n-afin de déboguer nos jeux\n-afin de lutter contre la fraude\n-afin de vous offrir des services supplémentaires.", "We use different technologies to allow us and our partners to recognize your device and store some information about your preferences or past actions.\n\nWe can collect, process and share information to offer you the best possible experience, for example :\n- to measure player behaviour and improve our apps \n- to process online payment\n- to debug our games\n- to fight against fraud\n- to provide you with supplementary services.", "We use different technologies to allow us and our partners to recognize your device and store some information about your preferences or past actions.\n\nWe can collect, process and share information to offer you the best possible experience, for example :\n- to measure player behaviour and improve our apps \n- to process online payment\n- to debug our games\n- to fight against fraud\n- to provide you with supplementary services.", "Utilizamos diferentes tecnologías que nos permiten tanto a nosotros como a nuestros socios reconocer su dispositivo y almacenar cierta información acerca de sus preferencias o acciones pasadas. \n\nPodemos recoger, tratar y compartir información para ofrecerle la mejor experiencia posible, por ejemplo: \n- para medir el comportamiento del jugador y mejorar nuestras apps; \n- para procesar pagos online;\n- para eliminar fallos de nuestros juegos;\n- para luchar contra el fraude;\n- para proporcionarle servicios complementarios.", "Utilizziamo diverse tecnologie per consentire a noi e ai nostri partner di riconoscere il dispositivo utilizzato e memorizzare alcune informazioni sulle preferenze dell'utente o sulle azioni passate.\n\nPer offrire la migliore esperienza di gioco possibile, possiamo raccogliere, elaborare e condividere informazioni:\n- relative al comportamento dei giocatori, al fine di migliorare le nostre applicazioni \n- relative all'elaborazione del pagamento online\n- per eseguire il debug dei nostri giochi\n- per combattere le frodi\n- per l'erogazione di servizi aggiuntivi.", "Wir verwenden verschiedene Technologien, damit wir und unsere Partner Ihr Gerät erkennen und einige Informationen über Ihre Präferenzen oder vergangene Aktionen speichern können.\n\nWir können Informationen sammeln, verarbeiten und weitergeben, um Ihnen das bestmögliche Erlebnis zu bieten, wie zum Beispiel:\n- Messung des Player-Verhaltens und Verbesserung unserer Anwendungen \n- Abwicklung der Online-Zahlung\n- Fehlerbeseitigung in unseren Spielen\n- Betrugsbekämpfung\n- Anbieten zusätzlicher Dienstleistungen.", ""));
			Rows.Add(new LocalizationRow("Pour gérer vos préférences de façon plus détaillée, veuillez examiner les options ci-dessous :", "To manage  your preferences in more details, please review the below options:", "To manage  your preferences in more details, please review the below options:", "Para ajustar sus preferencias con más detalle, por favor revise las siguientes opciones:", "Per gestire le preferenze in modo più dettagliato, consultare le opzioni riportate di seguito:", "Um Ihre Präferenzen detaillierter zu verwalten, sehen Sie sich bitte die folgenden Optionen an:", ""));
			Rows.Add(new LocalizationRow("J'accepte qu'Valdemex me transmette des réductions personnalisées sur le jeu.", "I accept that Valdemex provides me with personalized discounts in the game", "I accept that Valdemex provides me with personalized discounts in the game", "Acepto que Valdemex me proporcione descuentos personalizados en el juego.", "Accetto che Valdemex mi offra sconti personalizzati durante il gioco", "Ich akzeptiere, dass Valdemex mir personalisierte Rabatte im Spiel gewährt", ""));
			Rows.Add(new LocalizationRow("J'accepte qu'Valdemex traite mes données pour son propre usage ou les partage avec des partenaires de confiance à des fins marketing.", "I accept that Valdemex processes my data for its own use or shares it with trusted partners for marketing purposes.", "I accept that Valdemex processes my data for its own use or shares it with trusted partners for marketing purposes.", "Acepto que Valdemex trate mis datos para su propio uso o que los comparta con socios de confianza para fines de marketing.", "Accetto che Valdemex tratti i miei dati per uso interno o li condivida con partner di fiducia a scopo di marketing.", "Ich akzeptiere, dass Valdemex meine Daten für eigene Zwecke verarbeitet oder zu Marketingzwecken an vertrauenswürdige Partner weitergibt.", ""));
			Rows.Add(new LocalizationRow("Si cette option est désactivée, vous verrez nos offres basiques dans la Boutique, qui sont susceptibles d’être moins adaptées à votre profil.", "If this setting is off, you will still see our basic Store offerings, which may be less relevant for you", "If this setting is off, you will still see our basic Store offerings, which may be less relevant for you", "Si esta configuración está desactivada, aun así verá nuestras ofertas básicas de la Tienda, que pueden ser menos relevantes para usted.", "Disattivando questa impostazione, vedrai comunque le nostre offerte Store di base, ma potrebbero essere meno rilevanti per te.", "Wenn diese Einstellung deaktiviert ist, sehen Sie immer noch unsere grundlegenden Shop-Angebote, die für Sie möglicherweise weniger relevant sind", ""));
			Rows.Add(new LocalizationRow("Si cette option est désactivée, vous recevrez tout de même des communications dans le jeu et verrez des publicités, mais elles ne seront pas adaptées à votre profil.", "If this setting is off, you will still receive ingame communication and see ads but they will not be as relevant to you.", "If this setting is off, you will still receive ingame communication and see ads but they will not be as relevant to you.", "Si esta configuración está desactivada, aun así recibirá comunicaciones dentro del juego y verá anuncios, pero no serán tan relevantes para usted.", "Disattivando questa impostazione, riceverai comunque le comunicazioni di gioco e vedrai degli annunci promozionali, che tuttavia saranno meno rilevanti per te.", "Wenn diese Einstellung deaktiviert ist, erhalten Sie immer noch Ingame-Kommunikation und sehen Anzeigen, aber diese sind nicht so relevant für Sie,", ""));
			Rows.Add(new LocalizationRow("Je veux en savoir plus à propos de mon expérience de joueur", "I want to know more about my player experience", "I want to know more about my player experience", "Deseo saber más sobre mi experiencia de jugador", "Voglio maggiori informazioni sulla mia esperienza di gioco", "Ich möchte mehr über mein Spielerlebnis erfahren.", ""));
			Rows.Add(new LocalizationRow("TERMES ET CONDITIONS JURIDIQUES ET RESPECT DE LA VIE PRIVÉE", "LEGAL TERMS AND PRIVACY", "LEGAL TERMS AND PRIVACY", "TÉRMINOS LEGALES Y PRIVACIDAD", "TERMINI LEGALI E PRIVACY", "RECHTLICHE HINWEISE UND DATENSCHUTZ", ""));
			// Index 216, rowIds.GDPR_10, the first of a run of short label rows through GDPR_15
			// (index 221).
			Rows.Add(new LocalizationRow("CLUF", "EULA", "EULA", "ALUF", "EULA", "EULA", ""));
			Rows.Add(new LocalizationRow("CONDITIONS D’UTILISATION", "TERMS OF USE", "TERMS OF USE", "CONDICIONES DE USO", "CONDIZIONI D'USO", "NUTZUNGSBEDINGUNGEN", ""));
			Rows.Add(new LocalizationRow("POLITIQUE DE CONFIDENTIALITÉ", "PRIVACY POLICY", "PRIVACY POLICY", "POLÍTICA DE PRIVACIDAD", "TUTELA DELLA PRIVACY", "DATENSCHUTZERKLÄRUNG", ""));
			Rows.Add(new LocalizationRow("Accepter", "Accept", "Accept", "Aceptar", "Accetta", "Akzeptieren", ""));
			Rows.Add(new LocalizationRow("Annuler", "Cancel", "Cancel", "Cancelar", "Annulla", "Abbrechen", ""));
			Rows.Add(new LocalizationRow("OK", "OK", "OK", "OK", "OK", "OK", ""));
			// Indices 222 and 223, rowIds.GDPR_16 and GDPR_17, hold identical texts. They are
			// still two rows, so editing one leaves the other as it was.
			Rows.Add(new LocalizationRow("Options de confidentialité", "PRIVACY SETTINGS", "PRIVACY SETTINGS", "Impostazioni privacy", "Impostazioni privacy", "Datenschutzeinstellungen", ""));
			Rows.Add(new LocalizationRow("Options de confidentialité", "PRIVACY SETTINGS", "PRIVACY SETTINGS", "Impostazioni privacy", "Impostazioni privacy", "Datenschutzeinstellungen", ""));
			Rows.Add(new LocalizationRow("Vos modifications des options de confidentialité ont été sauvegardées.", "Your privacy changes have been saved.", "Your privacy changes have been saved.", "Los cambios de su privacidad han sido guardados.", "Le modifiche alla privacy sono state salvate.", "Ihre Datenschutzänderungen wurden gespeichert.", ""));
			Rows.Add(new LocalizationRow("Modification des options de confidentialité.", "Privacy change", "Privacy change", "Cambio de privacidad", "Modifica alla privacy", "Datenschutzänderung", ""));
			Rows.Add(new LocalizationRow("Si cette option est activée, nous vous ferons parvenir des offres personnalisées en fonction de votre activité.", "If this setting is on, we will offer you personalized offers based on your activity", "If this setting is on, we will offer you personalized offers based on your activity", "Si esta configuración está activada, le ofreceremos ofertas personalizadas basadas en su actividad.", "Attivando questa impostazione, ti offriremo offerte personalizzate in base alla tua attività", "Wenn diese Einstellung aktiviert ist, unterbreiten wir Ihnen auf Ihrer Aktivität basierende personalisierte Angebote", ""));
			Rows.Add(new LocalizationRow("Si cette option est activée, vous recevrez des informations plus adaptées concernant les jeux et verrez des publicités personnalisées en fonction de votre activité et de vos préférences.", "If this setting is on, you will receive more relevant information about games and see ads based on your activity and preferences.", "If this setting is on, you will receive more relevant information about games and see ads based on your activity and preferences.", "Si esta configuración está activada, recibirá información más relevante sobre juegos y verá anuncios basados en su actividad y preferencias.", "Attivando questa impostazione, riceverai informazioni rilevanti sui giochi e vedrai degli annunci promozionali in base alla tua attività e alle tue preferenze.", "Wenn diese Einstellung aktiviert ist, erhalten Sie weitere relevante Informationen über Spiele und Anzeigen, die auf Ihren Aktivitäten und Präferenzen basieren.", ""));
			// Index 228, rowIds.NOTIF_ABSENT_1, the first of five rows whose keys carry only a
			// number: NOTIF_ABSENT_1 to 3, then NOTIF_ENERGIE_1 and 2.
			Rows.Add(new LocalizationRow("L'histoire continue. Envie de connaître la suite ?", "The story continues. ", "A história continua. ", "La historia continua. ", "La storia continua. ", "Die Geschichte geht weiter. ", ""));
			Rows.Add(new LocalizationRow("\"Hey $firstname, ça fait longtemps qu'on ne t'as pas vu !\"", "\"Hey $firstname, it's been a while since we've seen you!\" ", "\"Olá $firstname, faz tempo que não te vemos no escritório !\" ", "\"Hey $firstname, hace mucho que no te vimos!\" - Matt", "\"Hey $firstname, è passato del tempo da quando ti abbiamo vista!\"", "\"Hey $firstname, du warst ja schon lange nicht mehr im Büro!\" - Matt", ""));
			Rows.Add(new LocalizationRow("\"Encore en retard Mademoiselle $name ?...\"", "\"Late again, Ms, $name?\"", "\"De novo atrasada Senhorita $name ?...\"", "\"Otra vez tarde Srta. $name ?...\"", "\"Ancora in ritardo, Signorina $name?...\" ", "\"Wieder mal zu spät, Fräulein $name?...\"", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is full! Come find out the next part of the story!", "Sua energia atingiu o nível máximo ! Venha logo descobrir a continuação da história !", "Tu energía está al máximo ! Ven a descubrir la continuación de la historia !", "La tua energia è al massimo! Vieni a scoprire il seguito della storia!", "Du hast ein Maximum an Energie! Fahre schnell mit der Geschichte fort!", ""));
			Rows.Add(new LocalizationRow("\"Salut $firstname, tu es plein d'énergie ! Tu veux pas venir m'aider ?\"", "\"Hey $firstname, your energy is full! Don't you want to come help me?\"", "\"Olá $firstname, você está cheia de energia ! Poderia vir me ajudar ?\"", "\"Hola $firstname, tienes mucha energía ! Quieres ayudarme ?\"", "Ciao $firstname, la tua energia è piena! Non vuoi venire ad aiutarmi?\"", "\"Hallo $firstname, du bist voller Energie! Willst du mir helfen kommen?\"", ""));
			// Index 233, rowIds.NOTIF_ABSENT_SEBASTIAN_1, the first of six rows with this key
			// prefix (indices 233 to 238).
			Rows.Add(new LocalizationRow("Et si les autres étudiants savaient pour toi et le professeur ?", "What if the other students found out about you and the professor?", "E se outros alunos descobrirem que você e o professor estão juntos?", "¿Qué pasaría si el resto de estudiantes supiese sobre lo tuyo con el profesor?", "E se gli altri studenti venissero a sapere di te e del professore?", "Was, wenn die anderen Studenten von dir und dem Professor erfahren?", ""));
			Rows.Add(new LocalizationRow("Prête pour partir à l'aventure ? Rejoins vite Sebastian !", "Ready for adventure? Go find Sebastian, quick!", "Pronta para uma aventura? Encontre logo o Sebastinan! ", "¿Estás lista para la aventura? ¡Únete a Sebastián!", "Pronta per l'avventura? Raggiungi Sebastian, presto!", "Bereit für das Abenteuer? Dann nichts wie hin zu Sebastian!", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at its max! Come quick to see how the story continues!", "Sua energia está no máximo! Venha logo ver a continuação da história!", "¡Tu energía está al máximo! ¡Entra y descubre el resto de la historia!", "La tua energia è al massimo! Vieni a scoprire il seguito della storia!", "Du hast maximale Energie. Finde schnell heraus, wie die Geschichte weitergeht.", ""));
			Rows.Add(new LocalizationRow("\"Est-ce que tu m'as jeté un sort ? Je ne pense qu'à toi...\" -Sebastian", "\"Am I under your spell? I can't get you out of my head...\" -Sebastian.", "\"Você me enfeitiçou? Eu não consigo te tirar da cabeça...\" - Sebastian.", "\"¿Acaso me hechizaste? Sólo puedo pensar en tí...\" - Sebastian.", "\"Sono sotto il tuo incantesimo? Non faccio che pensare a te...\" - Sebastian", "\"Hast du mich etwa verhext? Ich denke nur noch an dich...\" - Sebastian", ""));
			Rows.Add(new LocalizationRow("\"J'ai une relique à te montrer. Passe à mon bureau après les cours... -Sebastian", "\"I've something to show you... a relic. Come to my office after class...\" -Sebastian.", "\"Eu tenho uma coisa para te mostar... Uma relíquia. Vem até a minha sala depois da aula...\" - Sebastian.", "\"Tengo una reliquia que quiero enseñarte. Ven a mi despacho después de clase...\" - Sebastian.", "\"Ho una reliquia da mostrarti. Vieni nel mio ufficio dopo le lezioni...\" - Sebastian", "\"Ich will dir eine Reliquie zeigen. Komm nach dem Kurs in mein Büro...\" - Sebastian", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at its max! Come quick to see how the story continues!", "Sua energia está no máximo! Venha logo ver a continuação da história!", "¡Tu energía está al máximo! ¡Entra y descubre el resto de la historia!", "La tua energia è al massimo! Vieni a scoprire il seguito della storia!", "Du hast maximale Energie. Finde schnell heraus, wie die Geschichte weitergeht.", ""));
			// Index 239, rowIds.MINIGAME_EXPLI_BLUESWAN, the first of three rows (239 to 241)
			// named in parallel with MINIGAME_EXPLI, MINIGAME_STEP_LOSE and MINIGAME_STEP_WIN. The
			// third of them keeps the $x token.
			Rows.Add(new LocalizationRow("Révélez les ECG normaux et évitez l'ECG plat... Tentez de gagner jusqu'à 100 énergies !", "Find the normal ECG and avoid getting the flat ECG... Try to win up to 100 energies!", "Find the normal ECG and avoid getting the flat ECG... Try to win up to 100 energies!", "Encuentra los electrocardiogramas normales y evita dar con el plano. ¡Intenta ganar hasta 100 de energía!", "Trova l'ECG normale ed evita l'ECG piatto... Prova ad arrivare fino a 100 energia!", "Finde die normalen EKGs und vermeide die Nulllinie … Versuche, bis zu 100 Energiepunkte zu gewinnen!", ""));
			Rows.Add(new LocalizationRow("Votre patient n'a plus de pouls... vous avez perdu ! Vous pouvez retenter votre chance !", "Your patient has no pulse... You lose! Try your luck again!", "Your patient has no pulse... You lose! Try your luck again!", "Tu paciente no tiene pulso... Has perdido. ¡Vuelve a intentarlo!", "Il tuo paziente non ha battito... Hai perso! Ritenta la fortuna!", "Dein Patient hat keinen Puls … Du verlierst! Versuch dein Glück noch mal!", ""));
			Rows.Add(new LocalizationRow("L'ECG est normal. Vous avez gagné --> $x <-- énergies. Souhaitez-vous les prendre ou voulez-vous tenter de gagner plus ?", "The ECG is normal. You won --> $x <-- energies. Do you want to collect them or try to win more?", "The ECG is normal. You won --> $x <-- energies. Do you want to collect them or try to win more?", "El electrocardiograma es normal. Has ganado --> $x <-- de energía. ¿Quieres quedarte con ella o intentar ganar más?", "L'ECG è stabile. Hai vinto --> $x <-- energia. Vuoi raccoglierla o vuoi provare a vincerne di più?", "Das EKG ist normal. Du hast --> $x <-- Energiepunkte gewonnen. Willst du sie sammeln oder versuchen, mehr zu gewinnen?", ""));
			// Index 242, rowIds.NOTIF_ABSENT_BLUESWAN_1. The DE column uses low-high typographic
			// quotes and a long dash instead of \" and "-". These are different characters from
			// their ASCII look-alikes.
			Rows.Add(new LocalizationRow("\"Nous avons une entrée. Ramène tes fesses ici !\" - Camilla", "\"We got an emergency coming in. Get your ass over here!\" - Camilla", "\"We got an emergency coming in. Get your ass over here!\" - Camilla", "\"Acaba de llegar una urgencia. ¡Ven echando leches!\". - Camilla", "\"C'è un'emergenza in arrivo. Porta qui il culo!\" - Camilla", "„Wir haben einen Notfall. Bewegt eure Hintern her!“ – Camilla", ""));
			Rows.Add(new LocalizationRow("\"Il fait une hémorragie ! Vite !\" - William", "\"He's hemorrhaging! Quick!\" - William", "\"He's hemorrhaging! Quick!\" - William", "\"¡Tiene una hemorragia! ¡Rápido!\". - William", "\"C'è un'emorragia! Presto!\" - William", "„Er verliert Blut! Beeilung!“ – William", ""));
			Rows.Add(new LocalizationRow("\"Personne pour m'assister sur ce cas ?\" - Jarod", "\"Is there anyone who can help me on this one?\" - Jarod", "\"Is there anyone who can help me on this one?\" - Jarod", "\"¿Alguien que me pueda ayudar con esto?\". - Jarod", "\"C'è qualcuno che può aiutarmi qua?\" - Jarod", "„Gibt es jemanden, der mir mit diesem Patienten helfen kann?“ – Jarod", ""));
			Rows.Add(new LocalizationRow("\"Décompresser après cette journée de dingue, ça te dit ?\" - Mike", "\"How about we relax after this crazy day, how does that sound to you?\" - Mike", "\"How about we relax after this crazy day, how does that sound to you?\" - Mike", "\"¿Y si vamos a relajarnos un poco después de esta locura de día? ¿Qué te parece?\". - Mike", "\"Che ne dici di rilassarci un po' dopo questa giornata folle?\" - Mike", "„Ich schlage vor, dass wir uns nach diesem verrückten Tag erst mal entspannen. Was meinst du?“ – Mike", ""));
			Rows.Add(new LocalizationRow("\"Où êtes-vous ? On a besoin de tout le monde ici.\" - Mai Lan", "\"Where is everybody? We need all the help we can get over here.\" - Mai Lan", "\"Where is everybody? We need all the help we can get over here.\" - Mai Lan", "\"¿Dónde está todo el mundo? Necesitamos toda la ayuda posible\". - Mai Lan", "\"Dove sono andati tutti? Qui c'è bisogno di tutto l'aiuto possibile.\" - Mai Lan", "„Wo sind die anderen? Wir brauchen jede Hilfe, die wir kriegen können.“ – Mai Lan", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at the max! Come discover the rest of the story!", "Your energy is at the max! Come discover the rest of the story!", "¡Tu energía está al máximo! ¡Ven y descubre el resto de la historia!", "La tua energia è al massimo! Vieni a scoprire come prosegue la storia!", "Deine Energie hat das Limit erreicht! Komm und entdecke den Rest der Geschichte!", ""));
			// Index 248, rowIds.LA_SCENE_SECRETE_B, the first of six rows (248 to 253) whose keys
			// end in _B and repeat earlier names. A name lookup needs the _B suffix to reach these
			// rather than the rows at index 56 and indices 41 to 48.
			Rows.Add(new LocalizationRow("La Scène spéciale", "The Special Scene", "The Special Scene", "La escena especial", "Scena Speciale", "Spezialszene", ""));
			// Index 249, rowIds.HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE_B. The FR text uses a
			// typographic apostrophe, which is a different character from the ' used in earlier FR
			// rows.
			Rows.Add(new LocalizationRow("Tu n’as pas fait les bons choix. Tu vas rater le point de vue d’un des personnages du Blue Swan. Es-tu sûr de rater cette scène et son contenu inédit ?", "You didn't make the right choices. You will miss the point of view of one of the Blue Swan characters. Are you sure you want to miss this scene and its unique content?", "You didn't make the right choices. You will miss the point of view of one of the Blue Swan characters. Are you sure you want to miss this scene and its unique content?", "No has tomado las decisiones correctas. Te perderás el punto de vista de uno de los personajes de Blue Swan. ¿Seguro que quieres perderte esta escena y su contenido exclusivo?", "Non hai fatto le scelte giuste. Ti mancherà il punto di vista di uno dei personaggi di Blue Swan. Vuoi davvero perderti questa scena e il suo contenuto unico?", "Du hast nicht die richtigen Entscheidungen getroffen und wirst die Perspektive eines Blue-Swan-Charakters verpassen. Möchtest du dir die Szene und ihre einzigartigen Inhalte wirklich entgehen lassen?", ""));
			Rows.Add(new LocalizationRow("Jouer la partie spéciale", "Play the special scene", "Play the special scene", "Jugar la escena especial", "Gioca alla Scena Speciale", "Spezialszene spielen", ""));
			Rows.Add(new LocalizationRow("Si tu continues sur la scène normale sans lire la scène spéciale, tu ne découvriras pas le point de vue d’un héros et tu ne pourras plus y revenir par la suite à moins de rejouer entièrement le chapitre. Es-tu sûr de ton choix ?", "If you continue playing the normal scene without reading the special scene, you won't be able to see one character's point of view or return to it later unless you replay the whole chapter. Are you sure of your choice?", "If you continue playing the normal scene without reading the special scene, you won't be able to see one character's point of view or return to it later unless you replay the whole chapter. Are you sure of your choice?", "Si continúas jugando la escena normal sin leer la escena especial, no podrás ver el punto de vista de uno de los personajes ni regresar a ella más adelante, a no ser que vuelvas a jugar el capítulo completo. ¿Seguro que quieres hacer esto?", "Se continui a giocare alla scena normale senza leggere quella speciale, ti mancherà il punto di vista di un personaggio e potrai recuperarlo solo rileggendo l'intero capitolo. Confermi la tua scelta?", "Wenn du die normale Szene weiterspielst, ohne die Spezialszene zu lesen, entgeht dir die Perspektive eines Charakters und du kannst später nicht darauf zurückkommen (außer, du spielst das gesamte Kapitel noch einmal durch). Bist du sicher?", ""));
			Rows.Add(new LocalizationRow("Tu as fait les bons choix jusqu'à présent. Tu peux donc accèder à une partie spéciale !", "You made the right choices so far. You can now access a special scene!", "You made the right choices so far. You can now access a special scene!", "Has tomado las decisiones correctas hasta ahora. ¡Puedes acceder a la escena especial!", "Hai fatto tutte le scelte giuste. Ora puoi accedere alla Scena Speciale!", "Du hast bislang die richtigen Entscheidungen getroffen und kannst auf eine Spezialszene zugreifen!", ""));
			Rows.Add(new LocalizationRow("A partir de maintenant, tu peux jouer une scène spéciale et lire son contenu inédit !", "Starting now, you can play a special scene and read its unique content!", "Starting now, you can play a special scene and read its unique content!", "¡A partir de ahora podrás jugar una escena especial y leer su contenido exclusivo!", "Da adesso, puoi giocare a una Scena Speciale e leggere il suo contenuto unico!", "Ab jetzt kannst du eine Spezialszene spielen und ihre einzigartigen Inhalte lesen!", ""));
			Rows.Add(new LocalizationRow("\"On a un exorcisme ! T'es où ?\" - Jeff", "\"We've got an exorcism! Where are you?\" - Jeff", "\"We've got an exorcism! Where are you?\" - Jeff", "\"¡Tenemos un exorcismo! ¿Dónde estás?\" - Jeff", "\"Abbiamo un esorcismo da eseguire! Dove sei?\" - Jeff", "„Wir haben einen Exorzismus! Wo bist du?“\u00A0–\u00A0Jeff", ""));
			Rows.Add(new LocalizationRow("\"J'ai apporté quelques améliorations à ton fusil à pompe, tu devrais venir voir...\" - Morgane", "\"I made a couple of improvements to your shotgun, you should come and see...\" - Morgane", "\"I made a couple of improvements to your shotgun, you should come and see...\" - Morgane", "\"He hecho un par de mejoras a tu escopeta. Deberías venir y probarla...\" - Morgane", "\"Ho apportato un paio di miglioramenti al tuo fucile, dovresti venire a dargli un'occhiata...\" - Morgane", "„Ich habe ein paar Verbesserungen an deinem Gewehr vorgenommen. Guck sie dir mal an\u00A0…“\u00A0–\u00A0Morgane", ""));
			Rows.Add(new LocalizationRow("\"J'ai des infos pour toi. Passe au Jack's Bar.\" - Jesse", "\"I've got news for you. Stop by Jack's Bar.\" - Jesse", "\"I've got news for you. Stop by Jack's Bar.\" - Jesse", "\"Tengo buenas noticias para ti. Pásate por el bar Jack's.\" - Jesse", "\"Ho delle notizie per te. Passa al Jack's Bar.\" - Jesse", "„Ich habe Neuigkeiten für dich. Schau in Jack's Bar vorbei.“\u00A0–\u00A0Jesse", ""));
			// Index 257, rowIds.NOTIF_ENERGIE_FALLENROAD_1, the first of three energy notification
			// rows for this prefix (257 to 259).
			Rows.Add(new LocalizationRow("\"Où es-tu ? Il faut que je te vois...\" - Caliel", "\"Where are you? I have to see you...\" - Caliel", "\"Where are you? I have to see you...\" - Caliel", "\"¿Dónde estás? Necesito verte...\" - Caliel", "\"Dove sei? Devo vederti...\" - Caliel", "„Wo bist du? Ich muss dich sehen\u00A0…“\u00A0–\u00A0Caliel", ""));
			Rows.Add(new LocalizationRow("\"Un verre au Jack's Bar après cette journée de fou, ça te dit ?\" - Zac", "\"You up for drinks at Jack's Bar after a crazy day like this?\" - Zac", "\"You up for drinks at Jack's Bar after a crazy day like this?\" - Zac", "\"Después de esta locura de día, ¿te apetece echar unos tragos en el bar Jack's?\" - Zac", "\"Ti va qualcosa da bere al Jack's Bar dopo una giornata folle come questa?\" - Zac", "„Lust auf ein paar Drinks in Jack's Bar, nach so einem verrückten Tag?“\u00A0–\u00A0Zac", ""));
			Rows.Add(new LocalizationRow("Ton énergie est au max ! Viens vite découvrir la suite de l'histoire !", "Your energy is at maximum! Quick, find out what happens next in the story!", "Your energy is at maximum! Quick, find out what happens next in the story!", "¡Tu energía está al máximo! ¡Ven y descubre el resto de la historia!", "La tua energia è al massimo! Vieni a scoprire come prosegue la storia!", "Deine Energie ist auf Maximum! Komm, finde heraus, was als Nächstes in der Geschichte passiert!", ""));
			Rows.Add(new LocalizationRow("Révélez les anges et évitez les démons... Tentez de gagner jusqu'à 100 énergies !", "Reveal angels and avoid demons... You could win up to 100 energies!", "Reveal angels and avoid demons... You could win up to 100 energies!", "Encuentra ángeles y evita dar con demonios... ¡Puedes ganar hasta 100 energías!", "Rivela gli angeli ed evita i demoni... Potresti vincere fino a 100 energia!", "Enthülle Engel und vermeide Dämonen\u00A0… Du kannst bis zu 100\u00A0Energiepunkte gewinnen!", ""));
			Rows.Add(new LocalizationRow("Un démon vous a découvert ! Vous avez perdu ! Vous pouvez retenter votre chance !", "A demon has discovered you! You've lost! You can try again if you like!", "A demon has discovered you! You've lost! You can try again if you like!", "¡Un demonio te ha descubierto! Has perdido. ¡Vuelve a intentarlo!", "Un demone ti ha scoperto! Hai perso! Puoi riprovare, se vuoi!", "Ein Dämon hat dich entdeckt! Du hast verloren! Du kannst es erneut versuchen, wenn du willst!", ""));
			// Index 262, rowIds.MINIGAME_STEP_WIN_FALLENROAD. The $x token sits between literal
			// arrows, as in the two earlier minigame win rows.
			Rows.Add(new LocalizationRow("Vous avez découvert un ange ! Vous avez gagné ! --> $x <-- énergies. Souhaitez-vous les prendre ou voulez-vous tenter de gagner plus ?", "You've discovered an angel! You've won! --> $x <-- energies. Do you want to collect them or try to win more?", "You've discovered an angel! You've won! --> $x <-- energies. Do you want to collect them or try to win more?", "¡Has encontrado un ángel! Has ganado --> $x <-- energías. ¿Quieres quedarte con ellas o intentar ganar más?", "Hai scoperto un angelo! Hai vinto --> $x <-- energia. Vuoi raccoglierla o vuoi provare a vincerne di più?", "Du hast einen Engel entdeckt! Du hast gewonnen! --> $x <-- Energiepunkte. Willst du sie sammeln oder versuchen, noch mehr zu gewinnen?", ""));
			// Index 263, rowIds.LA_SCENE_SECRETE_F, the start of the _F set (indices 263 to 268),
			// which mirrors the _B set.
			Rows.Add(new LocalizationRow("La Scène Cachée", "The Special Scene", "The Special Scene", "La escena especial", "Scena Speciale", "Spezialszene", ""));
			Rows.Add(new LocalizationRow("Tu n’as pas fait les bons choix. Tu vas rater une partie cachée. Es-tu sûr de rater cette partie et son contenu inédit ?", "You didn't make the right choices. You will miss exclusive information about the current plot. Are you sure you want to miss this scene and its unique content?", "You didn't make the right choices. You will miss exclusive information about the current plot. Are you sure you want to miss this scene and its unique content?", "No has tomado las decisiones correctas. Te perderás información exclusiva sobre la trama. ¿Seguro que quieres perderte esta escena y su contenido exclusivo?", "Non hai fatto le scelte giuste. Ti mancheranno informazioni esclusive sulla storia in corso. Vuoi davvero perderti questa scena e il suo contenuto unico?", "Du hast nicht die richtigen Entscheidungen getroffen und wirst exklusive Informationen zur aktuellen Handlung verpassen. Möchtest du dir die Szene und ihre einzigartigen Inhalte wirklich entgehen lassen?", ""));
			Rows.Add(new LocalizationRow("Jouer la partie cachée", "Play the special scene", "Play the special scene", "Jugar la escena especial", "Gioca alla Scena Speciale", "Spezialszene spielen", ""));
			Rows.Add(new LocalizationRow("Si tu continues sur la scène normale sans lire la scène cachée, tu rateras un moment intense et tu ne pourras plus y revenir par la suite à moins de rejouer entièrement le chapitre. Es-tu sûr de ton choix ?", "If you continue playing the normal scene without reading the special scene, you will miss out on valuable information or return to it later unless you replay the whole chapter. Are you sure of your choice?", "If you continue playing the normal scene without reading the special scene, you will miss out on valuable information or return to it later unless you replay the whole chapter. Are you sure of your choice?", "Si continúas jugando la escena normal sin leer la escena especial, te perderás información valiosa y no podrás regresar a ella más adelante, a no ser que vuelvas a jugar el capítulo completo. ¿Seguro que quieres hacer esto?", "Se continui a giocare alla scena normale senza leggere quella speciale, ti perderai informazioni importanti e potrai recuperarle solo rileggendo l'intero capitolo. Confermi la tua scelta?", "Wenn du die normale Szene weiterspielst, ohne die Spezialszene zu lesen, entgehen dir wertvolle Informationen und du kannst später nicht darauf zurückkommen (außer, du spielst das gesamte Kapitel noch einmal durch). Bist du sicher?", ""));
			Rows.Add(new LocalizationRow("Tu as fait les bons choix jusqu'à présent. Tu peux donc accèder à une partie cachée !", "You made the right choices so far. You can now access a special scene!", "You made the right choices so far. You can now access a special scene!", "Has tomado las decisiones correctas hasta ahora. ¡Puedes acceder a la escena especial!", "Hai fatto tutte le scelte giuste. Ora puoi accedere alla Scena Speciale!", "Du hast bislang die richtigen Entscheidungen getroffen und kannst auf eine Spezialszene zugreifen!", ""));
			// Index 268, rowIds.HISTOIRE_LONGUE_EXPLI_1_F, the last row. A new key goes after this
			// call, together with a matching member after HISTOIRE_LONGUE_EXPLI_1_F in rowIds and
			// a matching string at the end of rowNames.
			Rows.Add(new LocalizationRow("À partir de maintenant, tu peux jouer une scène cachée et lire son contenu inédit !", "Starting now, you can play a special scene and read its unique content!", "Starting now, you can play a special scene and read its unique content!", "¡A partir de ahora podrás jugar una escena especial y leer su contenido exclusivo!", "Da adesso, puoi giocare a una Scena Speciale e leggere il suo contenuto unico!", "Ab jetzt kannst du eine Spezialszene spielen und ihre einzigartigen Inhalte lesen!", ""));
		}
		
		/// <summary>
		/// Declares the keys. The members have no explicit values, so they are numbered from 0 in
		/// declaration order, and that number is used directly as the index into Rows. If a member
		/// is reordered, inserted or removed without the same change to the Rows.Add sequence,
		/// every later key returns another key's texts. Adding at the end keeps all existing
		/// numbers.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Value 0, matching Rows[0] and rowNames[0].
			/// </summary>
			ACHAT_EFFECTUE,
			ACHAT_FREE_DEJA,
			ACTU,
			ACTU_DESC,
			ALBUM,
			ALERTE,
			AMIS_INVITE,
			AMIS_INVITE_DESC,
			AMIS_INVITE_DESC_OK,
			CACHEE_CHAPITRE_X,
			CACHEE_CHAPITRE_X_DESC,
			CANCEL,
			CHANGE_HISTOIRE,
			CHAPITRE,
			CHAPITRE_CHANGER,
			CHARGEMENT,
			CLOSE,
			COME_BACK_AND_PLAY,
			CONFIRMER,
			CONNEXION_EN_COURS,
			CONTACT_US,
			CONTINUE_TON_HISTOIRE,
			DEBLOQUER,
			DONNEZ_NOUS_5_ETOILES,
			/// <summary>
			/// Values 24 to 28 are the EARLYBIRD keys, matching the five Add calls from index 24 in
			/// the constructor.
			/// </summary>
			EARLYBIRD,
			EARLYBIRD_24H,
			EARLYBIRD_EXPLI,
			EARLYBIRD_PLUSTARD,
			EARLYBIRD_PROFITER,
			ENCOURAGEZ_L_EQUIPE,
			ENERGIE,
			ENERGIE_BANDEAU_SOUSTITRE,
			ENERGIE_BANDEAU_TITRE,
			ENERGIE_BONUS,
			ERROR_CONNEXION_SERVER,
			ERROR_MINIGAME_DEJA_JOUE,
			FIN_ACTUELLE_HISTOIRE,
			FREE_OFFER_EXPLI,
			GET_FREE_OFFER,
			GRATUIT,
			HISTOIRE,
			HISTOIRE_LONGUE_ASSEZ_INFLUENCE,
			HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI,
			HISTOIRE_LONGUE_EXPLI_1,
			HISTOIRE_LONGUE_EXPLI_2,
			HISTOIRE_LONGUE_EXPLI_3,
			HISTOIRE_LONGUE_GO_HISTOIRE_NORMALE,
			HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE,
			HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE,
			HISTOIRE_TEMPORAIRE_FINIE,
			IL_VOUS_FAUT_ENCORE_X_AMIS_OU_PATIENTER,
			IMAGE_INEDITE_X_AMIS,
			INVITER,
			JE_PENSE_MOINS_DE_5_ETOILES,
			JOUER,
			JOUR_S,
			LA_SCENE_SECRETE,
			/// <summary>
			/// Value 57. This is the only member not in upper case. Enum.Parse is called here
			/// without its ignore-case argument, so only the exact spelling "Language" finds it.
			/// </summary>
			Language,
			LIKE_US,
			MEILLEURE_OFFRE,
			MENU,
			MINIGAME,
			MINIGAME_CHOOSE,
			MINIGAME_EXPLI,
			MINIGAME_GAGNER_PLUS,
			MINIGAME_GAIN_X,
			MINIGAME_GAME_WIN,
			MINIGAME_PRENDRE,
			MINIGAME_SHUFFLE,
			MINIGAME_STEP_LOSE,
			MINIGAME_STEP_WIN,
			MON_AVIS_SUR_LE_JEU,
			MORE_APPS,
			NEW_GAMES,
			NEWS,
			NON,
			/// <summary>
			/// Values 76 to 81 are the first notification group. The key names do not all share one
			/// pattern, so a lookup by name has to copy them exactly.
			/// </summary>
			NOTIF_ABSENT_GABRIEL_1,
			NOTIF_ABSENT_GABRIEL_2,
			NOTIF_ABSENT_GABRIEL_3,
			/// <summary>
			/// Value 79. The name contains a double underscore, and string lookups need that exact
			/// spelling.
			/// </summary>
			NOTIF_ENERGIE__GABRIEL_1,
			NOTIF_ENERGIE_GABRIEL_2,
			NOTIF_ENERGIE_3,
			OBTENUE_CHAPITRE_X,
			OFFRE_BIENVENUE,
			OFFRE_VALABLE,
			OK,
			OPEN_BANQUE_WEB,
			OU,
			OUI,
			PARTAGER,
			PAS_ASSEZ_ENERGIE,
			PLAY,
			PLUS_DE_JEUX_CONFIRM,
			PROMO_24H,
			QUE_CHOISIS_TU,
			RATE_4_STARS_OR_LESS,
			RATE_5_STARS,
			RATE_NOT_NOW,
			RATE_THE_APP,
			RATER,
			ROUE_EXPLI,
			SCREENSHOT,
			SUIVANT,
			SUPPORT_TITLE,
			TEXTE_PARTAGE,
			THE_END,
			TIME_CONSUMING_FILLEUL,
			TIME_CONSUMING_NON_FINI,
			TUTORIAL,
			UTILISE_DES_POTIONS,
			VALIDER,
			VERSION_OUT_OF_DATE,
			VIRAL_EXPLICATION,
			VIRAL_EXPLICATION_FILLEUL,
			VIRAL_EXPLICATION_FILLEUL_TITRE,
			VIRAL_EXPLICATION_TITRE,
			VOS_IMAGES,
			VOTRE_CODE,
			VOUS_AIMEZ_LE_JEU,
			VOUS_AVEZ_GAGNE_X_ENERGIE,
			VOUS_VENEZ_DE_DEBLOQUER,
			QUITTER_JEU,
			VIDEO_APRES_MINIJEU,
			SUPPORT_UNE_QUESTION,
			SUPPORT_CLIENT,
			SUPPORT_EXPLI,
			SUPPORT_SI_CELA,
			MINIROUE,
			MINIROUE_DISPO,
			MINIROUE_LATER,
			BONNE_CHANCE,
			MINIROUE_NON_DISPO,
			OPTIONS,
			/// <summary>
			/// Values 133 to 138 are the NOTIF_*_MATT keys, matching constructor indices 133 to
			/// 138.
			/// </summary>
			NOTIF_ABSENT_MATT_1,
			NOTIF_ABSENT_MATT_2,
			NOTIF_ABSENT_MATT_3,
			NOTIF_ENERGIE_MATT_1,
			NOTIF_ENERGIE_MATT_2,
			NOTIF_ENERGIE_MATT_3,
			EXPLI_CONNECTION_FB,
			LIER_COMPTE_FB,
			PROTEGEZ_VOTRE_COMPTE,
			FB_CONNECT,
			FB_DISCONNECT,
			EXPLI_TRANSFERT_COMPTE,
			RESTAURER_COMPTE,
			TRANSFERT_SAUVEGARDE_COMPTE,
			CONFIRM_FUSION_COMPTE,
			EMAIL,
			CONNECT,
			DISCONNECT,
			ACHIEVEMENTS,
			/// <summary>
			/// Values 152 to 158 are the VIRAL keys, in the same order as their Add calls.
			/// </summary>
			VIRAL_TWITTER,
			VIRAL_FACEBOOK,
			VIRAL_FOLLOW_TWITTER,
			VIRAL_FOLLOW_FB,
			VIRAL_FOLLOW_INSTAGRAM,
			VIRAL_FOLLOW_YOUTUBE,
			VIRAL_10_ENERGIES,
			NOTIF_ABSENT_RYAN_1,
			NOTIF_ABSENT_RYAN_2,
			NOTIF_ABSENT_RYAN_3,
			NOTIF_ENERGIE_RYAN_1,
			NOTIF_ENERGIE_RYAN_2,
			NOTIF_ENERGIE_RYAN_3,
			VIDEO_AUCUNE_DISPO,
			VIDEO_PAS_ENCORE_DISPO,
			VIDEO_DISPO,
			TELECHARGER_X,
			NOTIF_ABSENT_DROGO_1,
			NOTIF_ABSENT_DROGO_2,
			NOTIF_ABSENT_DROGO_3,
			NOTIF_ENERGIE_DROGO_1,
			NOTIF_ENERGIE_DROGO_2,
			NOTIF_ENERGIE_DROGO_3,
			OFFRE_WINTER,
			CREDIT_IDEE_ORIGINALE,
			CREDIT_BIBLE,
			CREDIT_AUTEURS,
			MORE_PURCHASED,
			NOTIF_ABSENT_COLIN_1,
			NOTIF_ABSENT_COLIN_2,
			NOTIF_ABSENT_COLIN_3,
			NOTIF_ENERGIE_COLIN_1,
			NOTIF_ENERGIE_COLIN_2,
			NOTIF_ENERGIE_COLIN_3,
			LES_AUTRES_JEUX,
			SAISON,
			NOTIF_ABSENT_PETER_1,
			NOTIF_ABSENT_PETER_2,
			NOTIF_ABSENT_PETER_3,
			NOTIF_ENERGIE_PETER_1,
			NOTIF_ENERGIE_PETER_2,
			NOTIF_ENERGIE_PETER_3,
			NOTIF_ABSENT_ADAM_1,
			NOTIF_ABSENT_ADAM_2,
			NOTIF_ABSENT_ADAM_3,
			NOTIF_ENERGIE_ADAM_1,
			NOTIF_ENERGIE_ADAM_2,
			NOTIF_ENERGIE_ADAM_3,
			CHAPITRE_ORDRE,
			NOTIF_ABSENT_NICOLAE_1,
			NOTIF_ABSENT_NICOLAE_2,
			NOTIF_ABSENT_NICOLAE_3,
			NOTIF_ENERGIE_NICOLAE_1,
			NOTIF_ENERGIE_NICOLAE_2,
			NOTIF_ENERGIE_NICOLAE_3,
			/// <summary>
			/// Values 207 to 227 run from GDPR_1 to GDPR_21 without gaps, matching the consecutive
			/// Rows.Add calls for those texts.
			/// </summary>
			GDPR_1,
			GDPR_2,
			GDPR_3,
			GDPR_4,
			GDPR_5,
			GDPR_6,
			GDPR_7,
			GDPR_8,
			GDPR_9,
			GDPR_10,
			GDPR_11,
			GDPR_12,
			GDPR_13,
			GDPR_14,
			GDPR_15,
			GDPR_16,
			GDPR_17,
			GDPR_18,
			GDPR_19,
			GDPR_20,
			GDPR_21,
			/// <summary>
			/// Values 228 to 232 are the numbered-only notification keys.
			/// </summary>
			NOTIF_ABSENT_1,
			NOTIF_ABSENT_2,
			NOTIF_ABSENT_3,
			NOTIF_ENERGIE_1,
			NOTIF_ENERGIE_2,
			NOTIF_ABSENT_SEBASTIAN_1,
			NOTIF_ABSENT_SEBASTIAN_2,
			NOTIF_ABSENT_SEBASTIAN_3,
			NOTIF_ENERGIE_SEBASTIAN_1,
			NOTIF_ENERGIE_SEBASTIAN_2,
			NOTIF_ENERGIE_SEBASTIAN_3,
			/// <summary>
			/// Value 239. The BLUESWAN keys start here and end at value 247.
			/// </summary>
			MINIGAME_EXPLI_BLUESWAN,
			MINIGAME_STEP_LOSE_BLUESWAN,
			MINIGAME_STEP_WIN_BLUESWAN,
			NOTIF_ABSENT_BLUESWAN_1,
			NOTIF_ABSENT_BLUESWAN_2,
			NOTIF_ABSENT_BLUESWAN_3,
			NOTIF_ENERGIE_BLUESWAN_1,
			NOTIF_ENERGIE_BLUESWAN_2,
			NOTIF_ENERGIE_BLUESWAN_3,
			/// <summary>
			/// Values 248 to 253 are the _B keys.
			/// </summary>
			LA_SCENE_SECRETE_B,
			HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE_B,
			HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE_B,
			HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI_B,
			HISTOIRE_LONGUE_ASSEZ_INFLUENCE_B,
			HISTOIRE_LONGUE_EXPLI_1_B,
			/// <summary>
			/// Values 254 to 262 are the FALLENROAD keys, the notification rows followed by the
			/// three minigame rows.
			/// </summary>
			NOTIF_ABSENT_FALLENROAD_1,
			NOTIF_ABSENT_FALLENROAD_2,
			NOTIF_ABSENT_FALLENROAD_3,
			NOTIF_ENERGIE_FALLENROAD_1,
			NOTIF_ENERGIE_FALLENROAD_2,
			NOTIF_ENERGIE_FALLENROAD_3,
			MINIGAME_EXPLI_FALLENROAD,
			MINIGAME_STEP_LOSE_FALLENROAD,
			MINIGAME_STEP_WIN_FALLENROAD,
			/// <summary>
			/// Values 263 to 268 are the _F keys.
			/// </summary>
			LA_SCENE_SECRETE_F,
			HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE_F,
			HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE_F,
			HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI_F,
			HISTOIRE_LONGUE_ASSEZ_INFLUENCE_F,
			/// <summary>
			/// Value 268, the highest. Rows holds 269 entries, so this is its last index.
			/// </summary>
			HISTOIRE_LONGUE_EXPLI_1_F
		}
		
		/// <summary>
		/// Finds a row by key name. Enum.Parse turns the text into a rowIds value, and that value's
		/// integer is the Rows index. For example, "ALBUM" parses to 4 and returns Rows[4]. Parsing
		/// is case-sensitive, so "album" throws ArgumentException, which is logged, and null comes
		/// back. The row is returned typed as IGoogle2uRow; GetRow(string) does the same lookup but
		/// returns it as LocalizationRow.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Stays null unless the indexing succeeds, so the failure path returns null.
			IGoogle2uRow row = null;
			try
			{
				// Enum.Parse also accepts a numeric string: "4" gives rowIds value 4, the same row
				// as "ALBUM". A number with no row, such as "300", parses, and then the list
				// indexer throws ArgumentOutOfRangeException. That type derives from
				// ArgumentException, so the catch below takes it too. A null name makes Enum.Parse
				// throw ArgumentNullException, which is also an ArgumentException.
				row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException)
			{
				// Logs the rejected text to the Unity console and leaves row null. With a null
				// name, the concatenation treats null as empty, so the log line starts with " is
				// not a member".
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null on any logged failure, so callers need to check before calling GetStringData on
			// the result.
			return row;
		}
		
		/// <summary>
		/// Looks up a row by enum value. The value cast to int is the index, so rowIds.Language
		/// gives Rows[57]. Nothing is parsed, so case and spelling cannot fail here. The result is
		/// typed as IGoogle2uRow.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				// Every declared rowIds member, from 0 to 268, has a row at its own index, because
				// the enum and the Add calls have the same length and order.
				row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				// Concatenating the enum value writes its member name, for example "OK", followed
				// by the exception message.
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return row;
		}
		
		/// <summary>
		/// Does the same index lookup as GetGenRow(rowIds), but returns the concrete
		/// LocalizationRow, so callers can read the column fields or call GetStringData without a
		/// cast. For example, GetRow(rowIds.OK) returns Rows[85], and GetStringData("en") on it
		/// gives "OK".
		/// </summary>
		public LocalizationRow GetRow(rowIds in_RowID)
		{
			LocalizationRow row = null;
			try
			{
				// Rows holds LocalizationRow items, so the element is assigned without a cast.
				row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return row;
		}
		
		/// <summary>
		/// Looks up a row by name and returns LocalizationRow. Parsing and failure handling are the
		/// same as in GetGenRow(string).
		/// </summary>
		public LocalizationRow GetRow(string in_RowString)
		{
			LocalizationRow row = null;
			try
			{
				// Enum.Parse also reads a comma-separated list of names and ORs their values.
				// "ALBUM, ACTU" gives 4 | 2 = 6 and returns Rows[6] (AMIS_INVITE). A plain single
				// name maps to its own row.
				row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException)
			{
				// Logs the text as given and leaves the result null.
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Returns null on any logged failure. A found row is the shared object stored in Rows,
			// not a copy, so changes made to its fields are seen by every later lookup.
			return row;
		}
	}
	#endregion
}
