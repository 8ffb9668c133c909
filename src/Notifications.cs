/*
 * Sets up the UTNotifications manager half a second after start and clears every pending
 * notification and the badge. It then schedules five local notifications that share one translated
 * title and text. Cancelling before scheduling stops repeated launches from stacking copies of the
 * same reminders.
 */
using UnityEngine;
using System.Collections;
using UTNotifications;
using System.Collections.Generic;

public class Notifications : MonoBehaviour {

    string title_1, text_1;

    // Use this for initialization
    void Start () {
        StartCoroutine (Late_Start ());
    }

    System.Collections.IEnumerator Late_Start () {
        // The delay runs before any manager call; Start only launches this coroutine.
        yield return new WaitForSeconds (0.5f);

        UTNotifications.Manager notificationsManager = UTNotifications.Manager.Instance;

        Initialize ();
        CancelAll ();
        CreateScheduledNotifications ();
    }

    protected void Initialize () {
        UTNotifications.Manager notificationsManager = UTNotifications.Manager.Instance;

        bool success = notificationsManager.Initialize (true, 0, false);
        Debug.Log ("UTNotifications Initialize: " + success);
    }

    protected void CreateScheduledNotifications () {
        title_1 = GameInfoController.TranslateWord (GameInfoController.Word.youve_received_shells);
        text_1 = GameInfoController.TranslateWord (GameInfoController.Word.come_pick_them_up_before_they_go);
        // Each call has its own id, from 2 to 6, and a larger first argument than the call before
        // it.
        UTNotifications.Manager.Instance.ScheduleNotification (83880, title_1, text_1, 2, null, "main_profile");
        UTNotifications.Manager.Instance.ScheduleNotification (258200, title_1, text_1, 3, null, "main_profile");
        UTNotifications.Manager.Instance.ScheduleNotification (603800, title_1, text_1, 4, null, "main_profile");
        UTNotifications.Manager.Instance.ScheduleNotification (1813400, title_1, text_1, 5, null, "main_profile");
        UTNotifications.Manager.Instance.ScheduleNotification (4838400, title_1, text_1, 6, null, "main_profile");
    }

    protected void CancelAll () {
        UTNotifications.Manager.Instance.CancelAllNotifications ();
        UTNotifications.Manager.Instance.SetBadge (0);
    }
}
