// Stands in for Simple Android Notifications' NotificationManager (the device's notification
// tray). Plain stand-in written from PushNotificationManager: scheduled notifications are kept
// in a pending list that can be read back. Compiled into src/Game.csproj (not Stubs.csproj)
// because it builds the game's own NotificationParams.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static List<NotificationParams> Pending = new List<NotificationParams>();
        static int lastId;

        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
        {
            NotificationParams p = new NotificationParams
            {
                Id = ++lastId,
                Delay = delay,
                Title = title,
                Message = message,
                Ticker = message,
                SmallIcon = smallIcon,
                SmallIconColor = smallIconColor,
                LargeIcon = "app_icon"
            };
            Pending.Add(p);
            return p.Id;
        }

        public static void CancelAll()
        {
            Pending.Clear();
        }
    }
}
