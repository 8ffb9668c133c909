/*
 * Tracks the time between sessions to decide whether the player earns a reward, and resets the
 * daily distance record when the day changes. The last active moment is stored in PlayerPrefs as a
 * DateTime binary value. Find_Difference compares that value with now against a 72000-second wait,
 * sets won_something, and saves the current time again. Start and every resume from pause run both
 * checks.
 */
using System;
using UnityEngine;

/// <summary>
/// Saves and loads the players last active date
/// </summary>
public class Time_Controller : MonoBehaviour {
	
	public static Time_Controller control;
	
	private DateTime currentDate;
	private DateTime oldDate;
	
	public string saveLocation;
	
	
	private float _how_long_have_to_wait;
	public float running_timer;
    public bool won_something;


    void Awake() {
    }


	// Use this for initialization
	void Start () {
        // Only the first instance becomes control and sets the PlayerPrefs key. The day check
        // below still runs for a duplicate, because Destroy takes effect at the end of the frame.
        if (control == null) {
			control = this;
			saveLocation = "lastSavedDate"; 
    		Find_Difference();
        } else if (control != this){
			Destroy(gameObject);
		}

        Check_If_It_Is_A_Different_Day();
		
	}

    void OnApplicationPause(bool pauseStatus) {
        // Pausing does nothing. On resume, if the GUI reference exists, both checks rerun and the
        // pre-game message window is shown and restarted.
        if (pauseStatus == true) {
        } else {
            if (GameInfoController.control.GUIScriptRef != null) {
                Find_Difference();
                Check_If_It_Is_A_Different_Day();
                GameInfoController.control.GUIScriptRef.message_before_game_window.transform.parent.gameObject.SetActive(true);
                GameInfoController.control.GUIScriptRef.message_before_game_window.gameObject.SetActive(true);
                GameInfoController.control.GUIScriptRef.message_before_game_window.GetComponent<Message_Before_Start_Script>().Delayed_Start();
            }
        }
    }
	
	public float CheckDate(){
        currentDate = DateTime.Now;
        // With nothing saved, the default parses to one tick near DateTime.MinValue, so the first
        // check reports a huge elapsed time.
        string tempString = PlayerPrefs.GetString(saveLocation, "1");
        long tempLong = Convert.ToInt64(tempString);
        DateTime oldDate = DateTime.FromBinary(tempLong);
        var diff = currentDate.Subtract(oldDate);

        return (float)diff.TotalSeconds;
	}
	
	public void SaveDate () {
        PlayerPrefs.SetString(saveLocation, DateTime.Now.ToBinary().ToString()); 
	}

    void Find_Difference() {
        // 72000 seconds is 20 hours. Returning after 80000 s leaves -8000, which is a win if
        // distanceRecord exceeds 1. Returning after 10000 s leaves 62000, which is no win.
        _how_long_have_to_wait = 72000f;
        running_timer = _how_long_have_to_wait;

        running_timer -= CheckDate();
        Debug.Log(running_timer);

        if (running_timer <= 0 && GameInfoController.control.distanceRecord > 1) {
            Debug.Log("You win something");
            won_something = true;
        } else {
            Debug.Log("You came back too soon, timer restarting");
            won_something = false;
        }
        // The date is saved on every call, win or not, so the next wait counts from this check.
        SaveDate();
    }

    void Check_If_It_Is_A_Different_Day(){
        // -1 means no day has been stored yet. Only the day-of-month number is compared, and the
        // daily record resets whenever that number differs from the stored one.
        if (GameInfoController.control.remember_current_date == -1) {
            GameInfoController.control.remember_current_date = System.DateTime.Now.Day;
            GameInfoController.control.Save();
        } else {
            if (GameInfoController.control.remember_current_date != System.DateTime.Now.Day){
                GameInfoController.control.distanceRecord_daily = 0;
                GameInfoController.control.remember_current_date = System.DateTime.Now.Day;
                GameInfoController.control.Save();
            }
        }
    }
	
	
}
