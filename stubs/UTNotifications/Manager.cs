// Stand-in for UTNotifications (local notifications). A plain stand-in for a service that is not rebuilt:
// no notification is shown; it logs what it is given.
using System.Collections.Generic;
using UnityEngine;

namespace UTNotifications
{
    public class Manager
    {
        public static Manager Instance { get; } = new Manager();

        public bool Initialize(bool willHandleReceivedNotifications, int startId = 0, bool incrementalId = false)
        {
            Debug.Log("UTNotifications: initialized (notifications are logged only)");
            return true;
        }

        public void ScheduleNotification(int triggerInSeconds, string title, string text, int id, IDictionary<string, string> userData = null, string notificationProfile = null, int badgeNumber = -1)
            => Debug.Log($"UTNotifications: #{id} in {triggerInSeconds} s: {title} / {text} ({notificationProfile})");

        public void CancelAllNotifications() => Debug.Log("UTNotifications: all notifications cancelled");
        public void SetBadge(int bandgeNumber) => Debug.Log("UTNotifications: badge " + bandgeNumber);
    }
}
