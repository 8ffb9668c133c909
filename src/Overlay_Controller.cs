/*
 * At start, picks the overlay image's color at random from the color array of the selected level,
 * 1 to 8, and gives the image the diffuse material. The result is stored in
 * rememeber_currently_used_color. For any other level the image keeps its color and material, and
 * that unchanged color is still stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class Overlay_Controller : MonoBehaviour {

public Image overlay;
public Material diffuse, overlay_mat;
public Color[] lvl1_colors, lvl2_colors, lvl3_colors, lvl4_colors, lvl5_colors, lvl6_colors, lvl7_colors, lvl8_colors;
public Color rememeber_currently_used_color;
public float speed_of_overlay_change = 6;
public Color space_overlay_color;
public bool nuke_is_setting_overlay_atm;

// Use this for initialization
void Start () 
{
if(GameInfoController.control.levelSelected == 1)
{
	// Level 1 draws from index 1 upward because the integer Range excludes its upper bound, so
	// this array needs at least two entries; the other levels start at index 0 and need at least
	// one.
	overlay.color = lvl1_colors[Random.Range(1, lvl1_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 2)
{
	overlay.color = lvl2_colors[Random.Range(0, lvl2_colors.Length)];
	overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 3)
{
	overlay.color = lvl3_colors[Random.Range(0, lvl3_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 4)
{
	overlay.color = lvl4_colors[Random.Range(0, lvl4_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 5)
{
	overlay.color = lvl5_colors[Random.Range(0, lvl5_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 6)
{
	overlay.color = lvl6_colors[Random.Range(0, lvl6_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 7)
{
	overlay.color = lvl7_colors[Random.Range(0, lvl7_colors.Length)];
overlay.material = diffuse;
}
	else if(GameInfoController.control.levelSelected == 8)
{
	overlay.color = lvl8_colors[Random.Range(0, lvl8_colors.Length)];
overlay.material = diffuse;
}
	
// Runs for every level, so after Start the stored color always matches the image.
rememeber_currently_used_color = overlay.color;
}
}
