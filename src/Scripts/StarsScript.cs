/*
 * Drives a star-field background and the screen overlay colour from the player unit's height. The
 * stars scroll their texture offset with the unit's velocity and fade in above height 600, then
 * hide again past deep_space_appear_at plus 2000. Separately, the Overlay_Controller's colour
 * eases each frame toward a target that depends on the height.
 */
using UnityEngine;
using System.Collections;

public class StarsScript : MonoBehaviour {

	private float _starsAlpha;
	MeshRenderer mr;
	float stars_parallax_speed;
	public Overlay_Controller oc;

	public Color deep_space_overlay_color;

	GameInfoController cc;
	Color overlay_lerped_color;


	// Use this for initialization
	void Start () {

		cc = GameInfoController.control;
		mr = gameObject.GetComponent<MeshRenderer> ();
		mr.material.SetColor ("_TintColor", Color.clear);
		mr.sortingLayerName = "Default";
		stars_parallax_speed = 0.006f;
		StartCoroutine (Late_Start ());
		// PC builds pick a fixed uniform scale for each aspect-ratio band. An aspect ratio of 2 or
		// wider keeps the scale already set.
		if (GameInfoController.control.PC_VERSION) {
			if (Camera.main.aspect < 2f) {
				if (Camera.main.aspect >= 1.7f) {
					transform.localScale = Vector3.one * 33.68154f;
				} else if (Camera.main.aspect >= 1.55f) {
					transform.localScale = Vector3.one * 38.75456f;
				} else if (Camera.main.aspect >= 1.5f) {
					transform.localScale = Vector3.one * 37.27257f;
				} else if (Camera.main.aspect >= 1.3f) {
					transform.localScale = Vector3.one * 32.79065f;
				} else {
					transform.localScale = Vector3.one * 32.79065f;
				}
			}
		}

	}
	IEnumerator Late_Start() {
		yield return new WaitForSeconds (0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		if (cc.unit != null) {
			if (cc.unit.transform.position.y > 600) {
				if (cc.unit.transform.position.y < cc.deep_space_appear_at + 2000) {
					if (GameInfoController.control.isPaused == false) {

						// The horizontal parallax step is capped at 0.08 per frame only in the
						// positive direction. The vertical step is not capped.
						float my_x_move = cc.unitScriptRef.rb.velocity.x * (Time.deltaTime * stars_parallax_speed);
						if (my_x_move > 0.08f) {
							my_x_move = 0.08f;
						}

						offsetmat_x += my_x_move;
						offsetmat_y += cc.unitScriptRef.rb.velocity.y * (Time.deltaTime * stars_parallax_speed);

						// The offsets wrap back to 0 when they leave their ranges: x above 50, and
						// y above 1000 or below -1.
						if (offsetmat_x > 50) {
							offsetmat_x = 0;
						}
						if (offsetmat_y > 1000 || offsetmat_y < -1) {
							offsetmat_y = 0;
						}

						if (_starsAlpha > 1) {
							_starsAlpha = 1;
						}
						mr.material.SetTextureOffset ("_MainTex", new Vector2 (offsetmat_x, offsetmat_y));
						// Alpha grows with height: 0 at y 1000, 0.6 at y 1200 and 0.9 at y 1300.
						// Below y 1000 the value is negative.
						_starsAlpha = (cc.unit.transform.position.y - 700) * 0.003f - 0.9f;
						mr.material.SetColor ("_TintColor", new Color (1, 1, 1, _starsAlpha));
						mr.enabled = true;
					}
				} else {
					if (mr.enabled == true) {
						mr.enabled = false;
					}
				}
			} else {
				if (mr.enabled == true) {
					mr.enabled = false;
				}
			}


			// This block runs even while paused. Below deep space, the target blends the
			// remembered colour toward space_overlay_color by y times 0.0006, reaching full blend
			// near y 1667 because Lerp clamps t to 1. The overlay then moves a deltaTime-scaled
			// fraction toward that target.
			if (GameInfoController.control.unit.transform.position.y < GameInfoController.control.deep_space_appear_at) {
				// overlay color
				overlay_lerped_color = Color.Lerp (oc.overlay.color, Color.Lerp (oc.rememeber_currently_used_color, oc.space_overlay_color, cc.unit.transform.position.y * 0.0006f), Time.deltaTime * (oc.speed_of_overlay_change * cc.delta_time_multiplier));
				oc.overlay.color = overlay_lerped_color;
			} else {
				// Above deep space, the target fades from clear to deep_space_overlay_color by the
				// height above deep_space_appear_at times 0.0006.
				overlay_lerped_color = Color.Lerp (oc.overlay.color, Color.Lerp (Color.clear, deep_space_overlay_color, (GameInfoController.control.unit.transform.position.y - GameInfoController.control.deep_space_appear_at) * 0.0006f), Time.deltaTime * (oc.speed_of_overlay_change * cc.delta_time_multiplier));
				oc.overlay.color = overlay_lerped_color;
			}
		}
	}



		/// <summary>
		/// Accumulated texture offsets, starting at 0 and kept across frames.
		/// </summary>
		float offsetmat_x;
		float offsetmat_y;
	
}
