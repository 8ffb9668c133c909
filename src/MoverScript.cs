/*
 * Makes an object drift and tilt around its local origin in a smooth wobble. Awake rolls the size
 * and speed of the wobble once, from one of fifteen presets chosen by levelOfMovement. Update then
 * eases the local position toward a cosine/sine target and the z rotation toward a cosine tilt,
 * both driven by time since the level loaded. The wobble pauses while no camera renders the
 * object, because the visibility callbacks toggle a flag that Update checks.
 */
using UnityEngine;

public class MoverScript : MonoBehaviour 
{

/// <summary>
/// Amplitude of the x wave before the threefold scaling in Update; randomY and randomRot do the
/// same for y and tilt.
/// </summary>
public float randomX;
public float randomY;
public float randomRot;
/// <summary>
/// Speed multipliers for the x, y and tilt waves; a larger value gives a shorter period.
/// </summary>
public float randomTimeX;
public float randomTimeY;
public float randomTimeRot;
/// <summary>
/// Target z; Update scales it by three along with x and y.
/// </summary>
public float zPos;
	/// <summary>
	/// Selects the preset in Awake; a value outside 1 to 15 leaves all six random fields at their
	/// inspector values.
	/// </summary>
	public int levelOfMovement = 1;
bool allowMove = true;

	// Use this for initialization
	void Awake () 
{
	// Each branch draws all six values once, so two objects on the same preset still wobble
	// differently.
	if(levelOfMovement == 1)
	{
		randomX = Random.Range(0.05f, 0.2f);
		randomY = Random.Range(0.05f, 0.2f);
		randomRot = Random.Range(0.05f, 0.1f);
		randomTimeX = Random.Range(0.5f, 1f);
		randomTimeY = Random.Range(0.5f, 1f);
		randomTimeRot = Random.Range(0.5f, 1f);
	}

	else if(levelOfMovement == 2)
	{
		randomX = Random.Range(2f, 5f);
		randomY = Random.Range(2f, 5f);
		randomRot = Random.Range(2f, 5f);
		randomTimeX = Random.Range(1f, 4f);
		randomTimeY = Random.Range(1f, 4f);
		randomTimeRot = Random.Range(2f, 5f);
	}

	else if(levelOfMovement == 3)
	{
		randomX = Random.Range(0.2f, 2f);
		randomY = Random.Range(0.2f, 2f);
		randomRot = Random.Range(0.2f, 2f);
		randomTimeX = Random.Range(1f, 4f);
		randomTimeY = Random.Range(1f, 4f);
		randomTimeRot = Random.Range(2f, 5f);
	}
	else if(levelOfMovement == 4)
	{
		randomX = Random.Range(1f, 10f);
		randomY = Random.Range(1f, 10f);
		randomRot = Random.Range(0.5f, 2f);
		randomTimeX = Random.Range(0.2f, 1f);
		randomTimeY = Random.Range(0.2f, 1f);
		randomTimeRot = Random.Range(0.2f, 1f);
	}
	else if(levelOfMovement == 5)
	{
		randomX = Random.Range(0.2f, 1.2f);
		randomY = Random.Range(0.2f, 1.2f);
		randomRot = Random.Range(0.5f, 8f);
		randomTimeX = Random.Range(0.2f, 0.5f);
		randomTimeY = Random.Range(0.2f, 0.5f);
		randomTimeRot = Random.Range(1f, 8f);
	}
	else if(levelOfMovement == 6)
	{
		randomX = Random.Range(0.2f, 2.2f);
		randomY = Random.Range(0.2f, 2.2f);
		randomRot = Random.Range(0.02f, 0.2f);
		randomTimeX = Random.Range(0.2f, 0.5f);
		randomTimeY = Random.Range(0.2f, 0.5f);
		randomTimeRot = Random.Range(0.02f, 0.3f);
	}
	else if(levelOfMovement == 7)
	{
		randomX = Random.Range(0.02f, 0.08f);
		randomY = Random.Range(0.02f, 0.08f);
		randomRot = Random.Range(0.02f, 0.8f);
		randomTimeX = Random.Range(2f, 5f);
		randomTimeY = Random.Range(2f, 5f);
		randomTimeRot = Random.Range(2f, 8f);
	}
	else if(levelOfMovement == 8)
	{
		randomX = Random.Range(0.01f, 0.03f);
		randomY = Random.Range(0.01f, 0.03f);
		randomRot = Random.Range(0.1f, 0.3f);
		randomTimeX = Random.Range(0.2f, 1f);
		randomTimeY = Random.Range(0.2f, 1f);
		randomTimeRot = Random.Range(2f, 4f);
	}
	else if(levelOfMovement == 9)
	{
		randomX = Random.Range(0.01f, 0.2f);
		randomY = Random.Range(0.01f, 0.2f);
		randomRot = Random.Range(0.5f, 6.3f);
		randomTimeX = Random.Range(0.2f, 1f);
		randomTimeY = Random.Range(0.2f, 1f);
		randomTimeRot = Random.Range(1f, 4f);
	}
	else if(levelOfMovement == 10)
	{
		randomX = Random.Range(0.05f, 0.2f);
		randomY = Random.Range(0.05f, 0.2f);
		randomRot = Random.Range(0.05f, 0.1f);
		randomTimeX = Random.Range(1f, 8f);
		randomTimeY = Random.Range(1f, 8f);
		randomTimeRot = Random.Range(0.5f, 1f);
	}
	else if(levelOfMovement == 11)
	{
		randomX = Random.Range(0.02f, 0.04f);
		// Both bounds are 0.2, so on this preset randomY is always 0.2.
		randomY = Random.Range(0.2f, 0.2f);
		randomRot = Random.Range(0.2f, 0.9f);
		randomTimeX = Random.Range(0.5f, 1f);
		randomTimeY = Random.Range(0.5f, 1f);
		randomTimeRot = Random.Range(0.5f, 0.8f);
	}
	else if(levelOfMovement == 12)
	{
		randomX = Random.Range(0.01f, 0.08f);
		randomY = Random.Range(0.01f, 0.08f);
		randomRot = Random.Range(0.1f, 0.8f);
		randomTimeX = Random.Range(0.2f, 1f);
		randomTimeY = Random.Range(0.2f, 1f);
		randomTimeRot = Random.Range(2f, 4f);
	}
	else if(levelOfMovement == 13)
	{
		randomX = Random.Range(0.05f, 0.1f);
		randomY = Random.Range(0.05f, 0.13f);
		// A zero range gives no tilt wave, so on presets 13 to 15 the z rotation eases toward
		// zero.
		randomRot = Random.Range(0f, 0f);
		randomTimeX = Random.Range(2f, 5f);
		randomTimeY = Random.Range(2f, 5f);
		randomTimeRot = Random.Range(1f, 1f);
	}
	else if(levelOfMovement == 14)
	{
		randomX = Random.Range(0.02f, 0.04f);
		randomY = Random.Range(0.02f, 0.1f);
		randomRot = Random.Range(0f, 0f);
		randomTimeX = Random.Range(2f, 5f);
		randomTimeY = Random.Range(2f, 5f);
		randomTimeRot = Random.Range(1f, 1f);
	}
	else if(levelOfMovement == 15)
	{
		randomX = Random.Range(0.009f, 0.02f);
		randomY = Random.Range(0.009f, 0.02f);
		randomRot = Random.Range(0f, 0f);
		randomTimeX = Random.Range(2f, 10f);
		randomTimeY = Random.Range(2f, 10f);
		randomTimeRot = Random.Range(1f, 1f);
	}
	
}
	
	// Update is called once per frame
	void Update () 
	{



// allowMove starts true and changes only through the visibility callbacks below.
if(allowMove)
{
Vector3 randomOsicilation = new Vector3
	(
Mathf.Cos(Time.timeSinceLevelLoad * randomTimeX) * randomX
, Mathf.Sin(Time.timeSinceLevelLoad * randomTimeY) * randomY
		, zPos
		);
	
// Lerp with deltaTime closes a small fraction of the remaining gap each frame, about 1.7 percent
// at 60 frames per second, so the object trails and smooths the wave. With randomX 0.1 the x
// target swings between -0.3 and 0.3.
transform.localPosition = Vector3.Lerp (transform.localPosition, randomOsicilation * 3, Time.deltaTime);

float rot = Mathf.Cos(Time.timeSinceLevelLoad * randomTimeRot) * randomRot;

// The current rotation is rebuilt from its z angle alone, so any x or y rotation is dropped on the
// first update.
Quaternion qOrginal = Quaternion.AngleAxis(transform.localRotation.eulerAngles.z, Vector3.forward);

// The tilt target in degrees is five times the wave, so randomRot 0.1 gives at most 0.5 degrees.
Quaternion qAnotherTilt = Quaternion.AngleAxis(rot * 5, Vector3.forward);

transform.localRotation = Quaternion.Slerp(qOrginal, qAnotherTilt, Time.deltaTime);
}
	}
	
/// <summary>
/// Unity calls this when any camera starts rendering one of the object's renderers, and
/// OnBecameInvisible when none does; without a Renderer neither fires and the object keeps moving.
/// </summary>
void OnBecameVisible()
{
allowMove = true;
}
void OnBecameInvisible()
{
allowMove = false;
}
}
