/*
 * Start loads the easter egg sprites: two characters and their two names, each pair taken from a
 * multi-sprite sheet that must hold at least two sprites, plus a nuke background. Name indices run
 * in the opposite order to the character indices. Clear_All_Sprites_After_Over nulls all five, and
 * Nuke_Sound plays a one-shot on the player unit's audio source.
 */
using UnityEngine;
using UnityEngine.UI;

public class Easteregg_Script : MonoBehaviour {

	public SpriteRenderer gonzo,dravobex,gonzo_name,dravobex_name;
	public Image nuke_image;
	// Use this for initialization
	void Start () {
		Sprite[] all_guys = Resources.LoadAll<Sprite>("sprites/easteregg/easteregg_guys_smaller");
		gonzo.sprite = all_guys[0];
		dravobex.sprite = all_guys[1];
		Sprite[] names = Resources.LoadAll<Sprite>("sprites/easteregg/easteregg_names_smaller");
		gonzo_name.sprite = names[1];
		dravobex_name.sprite = names[0];

		//Nuke
		nuke_image.sprite = Resources.Load<Sprite>("sprites/bgitems/nuke_bg");
	}
	public void Clear_All_Sprites_After_Over () {
		gonzo.sprite = null;
		dravobex.sprite = null;
		gonzo_name.sprite = null;
		dravobex_name.sprite = null;
		nuke_image.sprite = null;
	}

	//Nuke
	public void Nuke_Sound () {
		GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.nuke_sound);
	}
}
