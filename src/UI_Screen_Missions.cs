/*
 * Placeholder screen: draws the base arrangement plus a back button; Update only defers to the
 * base.
 */
using UnityEngine;

public class UI_Screen_Missions : UI_Screen_Thumbdrift_Base
{
	public UI_Screen_Missions()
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
