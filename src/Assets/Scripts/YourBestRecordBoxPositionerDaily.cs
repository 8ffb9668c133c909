/*
 * Places a marker for the daily best distance. If the daily and overall records are equal, Start
 * parks the marker at x = -50. Otherwise it saves game info and clamps the marker to at most the
 * camera half-width plus 5 units left of the unit. Update moves the marker and shows the daily
 * record only while the overall record exceeds it and the unit's offset x has reached it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class YourBestRecordBoxPositionerDaily : MonoBehaviour {

	public Text distanceRecordTXT;
	private float _lerpValue;
	public GameInfoController cc;

	void Start(){
		cc = GameInfoController.control;
		if(Camera.main!=null && cc.distanceRecord_daily != cc.distanceRecord){
			_lerpValue = 0;
			float cameraSize = Camera.main.orthographicSize*Screen.width/Screen.height;
			if(transform.position.x<GameInfoController.control.unit.transform.position.x-(cameraSize+5)){
				transform.position = new Vector2(GameInfoController.control.unit.transform.position.x-(cameraSize+5),transform.position.y);
			}
			GameInfoController.control.Save();
		}else{
			transform.position = new Vector3(-50f,0,0);
		}
	}
				
				
	void Update(){
		// The factor grows every frame with no game-over check, and Lerp clamps it at 1.
		_lerpValue += 0.01f;
		if (GameInfoController.control.distanceRecord > GameInfoController.control.distanceRecord_daily) {
			if ((GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000) >= GameInfoController.control.distanceRecord_daily) {
				transform.position = Vector2.Lerp ((Vector2)transform.position, new Vector2 (GameInfoController.control.unit.transform.position.x, transform.position.y), _lerpValue);
				distanceRecordTXT.text = GameInfoController.control.distanceRecord_daily.ToString ("n0") + "m";
			}
		}
				
	}

}
