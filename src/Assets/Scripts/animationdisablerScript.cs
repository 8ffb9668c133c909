/*
 * Public parameterless actions that disable or destroy this object's Animator, destroy or hide
 * this object, or hide its parent.
 */
using UnityEngine;

public class animationdisablerScript : MonoBehaviour {

	public void DisableAnimator(){
		GetComponent<Animator>().enabled = false;
	}

	public void Destroy_Animator(){
		Destroy(GetComponent<Animator>());
	}

	public void DestroyObject(){
		Destroy (gameObject);
	}

	public void DisableObject(){
		gameObject.SetActive(false);
	}

	public void DisableParentObject(){
		transform.parent.gameObject.SetActive(false);
	}
}
