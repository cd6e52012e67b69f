/*
 * Fills a Language with Simplified Chinese text. The constructor assigns each inherited text field
 * one string, grouped as menu labels, captions for numbered story scenes, the rating dialog, the
 * energy window, offers, the store and tutorial hints. Nothing is computed here. Each assignment
 * must name an existing Language field, so renaming a field means updating every language table.
 */
using UnityEngine;

public class Mandarin : Language
{
    public Mandarin()
    {
        // Title holds the language's own name written in Chinese, not a label in another language.
        Title = "中文";
        Loading = "载入";
        Skip = "跳过";
        Levels = "关卡";
        Options = "选项";
        About = "关于";
        GiveFeedback = "反馈";
        HaveASuggestion = "你有什么建议吗？";
        Level = "关卡";
        Cleared = "过关";
        Offers = "奖励";
        GetFreeEnergy = "马上获得免费能量！";
        Ops = "噢!";
        YouLost = "你输掉了这一关";
        // The price is part of the text. A price change means editing this string and BuyFullGame
        // here and again in the Spanish table.
        Bypass = "跳过这关只需要$0.99";
        Pause = "暂停";
        Back = "返回";
        Skins = "皮肤";
        Required = "被需要";
        UnlockNOW = "马上解锁！";
        Tutorial = "教学";
        PlusOneEnergy = "+1 能量增加";
        ErrorSkippedVideo = "错误: 跳过了视频!";
        ErrorFailedVideo = "错误: 广告显示失败.";
        ErrorSomethingwrong = "出错了! 过一会儿再试试";
        PleaseWait = "请等待 ...";

        //In game messages
        Scene0_RoBoCity_EnergyCenter = "机器城市 - 能量中心";
        // Holds the clock text 01:00 AM, the same value the Spanish table uses, so it is not
        // translated.
        Scene0_10AM = "01:00 AM";
        // Each \n escape splits a caption onto separate lines; here the question is broken in two.
        Scene1_WhatsthatSound = "什么 \n 声音?";
        Scene2_HeyWait = "嘿 等等!";
        Scene4_Stop = "别动!";
        Scene5_No = "不!!!";
        Scene6_HaHa = "哈哈哈哈!";
        Scene8_AFewHoursLater = "几小时之后...";
        Scene10_OhNo = "噢 不 ... 机器城市 \n 没有能量了";
        Scene12_DataCluster = "数据结晶!";
        Scene13_ICanRestoreTheLostEnergy = "我可以恢复 \n 丧失的能量";
        // Scene11 is set after Scene13. Assignment order has no effect, so entries can sit in any
        // order.
        Scene11_Presents = "礼物";
        Scene15_AndTheLastOne = "... 还有 \n 最后一个! ";
        Scene16_Yay = "耶 \n 能量回来了!";
        Scene20_AndTheRobots = "机器人幸福地生活了下去...";
        Scene20_TheEnd = "结束";
        Cont_Power_Back = "权力回到了地区";
        Cont_Robots_Sign = "Robo X \n 我们的救世主";
        Cont_Robots_Sign_Thanks = "谢谢你 \n Robo X";
        Cont_Robots_Sign_Hero = "Robo X \n 我们的英雄";
        Cont_Robots_Sign_No_RoBox = "没有 Robo X,\n 那就没有了能量";

        RateUs_Title = "给我们评价吧!";
        RateUs_Body = "你的反馈对我们来说很重要哦. \n \n 你想现在给游戏打分吗?";
        RateUs_Later = "稍后再说";
        RateUs_Sure = "当然啦";
        RateUs_Never = "休想";

        EnergyWindow_Title = "你没有能量啦!";
        EnergyWindow_BuyEnergy = "解锁完整的游戏";
        EnergyWindow_Time = "下次充能时间";
        EnergyWindow_Wait = "等待能量补充";

        Offers_Title = "奖励";
        Offers_Claim = "获得";
        Offers_GetFreeEnergy = "获得免费能量";
        Offers_GetFreeEnergy_Details = "观看免费视频获得免费能量";
        Offers_Invite10 = "获得 +10 电池来获得更多充能空间.";
        Offers_Invite10_Details = "邀请十个脸书朋友来游戏.";
        Offers_Invite20 = "获得 +20 电池来获得更多充能空间.";
        Offers_Invite20_Details = "邀请二十个脸书朋友来游戏.";
        // The trailing space is part of the text, leaving a gap before anything appended to this
        // string.
        Offers_ExtendedBattery = "你已经扩充电池到 ";
        Offers_FriendsPlaying = "正在游戏中的朋友";

        Store = "商店";
        Energy = "能量";
        Battery = "电池";
        RechargeTime = "充能时间";
        Redeem = "兑换";
        RedeemInput = "输入兑换码...";
        // Energy_Details and Tutorial_Energy hold the same sentence as two separate literals, so
        // editing one does not change the other.
        Energy_Details = "当你每玩一次关卡，Robo X 会消耗一格能量.";
        Battery_Details = "Robo X 能够存储的最大能量值. \n 购买的电池是空的.";
        RechargeTime_Details = "充能一格消耗时间.";
        SkinUnlocked = "成功解锁皮肤!";
        EnergyAdded = "成功增加能量!";
        BatteryExtended = "成功扩充能量!";
        RechargeTimeReduced = "成功减少充能时间!";
        LevelUnlocked = "关卡解锁";
        ErrorPurchaseFailed = "错误! 购买失败, 无法识别物品";
        InvalidCode = "错误代码!";
        SuperUser = "超级玩家! 所有关卡解锁";
        FullGameUnlocked = "完整的游戏解锁";
        FullGameTitle = "厌倦了有限的能量?";
        BuyFullGame = "以$ 0.99购买全套游戏";

        //Tutorial messages
        Tutorial_TapAndDrag = "点击并拖拽来移动 Robo X.";
        // Each tutorial hint is matched to its use by its field name alone, not by its position in
        // this list.
        Tutorial_BrownBox = "移动盒子到指定位置来获得数据结晶.";
        Tutorial_Data = "收集数据结晶来通过关卡.";
        Tutorial_Stars = "意外发生后，Robo X忘记了如何更换外观。收集记忆卡片来帮助Robo X重新更改外观。";
        Tutorial_Energy = "当你每玩一次关卡，Robo X 会消耗一格能量.";
        Tutorial_Store = "在主菜单访问Robo X商店来购买更多能量和升级。";
        Tutorial_Pinch = "捏动屏幕来放大缩小并固定视角.";
        Tutorial_ZoomBar = "你可以躲过选项菜单来启动缩放条.";
        Tutorial_Undo = "犯了个错误？别担心。\n使用回撤键来回到一段时间之前。";
        Tutorial_BlueBox = "使用蓝色箱子打开蓝色开关.";
        Tutorial_BoxLock = "使用锁住键来拿住箱子";
        Tutorial_BoxUnlock = "按下解锁按钮来释放箱子.";
        Tutorial_TwoBoxes = "Robo X 很强壮, 他可以同时推动两个箱子.";
        Tutorial_Elevator = "使用电梯上下楼.";
        Tutorial_ElevatorUI = "使用屏幕上的箭头控制电梯方向.";
        Tutorial_ElevatorHole = "Robo X 可以跳过电梯井.";
        Tutorial_Spray = "把箱子拉拽到喷漆处喷颜色.";
        Tutorial_Laser = "使用激光开关来控制激光门.";
        Tutorial_LaserUI = "站在激光开关前，\u3000使用动作键关闭它.";
        Tutorial_VerticalPlatform = "使用垂直平台来移动箱子到不同楼层";
        Tutorial_RB11 = "远离 RB-11 和她的火箭.";
        Tutorial_HorizontalPlatform = "使用水平平台移动箱子从一边到另一边";
        Tutorial_Portal = "站在传送门点击传送键来空间移动";
        Tutorial_OneWay = "使用单向平台来移动箱子从一端到另一端.";
        Tutorial_UW64 = "远离 UW-64 \n 他极度危险";
        Tutorial_LaserPlatform = "等待激光平台关闭你才能通过";
        Tutorial_MetalBox = "把金属箱子推到磁铁下面";
        Tutorial_Door = "要打开门的话, 你需要一些重的东西来压住开关.";
        Tutorial_VC32 = "远离 VC-32 \n 他极度危险";
        Tutorial_Camera = "远离监控摄像头.";
        Tutorial_Spikes = "小心这些尖刺!";
        Tutorial_BH21 = "使用铃铛摇醒 BH-21";
    }
}
