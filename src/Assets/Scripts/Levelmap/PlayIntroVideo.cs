/*
 * Declares a MonoBehaviour that requires an AudioSource on its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[RequireComponent (typeof (AudioSource))]
public class PlayIntroVideo : MonoBehaviour {

	


}
