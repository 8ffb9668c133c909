/*
 * On start, shows blood particles only if the unit allows them, and on a rare random roll, while
 * the unit is short of a distance limit, plays an animation showing a random spiked character and
 * screen name.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_4Script : MonoBehaviour {

	public SpriteRenderer dead;
	public Text random_name;
	public GameObject blood_particles;

	// Use this for initialization
	void Start () 
	{
		if (GameInfoController.control.unitScriptRef.allowedToShowBlood)
		{
			blood_particles.SetActive(true);
		} 
		else
		{
			blood_particles.SetActive(false);
		}
		
		// With int bounds the upper limit 50 is excluded, so only 46 to 49 pass: 4 of 50 values,
		// an 8% chance.
		int randomOnTheScreenCharacters = Random.Range(0,50);
		if(randomOnTheScreenCharacters>45)
			if(GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000 < 1000000)
		{

			GetComponent<Animator>().enabled = true;
			GetComponent<Animator>().Play("enemy_4Animation",-1,0f);	
			GetComponent<Animator>().speed = 1;
			
			dead.enabled = true;
			dead.gameObject.SetActive(true);
			// Int Random.Range picks an index from 0 to Length-1, so every array entry can be
			// chosen.
			dead.sprite =GameInfoController.control.random_spiked_characters[Random.Range(0, GameInfoController.control.random_spiked_characters.Length)];
		
			random_name.text =GameInfoController.control.random_screen_names[Random.Range(0, GameInfoController.control.random_screen_names.Length)];
		}
		
		

	}

}
