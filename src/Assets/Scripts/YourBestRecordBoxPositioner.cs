/*
 * Places a best-distance marker near the player's unit. Start saves game info and pulls the marker
 * to no more than the camera half-width plus 5 units left of the unit. Each frame, while the
 * game-over panel is hidden and the unit's offset x has reached the record, the marker slides
 * toward the unit and shows the record.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class YourBestRecordBoxPositioner : MonoBehaviour {

	public Text distanceRecordTXT;
	private float _lerpValue;

	void Start(){
		if(Camera.main!=null){
			_lerpValue = 0;
			// Orthographic size is half the view height, so multiplying by the aspect ratio gives
			// half the view width.
			float cameraSize = Camera.main.orthographicSize*Screen.width/Screen.height;
			if(transform.position.x<GameInfoController.control.unit.transform.position.x-(cameraSize+5)){
				transform.position = new Vector2(GameInfoController.control.unit.transform.position.x-(cameraSize+5),transform.position.y);
			}
			GameInfoController.control.Save();
		}	
	}


	void Update(){
		if(GameInfoController.control.unit!=null){
			if(GameInfoController.control.gameOverScriptRef != null){
				if(!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf){
					// The factor grows every frame while the panel is hidden, and Lerp clamps it
					// at 1, so after 100 frames the marker lands on the unit's x.
					_lerpValue += 0.01f;
					if((GameInfoController.control.unit.transform.position.x+GameInfoController.control.distanceOffsetter90000)>=GameInfoController.control.distanceRecord){
						transform.position = Vector2.Lerp((Vector2) transform.position, new Vector2(GameInfoController.control.unit.transform.position.x,transform.position.y), _lerpValue);
						distanceRecordTXT.text = GameInfoController.control.distanceRecord.ToString("n0") + "m";

					}
				}
			}
		}
	}

}
