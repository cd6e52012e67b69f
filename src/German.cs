/*
 * Gives a German subclass of Language its text by assigning a literal to each text member in the
 * constructor, using the same member names as the other language classes. Nothing else runs: after
 * construction every assigned member holds its German string, and this code never rewrites it.
 * Umlauts and ß are stored as literal characters, so the file's encoding must preserve them for
 * the compiled strings to match.
 */
using UnityEngine;

/// <summary>
/// All the assigned names are inherited from Language; the class adds none.
/// </summary>
public class German : Language {

	/// <summary>
	/// The order of the assignments is free, since no line reads another member. An omitted member
	/// keeps what Language leaves in it.
	/// </summary>
	public German()
	{
        // The language's own name, written in German.
        Title = "Deutsch";

        Loading = "Laden";
        Skip = "überspringen";
        // Levels and Level hold the same word, so the plural and singular members show identical
        // text.
        Levels = "Levels";
        Options = "Auswahl";
        About = "Auskunft";
        GiveFeedback = "Bewertung";
        HaveASuggestion = "Wie gefällt dir \n Robo X 2 ?";

        Level = "Level";
        Cleared = "Erledigt!";
        Offers = "Angebote:";

        GetFreeEnergy = "Bekomme JETZT kostenlose Energie!";

        Ops = "Ooops!";
        YouLost = "Du hast dieses Level verloren";
        Bypass = "Für $0.99 umgehen";

        Pause = "Pause";
        Back = "Zurück";

        Skins = "Verkleidung";
        Required = "notwending";
        UnlockNOW = "JETZT aufsperren!";
        Tutorial = "Übung";

        PlusOneEnergy = "+1 Energie hinzugefügt";

        ErrorSkippedVideo = "Fehler: Das Video wurde übersprungen!";
        ErrorFailedVideo = "Fehler: Die Werbung ist gescheitert.";
        ErrorSomethingwrong = "Etwas ist schief gelaufen! Versuche es später wieder.";
        // Ends with a space and three dots, shown as typed.
        PleaseWait = "Bitte Warten ...";

        //====================================================
        // Story

        Scene0_RoBoCity_EnergyCenter = "RoBo City - Energie Zentrum";
        // A 24-hour time with the unit word attached and no space before it; it is displayed as
        // typed.
        Scene0_10AM = "01:00Uhr";

        // Unlike the other story lines that use \n, this one has none, so it stays on one line
        // unless the display wraps it.
        Scene1_WhatsthatSound = "Was war das für ein Geräusch??";
        Scene2_HeyWait = "Hey warte!";
        Scene4_Stop = "Stop!";
        Scene5_No = "Neeeeiiiiin";
        Scene6_HaHa = "HAHAHA!";

        Scene8_AFewHoursLater = "Ein paar stunden später...";

        Scene10_OhNo = "Oh nein ... RoBo City hat keine Energie mehr";

        Scene12_DataCluster = "Datengruppe!";
        Scene13_ICanRestoreTheLostEnergy = "Ich kann die verlorene Energie wiederherstellen";

        Scene11_Presents = "Präsentiert";

        Scene15_AndTheLastOne = "... Und das letzte! ";
        // The \n keeps the exclamation on its own first line.
        Scene16_Yay = "Yaaaaaaay \n Die Energie ist wieder da!";

        Scene20_AndTheRobots = "Die Roboter lebten glücklich und zufrieden bis an ihr Lebensende...";
        Scene20_TheEnd = "Das Ende";

        Cont_Power_Back = "Die Energie ist wieder im Bezirk";

        // Each sign text uses \n to put the name and the phrase on separate lines.
        Cont_Robots_Sign = "Robo X \n unser Retter";
        Cont_Robots_Sign_Thanks = "Dankeschön \n Robo X";

        Cont_Robots_Sign_Hero = "Robo X \n unser Held";
        Cont_Robots_Sign_No_RoBox = "Ohne Robo X \n keine Energie";

        //===================================================
        // Rate U

        RateUs_Title = "Bewerten!";
        // Two \n escapes with a space between them leave an empty line before the question.
        RateUs_Body = "Deine Meinung ist uns wichtig!. \n \n Möchtest du Das Spiel jets bewerten?";
        RateUs_Later = "Später";
        RateUs_Sure = "Ja";
        RateUs_Never = "Nie";

        EnergyWindow_Title = "Du hast keine Energie mehr!";
        EnergyWindow_BuyEnergy = "Ontgrendel het volledige spel";
        EnergyWindow_Time = "Zeit bis zur nächsten Ladung";
        EnergyWindow_Wait = "Wacht tot de energie is bijgevuld";

        //===================================================
        // Offers

        Offers_Title = "Angebote";
        Offers_Claim = "Nehmen";

        // Shorter than the English and French values for this member; each language's length comes
        // only from its own literal.
        Offers_GetFreeEnergy = "Kostenlose Energie!";
        Offers_GetFreeEnergy_Details = "Kostenlose Werbung schauen.";

        Offers_Invite10 = "Erwerbe +10 Batterie um mehr Ladungen festzuhalten.";
        Offers_Invite10_Details = "Lade 10 facebook Freunde ein das Spiel zu spielen.";

        Offers_Invite20 = "Erwerbe +20 Better um mehr Ladungen festzuhalten.";
        Offers_Invite20_Details = "Lade 20 facebook Freunde ein das Spiel zu spielen.";

        // The four dots stand inside the sentence, and the string ends with a space, so text
        // joined after it follows that space.
        Offers_ExtendedBattery = "Du hast die batterie auf .... Erweitert ";
        Offers_FriendsPlaying = "freunde welche dieses Spiel spielen";

        //===================================================
        // Store

        Store = "Store";
        Energy = "Energie";
        Battery = "Batterie";
        RechargeTime = "Aufladezeit";
        Redeem = "Einlösen";
        RedeemInput = "Code Einlösen...";

        // Identical to the Tutorial_Energy text below. The two members are separate, so editing
        // one leaves the other unchanged.
        Energy_Details = "Robo X braucht einen Energie Punkt pro level.";
        Battery_Details = "Robo X kann maximal so viel energie festhalten . \n Gekaufte Batterien sind erstmal leer.";
        RechargeTime_Details = "Aufladezeit von einer Energie.";

        SkinUnlocked = "Verkleidung erfolgreich freigeschalten!";
        EnergyAdded = "Energie erfolgreich hinzugefügt!";
        BatteryExtended = "Batterie erfolgreich verlängert!";
        RechargeTimeReduced = "Aufladezeit erfolgreich reduziert!";
        LevelUnlocked = "Level freigeschalten";
        ErrorPurchaseFailed = "Fehler! Kauf gescheitert, unerkanntes produkt";

        InvalidCode = "Ungültiger Code!";
        SuperUser = "Super Nutzer! Alle Levels wurden freigeschalten!";

        FullGameUnlocked = "Volledige game ontgrendeld!";
        FullGameTitle = "Moe van de beperkte energie?";
        BuyFullGame = "Koop Full Game voor $ 0,99";

        //===================================================
        // tutorial

        Tutorial_TapAndDrag = "Tippe und ziehe Robo X um ihn zu bewegen.";
        Tutorial_BrownBox = "Setze die Kisten an ihre Plätze um die Daten Gruppen zu finden";
        Tutorial_Data = "Um das Level zu gewinnen sammle die Datengruppen ein.";

        Tutorial_Stars = "Robo X hat each dem Unfall vergessen wie er seine Ausstattung wechselt. Um sein Ausstattungsprogramm neu zu programmieren, sammle alle Kartenspeicher.";
        Tutorial_Energy = "Robo X braucht einen Energie Punkt pro level.";
        Tutorial_Store = "Im Hauptmenü kannst du den Robo X Laden besuchen um Energieie punkte und Verbesserungen zu kaufen";

        // A single long instruction with no \n; any wrapping is left to the display.
        Tutorial_Pinch = "Zwicke und bewege dich um die Ansicht zu vergrößern und die Kamera zu schwanken.";
        Tutorial_ZoomBar = "Du kannst das Vergrößerungs Menü vom Hautpmenü einschalten.";

        // The \n has no space after it, so the second line starts flush with its first word.
        Tutorial_Undo = "Einen Fehler gemacht? Kein problem.\nUse Mit der Rückgangs taste kannst du in der Zeit zurück gehen.";

        Tutorial_BlueBox = "Um den blauen Schalter anzuschalten benutze die blauen Kisten.";
        Tutorial_BoxLock = "Um die Kiste festzuhalten benutze die sperr taste.";
        Tutorial_BoxUnlock = "Drücke die entsperre taste um die Kiste loszulassen.";
        Tutorial_TwoBoxes = "Robo X ist stark genug um zwei Kisten gleichzeitig zu schieben.";

        Tutorial_Elevator = "Benutze den Aufzug um hoch und runter zu fahren.";
        Tutorial_ElevatorUI = "Benutze die Pfeiltasten um den Aufzug zu steuern.";
        Tutorial_ElevatorHole = "Robo X kann durch das Aufzugsloch springen.";

        Tutorial_Spray = "Ziehe Kisten in den Sprühstrahl um sie neu zu bemalen.";

        Tutorial_Laser = "Um das Lasertor zu öffnen benütze den Laserschalter.";
        Tutorial_LaserUI = "Während du vor dem Laserschalter stehst, benutze die Aktionstaste um es auszuschalten.";

        Tutorial_VerticalPlatform = "Um die Kisten in verschiedene Stockwerke zu bewegen benutze die senkrechte Plattform.";

        Tutorial_RB11 = "Gehe RB-11 aus den weg denn sie hat Rakten.";

        Tutorial_HorizontalPlatform = "Benutze die waagerechte Plattform um die Kisten hin und her zu bewegen.";

        // Begins with a space that is kept in the displayed text.
        Tutorial_Portal = " Wenn du auf einem Portal stehts tippe die Portaltaste um zu teleportieren.";

        Tutorial_OneWay = "Um Robo X oder die Kisten von diner Seite zur anderen zu bewegen benutze die Einwegplattform.";

        // Unlike the matching English and French warnings, this one has no \n and stays on one
        // line unless wrapped.
        Tutorial_UW64 = "Halte abstand von UW-64 er ist sehr gefährlich.";

        Tutorial_LaserPlatform = "Warte bis die Laserplattform aus ist bevor du durchläufst.";

        Tutorial_MetalBox = "Schiebe die Metallkiste under den Magneten.";

        Tutorial_Door = "Du brauchst etwas schweres um den Türschalter runterzudrücken";

        Tutorial_VC32 = "Halte abstand von VC-32 er ist sehr gefährlich!";

        Tutorial_Camera = "Halte dich vern von Der CCTV Kamera.";

        Tutorial_Spikes = "Vorsicht wegen den Stacheln!";

        // The final assignment. Once it runs, every member set in this constructor holds its
        // German text.
        Tutorial_BH21 = "Um BH-21 aufzuwecken benütze die Glocke.";
	}
}
