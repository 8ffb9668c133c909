/*
 * Declares the game's named input actions as an InControl PlayerActionSet and supplies a factory
 * that binds each one to keyboard keys and gamepad controls. The constructor only creates the
 * actions and combines the four arrow actions into the Move two-axis action. Bindings come from
 * CreateWithDefaultBindings, which ControlsManagerPC calls once and may later overwrite with a
 * saved layout. Several controls are shared between actions, so one press can fire two actions at
 * once.
 */
using System;
using InControl;

namespace ControlsManager{


public class PlayerActions : PlayerActionSet
{
	public PlayerAction ArrowLeft;
	public PlayerAction ArrowRight;
	public PlayerAction ArrowUp;
	public PlayerAction ArrowDown;
	public PlayerAction Confirm; //spacebar or enter
	public PlayerAction Cancel;

	public PlayerAction UseJetpack;
	public PlayerAction UseChestbomb;
	public PlayerAction UseNuke;
	public PlayerAction UseBooster;
	public PlayerAction Shoot;
	public PlayerAction PauseGame;

	public PlayerTwoAxisAction Move;

	/// <summary>
	/// CreatePlayerAction gives each action its name; the set matches actions by these names when
	/// loading saved bindings, so renaming one can leave a stored layout unmatched.
	/// </summary>
	public PlayerActions()
	{
		ArrowLeft  = CreatePlayerAction( "Move Left" );
		ArrowRight = CreatePlayerAction( "Move Right" );
		ArrowUp    = CreatePlayerAction( "Move Up" );
		ArrowDown  = CreatePlayerAction( "Move Down" );
		Confirm    = CreatePlayerAction( "Confirm/Shoot" );
		Cancel     = CreatePlayerAction( "Cancel" );

		UseJetpack = CreatePlayerAction("Use Jetpack");
		UseChestbomb =  CreatePlayerAction("Use Chestbomb");
		UseNuke =  CreatePlayerAction("Use Nuke");
		UseBooster =  CreatePlayerAction("Use Booster");
		Shoot =  CreatePlayerAction("Shoot Gun");
		PauseGame = CreatePlayerAction("Pause Game");

		
		// Arguments run negative X, positive X, negative Y, positive Y, so fully pressing left
		// gives Move.X of -1 and fully pressing up gives Move.Y of +1.
		Move = CreateTwoAxisPlayerAction( ArrowLeft, ArrowRight, ArrowDown, ArrowUp );
	}//PlayerActions

	public static PlayerActions CreateWithDefaultBindings()
		{
		UnityEngine.Debug.Log ("set default joystick keys");
		// Defaults are added to a newly built set, so each call returns an independent set with
		// its own bindings.
		PlayerActions actions = new PlayerActions();

			//We can use these for direction, instead of a two-axis control.
			actions.ArrowLeft.Raw = true;
			actions.ArrowRight.Raw = true;
			actions.ArrowUp.Raw = true;
			actions.ArrowDown.Raw = true;

			//move left
			actions.ArrowLeft.AddDefaultBinding( Key.A );
			actions.ArrowLeft.AddDefaultBinding( Key.LeftArrow );
			actions.ArrowLeft.AddDefaultBinding( InputControlType.DPadLeft );
			actions.ArrowLeft.AddDefaultBinding( InputControlType.LeftStickLeft );

			//move right
			actions.ArrowRight.AddDefaultBinding( Key.D );
			actions.ArrowRight.AddDefaultBinding( Key.RightArrow );
			actions.ArrowRight.AddDefaultBinding( InputControlType.DPadRight );
			actions.ArrowRight.AddDefaultBinding( InputControlType.LeftStickRight );

			//move up
			actions.ArrowUp.AddDefaultBinding( Key.W );
			actions.ArrowUp.AddDefaultBinding( Key.UpArrow );
			actions.ArrowUp.AddDefaultBinding( InputControlType.DPadUp );
			actions.ArrowUp.AddDefaultBinding( InputControlType.LeftStickUp );

			//move down
			actions.ArrowDown.AddDefaultBinding( Key.S );
			actions.ArrowDown.AddDefaultBinding( Key.DownArrow );
			actions.ArrowDown.AddDefaultBinding( InputControlType.DPadDown );
			actions.ArrowDown.AddDefaultBinding( InputControlType.LeftStickDown );

			//confirm
			actions.Confirm.AddDefaultBinding( Key.Return );
			actions.Confirm.AddDefaultBinding( Key.Space );
			actions.Confirm.AddDefaultBinding( InputControlType.Action1 ); // or systemcontroller for ps4
			actions.Confirm.AddDefaultBinding( Key.None );


			//cancel
			actions.Cancel.AddDefaultBinding( Key.Escape );
			actions.Cancel.AddDefaultBinding( Key.Backspace );
			actions.Cancel.AddDefaultBinding( InputControlType.Action2 );
			actions.Cancel.AddDefaultBinding( Key.None );



			//use jetpack
			actions.UseJetpack.AddDefaultBinding (Key.Key1);
			// Action1 and Action2 also serve Confirm and Cancel, just as Space and Return serve
			// both Confirm and Shoot, so one press reports two actions and callers must decide by
			// context which one applies.
			actions.UseJetpack.AddDefaultBinding (InputControlType.Action1);
			
			//use chestbomb
			actions.UseChestbomb.AddDefaultBinding (Key.Key2);
			actions.UseChestbomb.AddDefaultBinding (InputControlType.Action2);
			
			//use nuke
			actions.UseNuke.AddDefaultBinding (Key.Key3);
			actions.UseNuke.AddDefaultBinding (InputControlType.Action3);
			
			//use booster
			actions.UseBooster.AddDefaultBinding (Key.Key4);
			actions.UseBooster.AddDefaultBinding (InputControlType.Action4);
			
			//shoot gun
			actions.Shoot.AddDefaultBinding (Key.Space);
			actions.Shoot.AddDefaultBinding (Key.Return);
			actions.Shoot.AddDefaultBinding (InputControlType.RightTrigger);
			actions.Shoot.AddDefaultBinding (Key.None);

			//pause game
			actions.PauseGame.AddDefaultBinding (Key.Escape);
			actions.PauseGame.AddDefaultBinding (Key.P);
			actions.PauseGame.AddDefaultBinding (InputControlType.Start);
			// Adds a Key.None entry only when the action holds fewer than three bindings, unlike
			// Confirm, Cancel and Shoot, which add it unconditionally.
			if (actions.PauseGame.Bindings.Count < 3) {
				actions.PauseGame.AddDefaultBinding (Key.None);
			}

			// Listen options make it easy to record bindings from the player. They can be
			// used out-of-the-box with no configuration to listen for all input.
			actions.ListenOptions.IncludeUnknownControllers = true;
			// During rebinding the set listens on any controller, including unknown ones, and
			// keeps at most four bindings per action. Because duplicates are allowed and not
			// unset, binding a control another action already uses leaves both actions bound to
			// it.
			actions.ListenOptions.MaxAllowedBindings        = 4;
			actions.ListenOptions.AllowDuplicateBindingsPerSet = true;
			actions.ListenOptions.UnsetDuplicateBindingsOnSet = false;

			return actions;
	}
}//PlayerActions
}//ControlsManager namespace
