/*
 * Handles notifications through OneSignal and a local Android notification plugin. Start
 * initialises OneSignal and clears pending local notifications, and LevelManager schedules a local
 * notification when the app pauses with energy not full. The notification is timed by
 * EnergyBehaviour's estimate of when energy will be full.
 */
using UnityEngine;
using Assets.SimpleAndroidNotifications;

public class PushNotificationManager : MonoBehaviour
{

	private const string appId = "YOUR_ONESIGNAL_APP_ID";
	private const string Message = "Your energy is full, The robots need you help!";

	static OneSignal.NotificationOpened pm;


	void Start()
	{
		OneSignalNotifications();
		Register();
		CancelNotifications();
	}

	private void OneSignalNotifications()
	{
		OneSignal
			.StartInit(appId, null)
			.HandleNotificationOpened(HandleNotificationOpened)
			.EndInit();

		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
	}

	private static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{

	}

	//Local Notifications
	private void Register()
	{
	}

	/// <summary>
	/// Cancels existing local notifications first, so repeated pauses leave only one pending alert.
	/// </summary>
	public static void ScheduleNotification()
	{
		CancelNotifications();
        NotificationManager.SendWithAppIcon(EnergyBehaviour.EstimateFullBatteryTimeSpan(), "Energy is full!", Message, new Color(0, 0.6f, 1),NotificationIcon.Clock);
	}

	public static void CancelNotifications()
	{
        NotificationManager.CancelAll();
    }
}
