using UnityEngine;

/// <summary>
/// Starts the prestige_blink animation at a random point between 40 and 90 percent whenever the
/// object becomes visible.
/// </summary>
public class PrestigeBlinkRandomAnimatorPositionSetter : MonoBehaviour {

	void OnBecameVisible () {
	
		GetComponent<Animator>().Play("prestige_blink", -1, Random.Range(0.4f, 0.9f));
	}

}
