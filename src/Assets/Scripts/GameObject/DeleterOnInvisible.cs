/*
 * Destroys its GameObject once its renderer is no longer visible.
 */
using UnityEngine;

public class DeleterOnInvisible : MonoBehaviour {

	void OnBecameInvisible() {
		Destroy (gameObject);
	}
}
