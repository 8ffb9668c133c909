/*
 * Deactivates its own GameObject whenever Disable_This_Gameobject is called.
 */
using UnityEngine;

public class Disable_This_Object : MonoBehaviour {

	public void Disable_This_Gameobject(){
		gameObject.SetActive(false);
	}
}
