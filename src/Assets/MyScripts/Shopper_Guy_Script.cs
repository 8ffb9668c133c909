/*
 * Maps a mood string to one face animation state on the assigned Animator and restarts that state
 * from its start at normal speed; "none" instead freezes the first frame of the average face.
 */
using UnityEngine;

public class Shopper_Guy_Script : MonoBehaviour {

	public Animator face_animator;
	
	/// <summary>
	/// Matching is exact and case-sensitive, so an unknown string or null changes nothing.
	/// </summary>
	public void Which_Face_To_Show(string which) {
		if (which == "cool") {
			Show_Cool_Face ();
		}
		if (which == "excited") {
			Show_Exciting_Cool_Face ();
		}
		if (which == "worried") {
			Show_Worried_Face ();
		}
		if (which == "normal") {
			Show_Normal_Face ();
		}
		if (which == "happy") {
			Show_Happy_Face ();
		}
		if (which == "evil") {
			Show_Evil_Face ();
		}
		if (which == "none") {
			Stop_Face ();
		}
	}

	void Show_Cool_Face()
	{
		
		face_animator.enabled = true;
		
		// Layer -1 with normalized time 0 restarts the state from its first frame, even if it is
		// already playing.
		face_animator.Play("averagefaceAnimation", -1,0f);
		
		face_animator.speed = 1.0f;
	}
	
	void Show_Exciting_Cool_Face()
	{
		
		face_animator.enabled = true;
		
		face_animator.Play("faceAnimation_3", -1,0f);
		
		face_animator.speed = 1.0f;
	}
	
	void Show_Worried_Face()
	{
		
		face_animator.enabled = true;
		
		face_animator.Play("faceAnimation_4", -1,0f);
		
		face_animator.speed = 1.0f;
	}

	void Show_Normal_Face()
	{
		
		face_animator.enabled = true;
		
		face_animator.Play("faceAnimation_5", -1,0f);
		
		face_animator.speed = 1.0f;
	}
	
	void Show_Happy_Face()
	{
		face_animator.enabled = true;
		
		face_animator.Play("faceAnimation_6", -1,0f);
		
		face_animator.speed = 1.0f;
	}
	
	void Show_Evil_Face()
	{
		face_animator.enabled = true;
		
		face_animator.Play("faceAnimation_7", -1,0f);
		
		face_animator.speed = 1.0f;
	}
	
	void Stop_Face()
	{
		face_animator.enabled = true;

		face_animator.Play("averagefaceAnimation", -1,0f);
		
		// Speed zero holds that first frame; every Show method sets speed back to 1, so calling
		// any of them resumes animation.
		face_animator.speed = 0.0f;
	}


}
