/// <summary>
/// A PC settings page (video, audio, languages): runs on SettingsController's slow-mo clock; cancel goes back to the main settings window.
/// </summary>
public abstract class SettingsPage : PCButtonList
{
	protected override float SlowMo()
	{
		return SettingsController.control.deltaTimeMultiplierForSlowMo;
	}

	protected override void Cancel()
	{
		ClickedReturn();
	}

	public void ClickedReturn()
	{
		SettingsController.control.BackToMainWindow();
		AudioController.control.clickMenuSound();
	}
}
