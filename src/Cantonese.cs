/// <summary>
/// Assigns the Language text fields in the constructor with traditional-character Cantonese
/// wording, in the same screen groups as the Arabic table. These strings need no reshaping and keep
/// Latin digits, clock times and robot names such as RoBox and RB-11, mixing full-width and ASCII
/// punctuation. EnergyWindow_Wait, FullGameUnlocked, FullGameTitle and BuyFullGame are not assigned
/// here, so for this language they keep whatever Language gives them.
/// </summary>
public class Cantonese : Language
{
    public Cantonese()
    {

        // Main Menu
        Title = "粵語";
        Loading = "載入中";
        Skip = "跳過";
        Levels = "關卡";
        Options = "選項";
        About = "關於";
        GiveFeedback = "反映";
        HaveASuggestion = "你有什麼建議嗎?";

        // Pause Menu
        Level = "關卡";
        Cleared = "過關!";

        // Offers ends with a colon here, while Offers_Title holds the same word without one.
        Offers = "獎勵:";
        GetFreeEnergy = "馬上獲取免費能量!";

        Ops = "哎!";
        YouLost = "失敗";
        // The price $0.99 is literal text, whereas the Arabic table states its price as one dollar
        // in words.
        Bypass = "跳過這關只需要$0.99";
        Pause = "暫停";
        Back = "返回";        
        Skins = "皮膚";
        Required = "需要";
        UnlockNOW = "馬上解鎖!";
        Tutorial = "教學";

        // Videos Callback
        PlusOneEnergy = "+1 能量增加";
        ErrorSkippedVideo = "錯誤: 跳過錯頻!";
        ErrorFailedVideo = "錯誤: 廣告顯示失敗.";
        ErrorSomethingwrong = "出錯了! 稍後再試";
        PleaseWait = "請等待...";

        // Storyline
        Scene0_RoBoCity_EnergyCenter = "機械城市 - 能量中心";
        // Latin clock text for the same hour as the Arabic scene string.
        Scene0_10AM = "01:00 AM";
        Scene1_WhatsthatSound = "什麼 \n 聲音?";
        Scene2_HeyWait = "喂 等等!";
        Scene4_Stop = "別動!";
        Scene5_No = "不";
        Scene6_HaHa = "哈哈哈哈!";
        Scene8_AFewHoursLater = "幾小時之後";
        Scene10_OhNo = "不會吧... 機械城市\n 沒有能量了";
        Scene12_DataCluster = "數據結晶!";
        Scene13_ICanRestoreTheLostEnergy = "我可以恢復\n 失去的能量";
        Scene11_Presents = "禮物";
        Scene15_AndTheLastOne = "... 還有 \n 最後一個! ";
        Scene16_Yay = "不得了 \n 能量回來了!";
        Scene20_AndTheRobots = "機械人幸福地生活下去...";
        Scene20_TheEnd = "完結";

        // Conclusion
        Cont_Power_Back = "權力回到了地區";
        Cont_Robots_Sign = "RoBox \n 我們的救世主";
        Cont_Robots_Sign_Thanks = "謝謝你 \n RoBox";
        Cont_Robots_Sign_Hero = "RoBox \n 我們的英雄";
        Cont_Robots_Sign_No_RoBox = "沒有 RoBox \n 沒有力量";

        // Rate Us
        RateUs_Title = "給我們評價吧!";
        RateUs_Body = "你的反應對我們來說很重要. \n \n 你想現在給遊戲評分嗎?";
        RateUs_Later = "稍後再說";
        RateUs_Sure = "當然啦";
        RateUs_Never = "永不";

        //Energy Window
        EnergyWindow_Title = "你沒有能量啦!";
        EnergyWindow_BuyEnergy = "購買能量";
        EnergyWindow_Time = "下次充能時間";

        // Offers
        Offers_Title = "獎勵";
        Offers_Claim = "兌換";
        Offers_GetFreeEnergy = "獲得免費能量";
        Offers_GetFreeEnergy_Details = "觀看視頻獲得免費能量.";
        Offers_Invite10 = "獲得 +10 電池來獲得更多充電空間.";
        Offers_Invite10_Details = "邀請十個FACEBOOK朋友來遊戲.";
        Offers_Invite20 = "獲得 +20 電池來獲得更多充電空間.";
        Offers_Invite20_Details = "邀請二十個FACEBOOK朋友來遊戲.";
        // Ends with a space so text joined after it stays apart from the last character;
        // Offers_FriendsPlaying has no such space.
        Offers_ExtendedBattery = "你的電池已擴充到 ";
        Offers_FriendsPlaying = "正在遊戲中的朋友";

        // Shop
        Store = "商店";
        Energy = "能量";
        Battery = "電池";
        RechargeTime = "充電時間";
        Redeem = "兌換";
        RedeemInput = "輸入兌換碼.....";

        Energy_Details = "RoBox 消耗一格能量當你進入一個關卡.";
        Battery_Details = "RoBox 能儲存的最大能量值. \n 購買的電池是空的.";
        RechargeTime_Details = "充電一格的消耗時間.";

        // Hints             
        SkinUnlocked = "成功解鎖皮膚!";
        EnergyAdded = "成功增加能量!";
        BatteryExtended = "成功擴充電池!";
        RechargeTimeReduced = "成功減少充電時間!";
        LevelUnlocked = "關卡解鎖";
        ErrorPurchaseFailed = "錯誤! 購買失敗, 無法識別物品";
        InvalidCode = "錯送代瑪!";
        SuperUser = "超級玩家! 所有關卡解鎖";

        // Tutorials
		Tutorial_TapAndDrag = "按住及拖曳來移動 RoBox";
		Tutorial_BrownBox = "移動盒子到指定位置來獲得數據結晶.";
		Tutorial_Data = "收集數據結晶來通過關卡.";
        // Unlike the neighbouring tutorials, this one uses a full-width comma and full stop and
        // has no \n, so line wrapping is left to the text component.
        Tutorial_Stars = "意外發生後，RoBox忘記如何更換外觀。收集記憶卡片來幫助RoBox重新學會更改外觀";
		Tutorial_Energy = "當你每玩一次關卡，RoBox 會消耗一格能量.";
		Tutorial_Store = "在主目錄訪問Robox商店來購買更多能量和升級.";
		Tutorial_Pinch = "捏動屏幕來放大縮小並固定視角.";
		Tutorial_ZoomBar = "你可以透過選項菜單來啟動縮放條.";
		Tutorial_Undo = "犯錯了？別擔心。 \n 使用返回鍵來回到一段時間之前";
		Tutorial_BlueBox = "使用藍色箱子打開藍色開關.";
		Tutorial_BoxLock = "使用鎖住鍵來拿住箱子.";
		Tutorial_BoxUnlock = "按下解鎖按鈕來釋放箱子.";
		Tutorial_TwoBoxes = "RoBox 很強壯, 他可以同時推動兩個箱子.";
		Tutorial_Elevator = "使用電梯上下樓.";
		Tutorial_ElevatorUI = "使用屏幕上的箭頭控制電梯方向.";
		Tutorial_ElevatorHole = "RoBox 可以跳過電梯槽.";
		Tutorial_Spray = "把箱子拉拽到噴漆處重新噴上顏色.";
		Tutorial_Laser = "使用激光開關來控制激光門..";
		Tutorial_LaserUI = "站在激光開關前，\u3000使用動作鍵關閉它.";
		Tutorial_VerticalPlatform = "使用垂直平台來移動箱子到不同樓層.";
		Tutorial_RB11 = "遠離 RB-11 和她的火箭.";
		Tutorial_HorizontalPlatform = "使用水平平台移動箱子從一邊到另一邊.";
		Tutorial_Portal = "站在傳送門點擊傳送鍵來空間移動.";
		Tutorial_OneWay = "使用單向平台來移動箱子從一邊到另一邊.";
		// The \n here and in Tutorial_VC32 puts the warning on its own line.
		Tutorial_UW64 = "遠離 UW-64 \n 他極度危險";
		Tutorial_LaserPlatform = "等待激光平台關閉你才能通過.";
		Tutorial_MetalBox = "把金屬箱子推到磁鐵下面.";
		Tutorial_Door = "要打開門的話, 你需要一些重的東西來壓住開關.";
		Tutorial_VC32 = "遠離 VC-32 \n 他極度危險";
		Tutorial_Camera = "遠離監控鏡頭.";
		Tutorial_Spikes = "小心這些尖刺s!";
		Tutorial_BH21 = "使用鈴鐺叫醒 BH-21";
    }
}
