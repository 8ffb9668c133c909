/*
 * Sizes the object once from the main camera's aspect ratio, with separate tables for PC and
 * non-PC builds. Every frame it then jumps the parent to a fresh random x and y so the object
 * shakes.
 */
using UnityEngine;

public class Nuke_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(GameInfoController.control.PC_VERSION == false)
		{
			// Thresholds are tested widest first, so 16:9 (about 1.78) gets 0.83 here.
			if(Camera.main.aspect >= 2)
			{
				transform.localScale = (Vector3.one * 0.96f);
			}
			else if(Camera.main.aspect >= 1.7)
			{
				transform.localScale = (Vector3.one * 0.83f);
			}
			else if(Camera.main.aspect >= 1.5)
			{
				transform.localScale = (Vector3.one * 0.79f);
			}
			else
			{
				transform.localScale = (Vector3.one * 0.73f);
			}
		}
		else
		{
			if(Camera.main.aspect >= 1.7f)
			{
				transform.localScale = (Vector3.one * 0.878081f);
			}
			else if(Camera.main.aspect >= 1.5)
			{
				transform.localScale = (Vector3.one * 1.32427f);
			}
			else
			{
				transform.localScale = (Vector3.one * 1.32427f);
			}
		}


	}
	
	// Update is called once per frame
	void Update () {
		// With magnitude 0.18 each offset falls between 0.54 and 1.8; it replaces the parent's x
		// and y rather than adding to them, and keeps z.
		shakeNewScript(0.18f);
	}

public void shakeNewScript(float mag)
{
	float rndX = Random.Range(3f, 10f);
	float rndY = Random.Range(3f, 10f);
	
	rndX *= mag;
	rndY *= mag;
	
	transform.parent.localPosition = new Vector3(rndX, rndY, transform.parent.localPosition.z);
	
}
}
