/*
 * Moves this object toward the current unit every frame while its child wobbles and tilts with
 * random amplitudes and speeds, then hides the object once the child is within 0.8 units of the
 * unit.
 */
using UnityEngine;

public class Rock_Move_To_Position : MonoBehaviour {
    public GameObject child;
    public Vector2 point_to_go;
    public Sprite[] rock_sprites;
    float randomX;
    float randomY;
    float randomRot;
    float randomTimeX;
    float randomTimeY;
    float randomTimeRot;

    // Use this for initialization
    void Start () {
        // Chosen once in Start, so each instance keeps its own wobble; deactivating the object
        // does not rerun Start.
        randomX = Random.Range(0.1f, 1f);
        randomY = Random.Range(0.1f, 1f);
        randomRot = Random.Range(2f, 10f);
        randomTimeX = Random.Range(1f, 4f);
        randomTimeY = Random.Range(1f, 4f);
        randomTimeRot = Random.Range(1f, 5f);
    }
	
	// Update is called once per frame
	void Update () {
        point_to_go = GameInfoController.control.unit.transform.position;
        Vector3 offset = new Vector3(Mathf.Cos(Time.timeSinceLevelLoad * randomTimeX) * randomX, Mathf.Sin(Time.timeSinceLevelLoad * randomTimeY) * randomY, 0);
        child.transform.localPosition = offset;
        float rotation = Mathf.Cos(Time.timeSinceLevelLoad * randomTimeRot) * randomRot;
        child.transform.localRotation = Quaternion.AngleAxis(rotation, Vector3.forward);
        // Moves deltaTime × 6 of the remaining distance, about 0.1 per frame at 60 frames per
        // second; Lerp clamps t at 1, so below 6 frames per second it snaps onto the unit.
        transform.position = Vector3.Lerp(transform.position, point_to_go, Time.deltaTime*6f);
		// Distance is taken from the wobbling child rather than this object, and Vector2 ignores
		// z.
		float distanceBetween = Vector2.Distance(child.transform.position, GameInfoController.control.unit.transform.position);
		if(distanceBetween < 0.8f)
        {
            this.gameObject.SetActive(false);
        }
	}
}
