/*
 * Supplies French versions of the same text members the English class sets, through a French
 * subclass of Language. Its constructor runs once per object and writes a literal into each
 * member, so every value is in place when construction ends and is not changed again here.
 * Accented letters such as é and ç are stored directly in the literals. The source must therefore
 * be saved in an encoding that keeps them, because the compiler reads each character as written.
 */
using UnityEngine;

/// <summary>
/// Declares nothing new. The assigned names come from Language, and a name missing there is a
/// compile error.
/// </summary>
public class French : Language {

	/// <summary>
	/// The assignments are independent of each other, so reordering them changes nothing. Any
	/// member not set here keeps the value Language leaves in it.
	/// </summary>
	public French()
	{
        // Holds the language's own name with its accent, written the way French readers write it.
        Title = "Français";

        Loading = "Chargement en cours";
        Skip = "Éviter";
        Levels = "Niveaux";
        Options = "Options";
        About = "Info";
        GiveFeedback = "Donnez Feedback";
        HaveASuggestion = "Alors, que pensez-vous de \n Robo X 2 ?";

        Level = "Niveau";
        Cleared = "Fini!";
        Offers = "Offres:";

        GetFreeEnergy = "Obtenez de l'énergie gratuit maintenant!";

        Ops = "Oups!";
        YouLost = "Vous avez perdu ce niveau";
        Bypass = "Éviter avec seulement $0.99";

        Pause = "Pauser";
        Back = "Retourner";

        Skins = "Habillages";
        Required = "requis";
        UnlockNOW = "Débarrer maintenant!";
        Tutorial = "Tutoriel";

        // The leading plus sign is literal text, not a number that code adds.
        PlusOneEnergy = "+1 Énergie ajouté";

        ErrorSkippedVideo = "Erreur: Le vidéo fut évité!";
        ErrorFailedVideo = "Erreur: L'annonce n'a pas pu jouer.";
        ErrorSomethingwrong = "Il y a eu un erreur! Veuillez essayer plus tard";
        // Ends with a space and three dots, kept exactly as typed.
        PleaseWait = "Veuillez patienter ...";

        //====================================================
        // Story

        Scene0_RoBoCity_EnergyCenter = "Cité RoBo - Centre d'énergie";
        // A 24-hour clock time with no AM or PM marker, unlike the English value for the same
        // member.
        Scene0_10AM = "01:00";

        Scene1_WhatsthatSound = "Quel est ce \n bruit?";
        Scene2_HeyWait = "Hé! Attends!";
        Scene4_Stop = "Arrête!";
        Scene5_No = "Nooooooon";
        Scene6_HaHa = "AHAHAHA!";

        Scene8_AFewHoursLater = "Quelques heures plus tard...";

        Scene10_OhNo = "Oh non ... Cité RoBo \n n'a plus d'énergie";

        // The same French phrase appears again in the tutorial texts below, but as separate
        // literals, so changing it here does not change those.
        Scene12_DataCluster = "Grappe d'information!";
        Scene13_ICanRestoreTheLostEnergy = "Je peux restaurer \n l'énergie perdue";

        // Set after the Scene13 member; the scene numbers in the names do not dictate assignment
        // order.
        Scene11_Presents = "Vous présente";

        // Keeps a trailing space, and the \n puts the closing words on a second line.
        Scene15_AndTheLastOne = "... et \n le dernier! ";
        Scene16_Yay = "Youpiiiiii \n l'énergie est revenue!";

        Scene20_AndTheRobots = "Et les robos vécussent heureux pour toujours...";
        Scene20_TheEnd = "Fin";

        Cont_Power_Back = "L'énergie est revenue dans le quartier";

        Cont_Robots_Sign = "Robo X \n notre sauveur";
        Cont_Robots_Sign_Thanks = "Merci \n Robo X";

        Cont_Robots_Sign_Hero = "Robo X \n notre héro";
        Cont_Robots_Sign_No_RoBox = "Pas d'énergie \n sans Robo X";

        //===================================================
        // Rate U

        RateUs_Title = "Évaluez nous!";
        // The doubled \n with a space between gives a blank line before the question.
        RateUs_Body = "Vos conseils nous tiens à coeur. \n \n Voulez-vous évaluer le jeux maintenant?";
        RateUs_Later = "Plus tard";
        RateUs_Sure = "OK";
        RateUs_Never = "Jamais";

        EnergyWindow_Title = "Nous n'avez plus d'énergie!";
        EnergyWindow_BuyEnergy = "Débloquer le jeu complet";
        EnergyWindow_Time = "Temps jusqu'à la prochaine charge";
        EnergyWindow_Wait = "Attendez que l'énergie se remplisse";

        //===================================================
        // Offers

        Offers_Title = "Offres";
        Offers_Claim = "Revendiquer";

        Offers_GetFreeEnergy = "Obtenir de l'énergie gratuitement";
        // Starts in lower case; it is shown exactly as typed, and nothing here changes its case.
        Offers_GetFreeEnergy_Details = "écouter l'annonce gratuitement.";

        Offers_Invite10 = "Obtenir +10 piles pour tenir plus de charges.";
        Offers_Invite10_Details = "Invitez 10 amis facebook pour jouer le jeux.";

        Offers_Invite20 = "Obtenir +20 piles pour tenir plus de charges.";
        Offers_Invite20_Details = "Invitez amis facebook pour jouer le jeux";

        Offers_ExtendedBattery = "Vous avez étendu la pile jusqu'à";
        Offers_FriendsPlaying = "amis qui jouent le jeu";

        //===================================================
        // Store

        Store = "Magasin";
        Energy = "Énergie";
        Battery = "Pile";
        RechargeTime = "Temps de rechargement";
        Redeem = "Racheter";
        RedeemInput = "Entrer le code pour racheter...";

        Energy_Details = "Robo X consomme une énergie à chaque fois que tu joue un niveaux.";
        Battery_Details = "L'énerge maximum que Robo X peut tenir. \n Les piles sont vides quand vous les acheter.";
        RechargeTime_Details = "Le temps pris pour recharger une énergie.";

        SkinUnlocked = "Habillage débarré avec succès!";
        EnergyAdded = "Énergie ajouté avec succès!";
        BatteryExtended = "Pile étendue avec succès!";
        RechargeTimeReduced = "Temps de rechargement réduit avec succès!";

        LevelUnlocked = "Niveau Débarré";
        ErrorPurchaseFailed = "Erreur! achat échoué, le produit n'est pas reconnu";

        InvalidCode = "Code invalide!";
        SuperUser = "Utilisateur super! Tous les niveaux sont débarrés";

        FullGameUnlocked = "Jeu complet déverrouillé!";
        FullGameTitle = "Fatigué de l'énergie limitée?";
        // The amount is written as 0,99 $, with a decimal comma and the sign after the number,
        // while the bypass text above keeps $0.99. Each literal is shown exactly as typed.
        BuyFullGame = "Acheter le jeu complet pour 0,99 $";

        //===================================================
        // tutorial

        Tutorial_TapAndDrag = "Tappez et traînez pour déplacer Robo X.";
        Tutorial_BrownBox = "Pour trouver la Grappe d'information, placez les boîtes à leurs places.";
        Tutorial_Data = "Collectionnez la Grappe d'information pour gagner le niveau.";

        // A long single-line text with no \n, so any wrapping depends on what displays it.
        Tutorial_Stars = "Après l'accident, Robo X a oublié comment changer de vêtements. Collectionnez les cartes mémoires pour aider Robo X à reprogrammer son appareil d'habits.";
        Tutorial_Energy = "Chaque fois que tu joues un niveau, Robo X consomme une énergie.";
        Tutorial_Store = "Visitez le magasin Robo X du Menu principal pour acheter plus d'énergies et mis-à-jours.";

        Tutorial_Pinch = "Pincez et déplacez pour agrandir et rapetisser.";
        Tutorial_ZoomBar = "Tu peux permettre la barre zoom du menu des options.";

        // The \n follows a space, so the first line ends with a space and the second starts flush.
        Tutorial_Undo = "Avez-vous fait une erreur? Aucun problème. \nUtilisez le bouton Annuler pour reculer";

        Tutorial_BlueBox = "Utilisez les boîtes bleues pour allumer l'interrupteur bleu.";
        Tutorial_BoxLock = "Utilisez le bouton Débarrer pour tenir la boîte.";
        Tutorial_BoxUnlock = "Pesez le bouton Débarrer pour libérer la boîte.";
        Tutorial_TwoBoxes = "Robo X est si fort qu'il peut pousser deux boîtes en même temps.";

        Tutorial_Elevator = "Utilisez l'ascenseur pour monter et descendre.";
        Tutorial_ElevatorUI = "Utilisez les flèches sur l'écran pour controler la direction de l'ascenseur.";
        Tutorial_ElevatorHole = "Robo X peut sauter dans le trou de l'ascenseur.";

        Tutorial_Spray = "Traînez les boîtes dans l'arrosoir pour repeinturer.";

        Tutorial_Laser = "Utilisez l'interrupteur laser pour ouvrir la porte laser.";
        Tutorial_LaserUI = "Tenez-vous devant l'interrupteur laser puis utilisez le bouton Action pour l'éteindre.";

        Tutorial_VerticalPlatform = "Utilisez la platforme verticale pour déplacer les boîtes à des étages différentes.";

        Tutorial_RB11 = "Évitez RB-11 et ses fusées.";

        Tutorial_HorizontalPlatform = "Utilisez la platforme horizontale pour déplacer les boîtes d'un côté à l'autre.";

        Tutorial_Portal = "Tenez-vous debout sur un portail et cliquez le bouton du Portail pour téléporter.";

        Tutorial_OneWay = "Utilisez la platforme un-sens pour déplacer Robo X et les boîtes d'un côté à l'autre.";

        // Two lines split by \n; the VC-32 warning further down uses the same pattern.
        Tutorial_UW64 = "Veuillez éviter UW-64 \n Il est extrêmement dangereux";

        Tutorial_LaserPlatform = "Attendez que la platforme laser est éteint avant que vous passez.";

        Tutorial_MetalBox = "Poussez les boîtes métalliques en dessous l'aimant.";

        Tutorial_Door = "Pour ouvrir la porte, vous devez pousser l'interrupteur avec quelque chose lourd.";

        Tutorial_VC32 = "Veuillez éviter VC-32 \n Il est extrêmement dangereux";

        Tutorial_Camera = "Veuillez éviter la caméra CCTV.";

        Tutorial_Spikes = "Attention avec les Careful with these pointes!";

        // The last assignment of the constructor. When it runs, every member listed above already
        // holds its French text.
        Tutorial_BH21 = "Utiliser la cloche pour réveiller BH-21";
	}
}
