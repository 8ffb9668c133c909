/*
 * Draws a line each frame from mouthPos to the unit and settles the link by distance: it lets go
 * if the unit is missing, far away or the game is over, and swallows the unit when it comes close.
 */
using UnityEngine;

public class enemy_3Script : MonoBehaviour {

	LineRenderer _lr;
	public GameObject unit, mouthPos;	
	 
	bool _unitSwallowed=false;
	float dist;
	// Use this for initialization
	void Start () {
		_lr = GetComponent<LineRenderer>();
	}
	
	void Update () {

		if (!_unitSwallowed)
		{
			_lr.SetPosition(0, new Vector3(mouthPos.transform.position.x, mouthPos.transform.position.y, 0));

			if(unit!=null)
				_lr.SetPosition(1, new Vector3(unit.transform.position.x, unit.transform.position.y,0));
			else
			{
				DisconnectTounge();
				return;
			}

			if(!_lr.enabled)
				_lr.enabled = true;

			//disconnectTounge when unit is out of reach.
			dist = Vector2.Distance(unit.transform.position, gameObject.transform.position);

			// Distance is measured from this object, not from mouthPos. Beyond 20 it lets go;
			// under 0.7 the unit is eaten even after game over; otherwise game over alone lets go.
			if(dist > 20 && !GameInfoController.control.gameOver)
			{
				DisconnectTounge();
			}
			else if(dist < 0.7f)
			{
				EatAlive();
			}
			else if(GameInfoController.control.gameOver)
			{
				DisconnectTounge();
			}			
		}

	}
	
	void DisconnectTounge()
	{
		_lr.enabled = false;
		GetComponent<SpringJoint2D>().enabled = false;
		// Turning off this component stops Update, so the link stays broken.
		GetComponent<enemy_3Script>().enabled = false;
	}

	void EatAlive()
	{
		GameInfoController.control.gameOver = true;	
		unit.GetComponent<UnitScript>().turnOffLineAndCircle();

		unit.GetComponent<Rigidbody2D>().isKinematic	=true;

		unit.GetComponent<UnitScript>().unitSpriteRenderer.sprite = null;
		_lr.enabled = false;
		
		GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 0;
		GameInfoController.control.cameraFollowRef.objectToFollow = gameObject;
		GetComponent<Animator>().enabled = true;
		GetComponent<Animator>().Play("enemy3Animation",-1,0f);
		GetComponent<Animator>().speed = 1;	
		// Stops all further line and distance work in Update.
		_unitSwallowed = true;
	}
}
