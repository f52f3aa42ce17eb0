/// <summary>
/// Car loading and select screen; its content is not in this code, so it has only a back button.
/// </summary>
public class UI_Screen_LoadingCarSelect : UI_Screen_Thumbdrift_Base
{
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		createBackBtn();
	}
}
