/*
 * Gives the PC build one input manager that wraps an InControl PlayerActions set, so other scripts
 * can ask about game buttons by a ButtonTypes value instead of raw keys. Awake makes the first
 * instance the static control and builds the default bindings. Start turns the component off
 * outside the PC version, then a few frames later loads any bindings saved as JSON in
 * GameInfoController over those defaults. Callers poll GetButtonDown, GetButtonHold or GetButtonUp
 * each frame. CheckIfUsingJoystick and AnyKeyDown report device activity, the former by writing
 * isUsingJoystick on the shared GameInfoController.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using InControl;
using ControlsManager;

namespace ControlsManager{

public class ControlsManagerPC : MonoBehaviour {

	/// <summary>
	/// Static instance set by the first Awake; other scripts reach the bindings through
	/// ControlsManagerPC.control.
	/// </summary>
	public static ControlsManagerPC control;

	GameInfoController cc;

	//For Input During a Frame Detection
	public ButtonTypes buttonType;

	bool UpAxisDownNeedKeyUp;
	bool DownAxisDownNeedKeyUp;

	public int LastChangeTick;

	public PlayerActions playerActions;

	void Awake(){

		//Setup Singleton
		if (control == null){
			// Only the first instance builds playerActions, so a duplicate never creates a second
			// action set before it is destroyed.
			control = this;

			cc = GameInfoController.control;

			//Define Controls
			playerActions = PlayerActions.CreateWithDefaultBindings();
		}else if (control != this){
			// Destroys the whole GameObject, not just this component, so anything else on a
			// duplicate's object goes with it.
			Destroy (gameObject);
		}

	}//awake


	// Use this for initialization
	void Start () {

		// Read again here because Awake assigns cc only on the instance that becomes the
		// singleton.
		cc = GameInfoController.control;

		//if not PC version
		if (cc.PC_VERSION == false){
			// Clearing enabled does not return from Start, so the saved-bindings coroutine below
			// is started either way.
			enabled = false;
		}

		//check if we need to change default bindings
		StartCoroutine(DelayStart());

	}//Start


	IEnumerator DelayStart(){
		
		// The load runs only after four end-of-frame waits, so it reads whatever ControlsSave
		// holds at that point rather than its value when Start ran.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		Debug.Log ("loaded : " + GameInfoController.control.ControlsSave);
		
		// With an empty save the defaults from Awake stay; otherwise Load rewrites bindings inside
		// the same playerActions object that the getters below read, so no reference needs
		// updating.
		if (GameInfoController.control.ControlsSave != string.Empty){
			string json = GameInfoController.control.ControlsSave;
			playerActions.Load(json);
		}
	}//DelayStart

	
	public void CheckIfUsingJoystick(){
		
		// The flag describes only the moment of the call: it is overwritten with true or false
		// each time, and keyboard input never sets it. Example: releasing every listed control and
		// calling again sets it back to false.
		if (playerActions.ActiveDevice.AnyButtonIsPressed || 
		    playerActions.ActiveDevice.DPad.IsPressed ||
		    playerActions.ActiveDevice.LeftStick.IsPressed ||
		    playerActions.ActiveDevice.LeftStickButton.IsPressed ||
		    playerActions.ActiveDevice.RightStick.IsPressed ||
		    playerActions.ActiveDevice.RightStickButton.IsPressed ||
		    playerActions.ActiveDevice.RightTrigger.IsPressed ||
		    playerActions.ActiveDevice.LeftTrigger.IsPressed ||
		    playerActions.ActiveDevice.LeftBumper.IsPressed ||
		    playerActions.ActiveDevice.RightBumper.IsPressed ||
		    playerActions.ActiveDevice.Command.IsPressed){
			
			cc.isUsingJoystick = true;
		}else{
			cc.isUsingJoystick = false;
		}
	}//CheckIfUsingJoystick
	
	
	
    /// <summary>
    /// Despite the name this also returns true while a key or control is merely held. It checks
    /// every control on InControl's active device for a true State, then Unity's anyKey, which
    /// stays true while any key is down. Example: holding Space for ten frames returns true on all
    /// ten.
    /// </summary>
    public bool AnyKeyDown(){
		//joystick button press

		if (InputManager.ActiveDevice != null){
			foreach (InputControl control in InputManager.ActiveDevice.Controls){
				if (control.State == true){
					return true;
				}//State change
			}//foreach
		}//if


        //keyboard press
        if (Input.anyKey || Input.anyKeyDown){
            return true;
        }
        
        
        //nothing pressed
        return false;

    }//AnyKeyDown

	/// <summary>
	/// Each value maps to one action in PlayerActions; a new value needs a matching case in all
	/// three getters below, or it falls through to false.
	/// </summary>
	public enum ButtonTypes{
		left,
		right,
		up,
		down,
		confirm,
		cancel,
		usejetpack,
		usechestbomb,
		usenuke,
		usebooster,
		shoot,
		pause,
		
	}//ButtonTypes
	
	
	
	/// <summary>
	/// WasPressed is true only on the frame the action changes to pressed, so this suits one-shot
	/// actions such as confirm or pause.
	/// </summary>
	public bool GetButtonDown(ButtonTypes buttonType){
		switch(buttonType){
		case ButtonTypes.left:{
			if (playerActions.ArrowLeft.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.right:{
			if (playerActions.ArrowRight.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.up:{
			if (playerActions.ArrowUp.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.down:{
			if (playerActions.ArrowDown.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.confirm:{
			if (playerActions.Confirm.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.cancel:{
			if (playerActions.Cancel.WasPressed == true){ return true;}
			break;}

		case ButtonTypes.usejetpack:{
			if (playerActions.UseJetpack.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.usechestbomb:{
			if (playerActions.UseChestbomb.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.usenuke:{
			if (playerActions.UseNuke.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.usebooster:{
			if (playerActions.UseBooster.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.shoot:{
			if (playerActions.Shoot.WasPressed == true){ return true;}
			break;}
		case ButtonTypes.pause:{
			if (playerActions.PauseGame.WasPressed == true){ return true;}
			break;}
		}//switch
		return false;
	}//GetButtonDown,	

	/// <summary>
	/// IsPressed stays true on every frame the action is held, for continuous input such as
	/// movement.
	/// </summary>
	public bool GetButtonHold(ButtonTypes buttonType){
		switch(buttonType){
		case ButtonTypes.left:{
			if (playerActions.ArrowLeft.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.right:{
			if (playerActions.ArrowRight.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.up:{
			if (playerActions.ArrowUp.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.down:{
			if (playerActions.ArrowDown.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.confirm:{
			if (playerActions.Confirm.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.cancel:{
			if (playerActions.Cancel.IsPressed == true){ return true;}
			break;}

		case ButtonTypes.usejetpack:{
			if (playerActions.UseJetpack.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.usechestbomb:{
			if (playerActions.UseChestbomb.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.usenuke:{
			if (playerActions.UseNuke.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.usebooster:{
			if (playerActions.UseBooster.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.shoot:{
			if (playerActions.Shoot.IsPressed == true){ return true;}
			break;}
		case ButtonTypes.pause:{
			if (playerActions.PauseGame.IsPressed == true){ return true;}
			break;}
		}//switch
		return false;
	}//GetButtonHold,	

	/// <summary>
	/// WasReleased is true only on the frame the action changes back to released.
	/// </summary>
	public bool GetButtonUp(ButtonTypes buttonType){
		switch(buttonType){
		case ButtonTypes.left:{
			if (playerActions.ArrowLeft.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.right:{
			if (playerActions.ArrowRight.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.up:{
			if (playerActions.ArrowUp.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.down:{
			if (playerActions.ArrowDown.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.confirm:{
			if (playerActions.Confirm.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.cancel:{
			if (playerActions.Cancel.WasReleased == true){ return true;}
			break;}

		case ButtonTypes.usejetpack:{
			if (playerActions.UseJetpack.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.usechestbomb:{
			if (playerActions.UseChestbomb.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.usenuke:{
			if (playerActions.UseNuke.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.usebooster:{
			if (playerActions.UseBooster.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.shoot:{
			if (playerActions.Shoot.WasReleased == true){ return true;}
			break;}
		case ButtonTypes.pause:{
			if (playerActions.PauseGame.WasReleased == true){ return true;}
			break;}
		}//switch

		return false;
	}//GetButtonUp,	

}//ControlsManagerPC
}//ControlsManager namespace
