// The 00_MAIN_MENU scene: the persistent objects, the menu camera, MainMenuController with its layout groups,
// the column of buttons on the left (campaign, arcade, settings, achievements, leaderboards, quit), a FadeScript
// and the local notifications.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class MenuScene {
	public static void Build() {
		Persistent.Build();
		var cam = Autofill.Make("Main Camera", null, "MainCamera", typeof(Camera), typeof(Blur));
		cam.GetComponent<Blur>().enabled = false;

		var mm = Autofill.Make("MainMenuController", null, null, typeof(MainMenuController), typeof(AudioSource)).GetComponent<MainMenuController>();
		mm.mainMenuCamera = cam.GetComponent<Camera>();
		mm.main_menu_music_source = mm.GetComponent<AudioSource>();
		mm.version_number_txt = Autofill.Make<Text>("version_number_txt", Autofill.Make("version_holder", mm.transform).transform);

		var left = mm.buttonsOnTheLeftRef = Autofill.Make<ButtonsOnTheLeft>("ButtonsOnTheLeft", mm.transform);
		left.buttons = new[] { "CAMPAIGN", "ARCADE", "SETTINGS", "ACHIEVEMENTS", "LEADERBOARDS", "QUIT" }.Select(n => {
			var b = Autofill.Make(n, left.transform, null, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(Button));
			Autofill.Make("selector_pos", b.transform, null, typeof(RectTransform));
			Autofill.Make<Text>("txt", b.transform);
			return b;
		}).ToArray();
		Autofill.Fill(left);
		Autofill.Fill(mm);

		Persistent.Fade();
		Autofill.Make<Notifications>("Notifications");
	}
}
