using UnityEngine;
using UnityEngine.UI;
using LapinerTools.Steam.UI;

/// <summary>
/// Second page of the PC leaderboards: one Steam leaderboard, picked on the first page (LeaderboardsFirstPagePC)
/// by whichOneLeaderboardOpened (1 no nukes, 2 with nukes, 3 cash, 4 arcade) before the page is switched on.
/// </summary>
public class SecondPageLeaderboards : MonoBehaviour
{
	public int whichOneLeaderboardOpened;
	public Text title;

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
}
