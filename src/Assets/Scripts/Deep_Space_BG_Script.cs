using UnityEngine;

/// <summary>
/// The deep-space background (GroundAndSky.deep_space, a MeshRenderer whose material GameLevelController picks).
/// OnOpen runs when the unit first climbs past deep_space_appear_at: the background fades in from clear,
/// then drifts against the unit's flight as the stars do.
/// </summary>
public class Deep_Space_BG_Script : MonoBehaviour
{
	MeshRenderer mr;
	float alpha;
	Vector2 offset;

	public void OnOpen()
	{
		mr = GetComponent<MeshRenderer>();
		alpha = 0;
		mr.material.SetColor("_TintColor", new Color(1, 1, 1, 0));
	}

	void Update()
	{
		GameInfoController cc = GameInfoController.control;
		if (mr == null || cc.unitScriptRef == null || cc.isPaused)
			return;
		alpha = Mathf.MoveTowards(alpha, 1, Time.deltaTime * 0.5f);
		offset += cc.unitScriptRef.rb.velocity * (Time.deltaTime * 0.0003f);
		mr.material.SetTextureOffset("_MainTex", offset);
		mr.material.SetColor("_TintColor", new Color(1, 1, 1, alpha));
	}
}
