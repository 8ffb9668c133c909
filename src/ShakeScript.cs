using UnityEngine;

public class ShakeScript : MonoBehaviour {

	public static ShakeScript control;
	private float max_shake;

	void Awake()
	{
		// The first instance becomes the shared one; any later copy destroys its whole GameObject.
		if (control == null)
		{
			// This is the first instance so make it the singleton.
			control = this;
			max_shake=0.2f;
		}
		else if (control != this)
		{
			Destroy(gameObject);
		}
	}

	// max is like 0.2f
	public void shakeNewScript(float mag) {
		if (mag>max_shake) {
			mag=max_shake;
		}
		// Each axis targets 3–10 times mag; at the 0.2 cap that is 0.6–2.0.
		float x=Random.Range(3.0f,10.0f);
		float y=Random.Range(3.0f,10.0f);
		x=x*mag;
		y=y*mag;
		transform.localPosition=new Vector3(Mathf.Lerp(transform.localPosition.x,x,Time.deltaTime*25f),Mathf.Lerp(transform.localPosition.y,y,Time.deltaTime*25f),transform.localPosition.z);
	}
}
