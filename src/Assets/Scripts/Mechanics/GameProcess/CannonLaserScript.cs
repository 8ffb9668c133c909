/*
 * Draws a scrolling line from a cannon's turret end to the controlled unit every frame, then hides
 * it after one second and marks the cannon as allowed to be destroyed.
 */
using UnityEngine;
using System.Collections;

public class cannon_8LaserScript : MonoBehaviour {
	private LineRenderer _lr;
	private Transform turretend;
	void  Start  (){
		_lr = GetComponent<LineRenderer>();
		turretend = GetComponent<CannonScript>().turretEnd.transform;
		_lr.sortingLayerName = "unit";
		_lr.sortingLayerID = -1;
		StartCoroutine(Deleter());
		_lr.enabled = true;
	}

	void  Update  (){
		if (GameInfoController.control.unitScriptRef.allowedToControl){
			// The offset shrinks by 2 per second of level time, so the texture scrolls along the
			// line.
			_lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2, 0));
			_lr.SetPosition(0, turretend.position);
			// The end point sits one unit past the unit on z.
			_lr.SetPosition(1, new Vector3(GameInfoController.control.unit.transform.position.x,GameInfoController.control.unit.transform.position.y, GameInfoController.control.unit.transform.position.z + 1 ) );
		} else {
			_lr.enabled = false;
		}
	}

	IEnumerator  Deleter  (){
		yield return new WaitForSeconds(1f);
		_lr.enabled = false;
		GetComponent<CannonScript>().allowed_to_be_destroyed = true;
	}

}
