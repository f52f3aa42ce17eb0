/*
 * Placeholder screen: shows the base arrangement and a back button, with no other content or
 * per-frame logic.
 */
using UnityEngine;

public class UI_Screen_OtherGames : UI_Screen_Thumbdrift_Base
{
	public UI_Screen_OtherGames():base()
	{
	
	}
	
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		createBackBtn();
	}
	
	public override void Update ()
	{
		base.Update();
	}
}
