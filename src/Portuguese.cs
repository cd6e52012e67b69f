/*
 * Fills a set of user-interface strings inherited from Language with fixed English text, so menus,
 * cutscenes, store screens and tutorial hints can all read their captions from one object. All the
 * work happens in the constructor. Each assignment sets one inherited member and nothing else
 * runs, so every value is ready as soon as the object is created.
 */
using UnityEngine;

/// <summary>
/// Declares no members of its own and only supplies values for what Language declares.
/// </summary>
public class Portuguese : Language
{
	/// <summary>
	/// The assignments are independent, so their order does not matter. A member not assigned here
	/// keeps whatever value Language gives it.
	/// </summary>
	public Portuguese()
	{
		Title = "English";
		Loading = "Loading";
		Skip = "Skip";
		Levels  = "Levels";
		Options = "Options";
		About = "About";
		GiveFeedback = "Give Feedback";
		// The "\n" escapes put line breaks into the displayed text, as in several strings below.
		// Moving one changes where the text splits.
		HaveASuggestion = "So, How do you feel so far about \n Robo X 2 ?";
		Level = "Level";
		Cleared = "Cleared!";
		Offers = "Offers:";
		GetFreeEnergy = "Get Free Energy NOW!";
		Ops = "Ooops!";
		YouLost = "You lost this level";
		// The amount is part of the literal text. Changing the price means editing this string and
		// BuyFullGame below by hand.
		Bypass = "Bypass with just $0.99";
		Pause = "Pause";
		Back = "Back";
		Skins = "Skins";
		Required = "required";
		UnlockNOW = "Unlock NOW!";
		Tutorial = "Tutorial";
		PlusOneEnergy = "+1 Energy Added";
		ErrorSkippedVideo = "Error: The video was skipped!";
		ErrorFailedVideo = "Error: The ad failed to be shown.";
		ErrorSomethingwrong = "Something went wrong! try again later";
		PleaseWait = "Please Wait ...";

		// Cutscene captions, grouped by the scene number in their names. The numbers do not run in
		// order, so look them up by name rather than by position.
		Scene0_RoBoCity_EnergyCenter = "RoBo City - Energy Center";
		Scene0_10AM = "01:00 AM";
		Scene1_WhatsthatSound = "What's that \n sound?";
		Scene2_HeyWait = "Hey wait!";
		Scene4_Stop = "Stop!";
		Scene5_No = "Nooooooo";
		Scene6_HaHa = "HAHAHA!";
		Scene8_AFewHoursLater = "A Few Hours Later...";
		Scene10_OhNo = "Oh no ... RoBo City \n is out of energy";
		Scene12_DataCluster = "Data Cluster!";
		Scene13_ICanRestoreTheLostEnergy = "I can restore \n The lost energy";
		Scene11_Presents = "Presents";
		Scene15_AndTheLastOne = "... And the \n Last one! ";
		Scene16_Yay = "Yaaaaaaay \n The energy is back!";
		Scene20_AndTheRobots = "And the robots lived happily ever after...";
		Scene20_TheEnd = "The End";

		// Story messages and sign texts that name Robo X. The signs use "\n" to split each one
		// into two lines.
		Cont_Power_Back = "The power is back to district";
		Cont_Robots_Sign = "Robo X \n our saviour";
		Cont_Robots_Sign_Thanks = "Thank you \n Robo X";
		Cont_Robots_Sign_Hero = "Robo X \n our hero";
		Cont_Robots_Sign_No_RoBox = "No Robo X \n No power";

		// Rating prompt: a title, a body and three button captions.
		RateUs_Title = "Rate Us!";
		RateUs_Body = "Your feedback is very important to us. \n \n Do you want to rate the game now?";
		RateUs_Later = "Later";
		RateUs_Sure = "Sure";
		RateUs_Never = "Never";

		// Texts for the screen shown when the player has no energy left.
		EnergyWindow_Title = "You are out of energy!";
		EnergyWindow_BuyEnergy = "Unlock Full Game";
		EnergyWindow_Time = "Time till next charge";
		EnergyWindow_Wait = "Wait for the Energy to refill";

		Offers_Title = "Offers";
		Offers_Claim = "Claim";
		Offers_GetFreeEnergy = "Get free energy";
		Offers_GetFreeEnergy_Details = "watch free video ad.";
		Offers_Invite10 = "Get +10 battery to hold more energy charges.";
		Offers_Invite10_Details = "Invite 10 facebook friends to play the game.";
		Offers_Invite20 = "Get +20 battery to hold more energy charges.";
		Offers_Invite20_Details = "Invite 20 facebook friends to play the game.";
		// Offers_ExtendedBattery ends with a space, which keeps it apart from any text joined
		// after it. Offers_FriendsPlaying starts in lowercase, so it reads as the end of a longer
		// phrase.
		Offers_ExtendedBattery = "You've extended the battery to ";
		Offers_FriendsPlaying = "friends playing the game";

		Store = "Store";
		Energy = "Energy";
		Battery = "Battery";
		RechargeTime = "Recharge Time";
		Redeem = "Redeem";
		RedeemInput = "Enter redeem code...";
		// Each _Details string explains the store item of the same name assigned just above.
		Energy_Details = "Robo X consumes one energy every time you play a level.";
		Battery_Details = "The maximum energy that Robo X can hold. \n Batteries are empty when purchased.";
		RechargeTime_Details = "Time taken to recharge one energy.";
		SkinUnlocked = "Skin unlocked successfully!";
		EnergyAdded = "Energy added successfully!";
		BatteryExtended = "Battery extended successfully!";
		RechargeTimeReduced = "Recharge time reduced successfully!";
		LevelUnlocked = "Level Unlocked";
		// ErrorPurchaseFailed and InvalidCode are the failure messages among these purchase and
		// redeem results.
		ErrorPurchaseFailed = "Error! purchase failed, Unrecognized product";
		InvalidCode = "Invalid Code!";
		SuperUser = "Super user! All levels unlocked";
        FullGameUnlocked = "Full Game Unlocked!";

		FullGameTitle = "Tired of the limited energy?";
		BuyFullGame = "Buy Full Game for $0.99";

		// Tutorial hints, one per mechanic, device or enemy, keyed by name.
		Tutorial_TapAndDrag = "Tap and drag to move Robo X.";
		Tutorial_BrownBox = "To find the Data Cluster, place the boxes into their places.";
		Tutorial_Data = "Collect the Data Cluster to win the level.";
		Tutorial_Stars = "After the accident, Robo X forgot how to change outfits. Collect the memory cards to help Robo X reprogram his outfit unit.";
		Tutorial_Energy = "Every time you play a level, Robo X consumes one energy unit.";
		Tutorial_Store = "Visit the Robo X store from the main menu to buy more energy units and upgrades.";
		Tutorial_Pinch = "Pinch and move to zoom in/out and pan.";
		Tutorial_ZoomBar = "You can enable the zoom bar from the options menu.";
		Tutorial_Undo = "Made a mistake? no worries.\nUse the undo button to go back in time";
		Tutorial_BlueBox = "Use the blue boxes to turn on the blue switch.";
		Tutorial_BoxLock = "Use the lock button to hold the box.";
		Tutorial_BoxUnlock = "Press the unlock button to release the box.";
		Tutorial_TwoBoxes = "Robo X is very strong that he is able to push two boxes at the same time.";
		Tutorial_Elevator = "Use the elevator to go up or down.";
		Tutorial_ElevatorUI = "Use the on screen arrows to control the elevator direction.";
		Tutorial_ElevatorHole = "Robo X can jump through the elevator hole.";
		Tutorial_Spray = "Drag the boxes into the Spray to repaint.";
		Tutorial_Laser = "Use the laser switch to open the laser gate.";
		Tutorial_LaserUI = "Stand in front of the laser switch and use the Action button to turn it off.";
		Tutorial_VerticalPlatform = "Use the vertical platform to move the boxes to different floors.";
		Tutorial_RB11 = "Stay away from RB-11 and her rockets.";
		Tutorial_HorizontalPlatform = "Use the horizontal platform to move the boxes to from side to side.";
		Tutorial_Portal = "Stand on a portal and click the Portal button to teleport.";
		Tutorial_OneWay = "Use the one way platform to move Robo X and the boxes from one side to the other.";
		Tutorial_UW64 = "Stay away from UW-64 \n He is extremely dangerous";
		Tutorial_LaserPlatform = "Wait for the laser platform to turn off before you pass through.";
		Tutorial_MetalBox = "Push the metallic boxes underneath the magnet.";
		Tutorial_Door = "To open the door, you need something heavy to push down the switch.";
		Tutorial_VC32 = "Stay away from VC-32 \n He is extremely dangerous";
		Tutorial_Camera = "Stay away from the CCTV Camera.";
		Tutorial_Spikes = "Careful with these spikes!";
		// Last assignment. When the constructor returns, every member set here holds its text.
		Tutorial_BH21 = "Use the bell to wake up BH-21";

	}
}
