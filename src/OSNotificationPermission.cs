public enum OSNotificationPermission
{
	/// <summary>
	/// NotDetermined is 0, so a default value means no choice has been made yet.
	/// </summary>
	NotDetermined = 0,
	/* The user has rejected notifications from this app. */
	Denied,
	/* The user has allowed accepted notifications from this app. */
	Authorized
}
