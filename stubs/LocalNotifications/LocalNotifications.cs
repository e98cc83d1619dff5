// Stand-in for the device's local notification service (the mobile notifications plug-in): it keeps
// what was scheduled and shows nothing.
using System.Collections.Generic;

namespace LocalNotifications
{
    public class ScheduledNotification
    {
        public int Id;
        public double FireTimeUtc;
        public string Title;
        public string Text;
        public string Extra;
    }

    public static class DeviceNotifications
    {
        public static readonly Dictionary<int, ScheduledNotification> Scheduled = new Dictionary<int, ScheduledNotification>();

        public static void Schedule(ScheduledNotification notification)
        {
            Scheduled[notification.Id] = notification;
        }

        public static void Cancel(int id)
        {
            Scheduled.Remove(id);
        }
    }
}
