using System;
using LocalNotifications;
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.Engagement
{
    /// <summary>
    /// The game's local notifications on the device. When the game goes to the background the features
    /// schedule theirs in OnBeforeActualScheduleNotifications.
    /// </summary>
    [CreateAssetMenu(menuName = "Zaltarex/Notifications Manager")]
    public class NotificationsManager : ScriptableSingleton<NotificationsManager>
    {
        public static event Action OnBeforeActualScheduleNotifications;

        public static bool IsInitialized { get; private set; }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            IsInitialized = true;
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            if (pause && OnBeforeActualScheduleNotifications != null)
                OnBeforeActualScheduleNotifications();
        }

        /// <summary>Shows a notification at a UTC time in seconds.</summary>
        public void ScheduleNotificationAt(int id, int utcSeconds, string title, string text, string extra)
        {
            DeviceNotifications.Schedule(new ScheduledNotification { Id = id, FireTimeUtc = utcSeconds, Title = title, Text = text, Extra = extra });
        }

        public void ScheduleNotificationInSeconds(int id, int seconds, string title, string text, string extra, bool repeat, bool sound)
        {
            ScheduleNotificationAt(id, (int)RealUtcTime.RealTime + seconds, title, text, extra);
        }

        public void CancelNotification(int id)
        {
            DeviceNotifications.Cancel(id);
        }
    }
}
