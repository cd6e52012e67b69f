// Stands in for the OneSignal push SDK (a push notification server). Plain stand-in written
// from PushNotificationManager: it marks itself initialised at EndInit; no notification ever
// arrives.
public class OSNotificationOpenedResult
{
}

public static class OneSignal
{
    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public enum OSInFocusDisplayOption
    {
        None,
        InAppAlert,
        Notification
    }

    public static OSInFocusDisplayOption inFocusDisplayType;

    public static bool Initialized { get; private set; }

    public static Builder StartInit(string appId, string googleProjectNumber)
    {
        Initialized = false;
        return new Builder();
    }

    public class Builder
    {
        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            return this;
        }

        public void EndInit()
        {
            Initialized = true;
        }
    }
}
