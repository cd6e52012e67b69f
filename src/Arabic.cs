/// <summary>
/// Assigns the Language text fields in the constructor with Egyptian Arabic wording, grouped by
/// screen: menus, pause, video callbacks, story scenes, closing signs, rating prompt, energy
/// window, offers, shop, purchase hints, full game and tutorials. The strings are kept in logical
/// typing order, and IntroLevelUI passes a looked-up string such as "Level" through
/// LanguageManager.FixArabic before it reaches a Text, while ArabicText runs ArabicFixer.Fix on
/// fixed labels. An embedded \n splits a label into lines, and counts are written with Arabic-Indic
/// digits, so no digit conversion takes place here.
/// </summary>
public class Arabic : Language
{
    public Arabic()
    {
		// Main Menu
		Title = "مصري";
		Loading = "اصبر شوية";
		Skip = "عديها";
		Levels = "المراحل";
		Options = "اختيارات";
		About = " احنا مين";
		GiveFeedback = "قلنا رايك";
		// The \n breaks the question inside the game name, and the question mark is the Latin ?
		// rather than the Arabic ؟ used in RateUs_Body and Scene1_WhatsthatSound.
		HaveASuggestion = "ايه إحساسك لحد دلوقتي في روبو \n أكس ٢?";

		// Pause Menu
		Level = "المرحلة";
		Cleared = "ايوه بقى!";

		Offers = "عروض";
		GetFreeEnergy = "خد طاقه مجانا!";

		Ops = "اوبا!";
		// U+202B opens a right-to-left embedding and U+202C closes it, so each run of exclamation
		// marks is laid out right to left instead of taking its direction from the neighbouring
		// text.
		YouLost = "انت خسرت\u202B!\u202C اللعنه\u202B!!\u202C"; //RTL Language Safe 
		Bypass = "عدي المرحلة بدولار";
		Pause = "وقف";
		Back = "ارجع";
		Skins = "الهدوم";
		Required = "مطلوب";
		UnlockNOW = "!افتح دلوقتي";
		Tutorial = "تدريب";

		// Videos Callback
		PlusOneEnergy = "عندك +١ طاقه";
		ErrorSkippedVideo = "انت عديت الفيديو ليه";
		ErrorFailedVideo = "معرفتش اشغل الفيديو";
		ErrorSomethingwrong = "حاجه غلط حصلت جرب تاني كمان شويه";
		PleaseWait = "اصبر شويه لوسمحت";

		// Storyline
		Scene0_RoBoCity_EnergyCenter = "مدينه روبو - مركزالطاقه";
		// The text names one o'clock at night, the same hour as the 01:00 AM in the Cantonese
		// table, not the hour in the field name.
		Scene0_10AM = "الساعه واحده الفجر";
		Scene1_WhatsthatSound = "ايه الصوت ده؟";
		Scene2_HeyWait = "انت! استني";
		Scene4_Stop = "مش قلتلك استنى";
		Scene5_No = "لاءءءءءءءء";
		Scene6_HaHa = "هاهاهاهاهاهاها";
		Scene8_AFewHoursLater = "بعد كام ساعه كده";
		Scene10_OhNo = "لاءءء الكهربا قطعت";
		Scene12_DataCluster = "ايه دا ! دي وحدة بيانات";
		Scene13_ICanRestoreTheLostEnergy = "انا ممكن ارجع الطاقة الضايعه";
		Scene11_Presents = "تقدم";
		Scene15_AndTheLastOne = "و اخر واحده اهي";
		Scene16_Yay = "ايوه ياااااه الطاقة رجعت";
		Scene20_AndTheRobots = "والروبوتات عاشت في تبات و نبات";
		Scene20_TheEnd = "النهايه";

		// Conclusion
		Cont_Power_Back = "الطاقة رجعت للحارة";
		// Each Cont_Robots_Sign string is two lines split by \n, and the spaces on either side of
		// the break stay in the shown text.
		Cont_Robots_Sign = "روبو أكس \n المنقذ الجامد ";
		Cont_Robots_Sign_Thanks = "شكرًا يا معلم \n روبو أكس";
		Cont_Robots_Sign_Hero = "بطلنا هو \n روبو أكس";
		Cont_Robots_Sign_No_RoBox = "مفيش روبو أكس \n يبقي مفيش كهربا";

		// Rate Us
		RateUs_Title = "ايه رأيك!";
		RateUs_Body = "رأييك يهمنا جدا \n ممكن تقييم اللعبة ؟";
		RateUs_Later = "بعدين";
		RateUs_Sure = "طبعا";
		RateUs_Never = "لا ومش عايز";

		//Energy Window
		EnergyWindow_Title = "بطاريتك فضيت!";
		EnergyWindow_BuyEnergy = "اشتري من المحل طاقة او اللعبة كاملة";
		EnergyWindow_Time = "الوقت الباقي علشان شحنة وحدة";
		EnergyWindow_Wait = "لا استنى لغاية ما البطاية تشحن";

		// Offers
		Offers_Title = "العروض";
		Offers_Claim = "الحق العرض";
		Offers_GetFreeEnergy = "خد طاقة ببلاش";
		Offers_GetFreeEnergy_Details = "اتفرج على اعلان";
		// The friend and charge counts ١٠ and ٢٠ are Arabic-Indic digits inside the sentence, so
		// changing an offer size means editing this text as well.
		Offers_Invite10 = "خلي بطاريتك تستحمل ١٠ شحنات اكثر";
		Offers_Invite10_Details = "قول ل١٠ من اصحابك على الفيسبوك";
		Offers_Invite20 = "خلي بطاريتك تستحمل ٢٠ شحنه اكثر";
		Offers_Invite20_Details = "قول ل٢٠ من اصحابك على الفيسبوك";
		// This string and Offers_FriendsPlaying end with a space, so any text joined after them
		// stays apart from the last word.
		Offers_ExtendedBattery = "بطاريتك بقت تستحمل ";
		Offers_FriendsPlaying = "من اصحابك بيلعبو اللعبة ";

		// Shop
		Store = "المحل";
		Energy = "الطاقة";
		Battery = "البطارية";
		RechargeTime = "وقت الشحن";
		Redeem = "اديني";
		RedeemInput = "دخل الكود الخطير";

        // Energy_Details starts and ends with a space and Battery_Details ends with one; both
        // spaces are part of the shown text.
        Energy_Details = " روبو اكس بيستهلك طاقة وحدة كل ما تلعب مرحلة ";
        Battery_Details = "البطارية بتبقى فاضية لما تشتريها \n كمية الشحن اللي بطاريتك تستحملها ";
        RechargeTime_Details = "الوقت علشان تشحن طاقة وحدة";

		// Hints
		SkinUnlocked = "مبروك فتحت لبس جديد!";
		EnergyAdded = "مبروك الطاقة اتشحنت تمام!";
		BatteryExtended = "مبروك بطاريتك كبرت";
		RechargeTimeReduced = "مبروك وقت الشحن بقى اسرع!";
		LevelUnlocked = "المرحلة اتفتحت";
		ErrorPurchaseFailed = "حصل مشكلة يا معلم";
		// The ! sits at the start of the logical string, as in UnlockNOW, so where it appears
		// depends on how the fixer orders the line.
		InvalidCode = "!الكود غلط, \n مبيتضحكش علينا ";
		SuperUser = "يا جامد ! انت فتحت كل حاجة";
		FullGameUnlocked = "مبروك اللعبة كلها بقت بتاعتك!";

		// Full Game
		FullGameTitle = "زهقت من حوار الشحن دا؟";
		BuyFullGame = "اشتري اللعبة كاملة!";

		// Tutorials
		Tutorial_TapAndDrag = "دوس وحرك صباعك علشان تحرك روبو اكس";
		Tutorial_BrownBox = "علشان تلاقي وحدة البيانات, حط الصندوق في مكانه";
		Tutorial_Data = "جمع وحدة البيانات علشان تكسب المرحلة";
		Tutorial_Stars = "بعد الحادثة روبو اكس  نسي هدومه  \n  جمع كروت الذاكرة دي علشان تساعده يفتكر";
		Tutorial_Energy = "كل مرة تلعب مرحلة, \nروبو اكس بيستهلك جزء من البطارية";
		Tutorial_Store = "متنساش تزور محل روبو اكس من الصفحة الرئيسية \n علشان تشتري طاقة وتكبر البطارية";
		Tutorial_Pinch = "اعمل كدا علشان تكبر او تصغر الصورة";
		Tutorial_ZoomBar = "ممكن كمان تستعمل الشريط دا. هتلاقيه بقائمة الخيارات";
		Tutorial_Undo = "غلطت غلطة! عادي ولا يهمك \n دوس على الزرار دا علشات ترجع في الوقت";
		Tutorial_BlueBox = "حط الصندوق الازرق في المكان بتاعه";
		Tutorial_BoxLock = "دوس على الزرار دا علشان تسحب الصندوق";
		Tutorial_BoxUnlock = "دوس تاني علشان تسيبه";
		Tutorial_TwoBoxes = "روبو اكس جامد جدا! \n دا ممكن يزق صندوقين مع بعض";
		Tutorial_Elevator = "استعمل الاسانسير علشان تطلع او تنزل الادوار";
		Tutorial_ElevatorUI = "استعمل الزراير دي علشان تتحكم فيه";
		Tutorial_ElevatorHole = "كمان روبو اكس ممكن ينزل من الفتحة دي";
		Tutorial_Spray = "انت ممكن تستعمل الدهان دا علشان تغير لون الصندوق";
		Tutorial_Laser = "استعمل المفتاح دا علشان تفتح باب الليزر";
		Tutorial_LaserUI = "اوقف قدام المفتاح ودوز على الزرار دا.";
		Tutorial_VerticalPlatform = "استعمل البتاعة دي \n علشان تنقل الصناديق فوق او تحت";
		// Robot names such as RB-11, UW-64, VC-32 and BH-21 are spelled in Arabic letters with
		// Arabic-Indic digits, so they do not match the Latin names in the Cantonese table.
		Tutorial_RB11 = "خلي بلك من ار بي - ١١ والصواريخ بتاعتها";
		Tutorial_HorizontalPlatform = "استعمل البتاعة دي \n علشان تنقل الصناديق يمين او شمال";
		Tutorial_Portal = "خليك واقف على بوابة الزمن \n ودوس على الزرار دا علشان تسافر في الزمن";
		Tutorial_OneWay = "استعمل البتاعة دي \n علشان تنقل روبو اكس من ناحية للتانية";
		Tutorial_UW64 = "خلي بالك من يو دبليو - ٦٤ دا ممكن يبهدلك!";
		Tutorial_LaserPlatform = "استنى على الليزر لمى يطفي \n علشان تعرف تعدي جواه";
		Tutorial_MetalBox = "زق الصندوق الحديد تحت المغناطيس.";
		Tutorial_Door = "علشان تفتح الباب لازم تحط حاجة على الزرار";
		Tutorial_VC32 = "خلي بالك من فيه سي - ٣٢ \n دا ممكن يبهدلك اكثر من اللي قبله.";
		Tutorial_Camera = "ابعد عن كاميرة المراقبة دي!";
		Tutorial_Spikes = "خلي بالك من الخوازيق دي!";
		Tutorial_BH21 = "رن الجرس علشان تصحي بي ايتش - ٢١";
    }
}
