/*
 * Each frame, deactivates the object once it passes behind the left edge of the camera view by
 * more than howFar. After deactivation, Update stops running.
 */
using UnityEngine;

public class ItemDisabler : MonoBehaviour
{
	public float howFar;
	void Update ()
	{
		if (Camera.main != null) {
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar))
			{
				gameObject.SetActive(false);
			}
		}
	}
}
