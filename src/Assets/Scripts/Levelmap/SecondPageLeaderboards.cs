using UnityEngine;
using UnityEngine.UI;
using LapinerTools.Steam.UI;

/// <summary>
/// Second page of the PC leaderboards: one Steam leaderboard, picked on the first page (LeaderboardsFirstPagePC)
/// by whichOneLeaderboardOpened (1 no nukes, 2 with nukes, 3 cash, 4 arcade) before the page is switched on.
/// Cancel goes back to the first page, as the first page's cancel closes the leaderboards (it is switched off meanwhile).
/// </summary>
public class SecondPageLeaderboards : MonoBehaviour
{
	public int whichOneLeaderboardOpened;
	public Text title;
	float click_delayer;

	//the names Social_Controller uploads to
	static readonly string[] leaderboardNames = { "Distance NO NUKES", "Distance WITH NUKES", "Cash collected in a run", "Arcade Points" };
	static readonly GameInfoController.Word[] titles = { GameInfoController.Word.leaderboard_1_nonukes_name, GameInfoController.Word.leaderboard_2_with_nukes_name, GameInfoController.Word.leaderboard_3_cash_name, GameInfoController.Word.leaderboard_4_arcade_name };

	void OnEnable()
	{
		if (whichOneLeaderboardOpened < 1)
			return;
		title.text = GameInfoController.TranslateWord(titles[whichOneLeaderboardOpened - 1]);
		if (SteamLeaderboardsUI.Instance != null)
			SteamLeaderboardsUI.Instance.DownloadScoresAroundUser(leaderboardNames[whichOneLeaderboardOpened - 1], 9);
	}

	void Update()
	{
		click_delayer += Time.deltaTime * 25;
		if (ControlsManager.ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10 && ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel))
				SettingsController.control.leaderboards_window.transform.GetChild(0).GetComponent<LeaderboardsFirstPagePC>().CloseLeaderboards();
		}
		else
		{
			click_delayer = 10;
		}
	}
}
