/*
 * Full-screen message overlay that shows either a level message or a new-car unlock over a dark
 * backdrop, and waits for a tap to leave. The last screen to run init is kept in a static
 * instance, so game code can call the create methods on it. Each create method clears the previous
 * content first. Update counts time since arrangement, and handleUp uses it to ignore taps in the
 * first half second.
 */
using UnityEngine;
using System;

public class UI_Screen_Notification : UI_Screen_Thumbdrift_Base
{
	static UI_Screen_Notification _instance;
	
	float _clickTimer;
	
	public UI_Screen_Notification():base()
	{
	}
	
	public override void init()
	{
		// Cleared before base.init so the base sees it and leaves the current music alone.
		_triggerMenuMusic = false;
		base.init();
		_instance = this;
	}
	
	public static UI_Screen_Notification instance
	{
		get { return _instance; }
	}
	
	protected override void createScreenArrangement()
	{
		// Set before the base builds, so no standard background is drawn under the overlay.
		_useBG = false;
		base.createScreenArrangement();
		_clickTimer = 0;
	}

	public override bool handleUp(int tID,Vector3 tPosition)
	{
		// Taps are ignored until 0.5 s after arrangement, so a touch that opened the overlay can't
		// dismiss it at once. After that, a running game engine shows its game-over UI and the tap
		// is consumed. Without an engine, the main menu opens and the tap still goes to the base
		// handler.
		if(_clickTimer>0.5f)
		{
			if(GE_GameEngine.instance != null)
			{
				GE_GameEngine.instance.setGameoverUI();
				return true;
			}
			else
			{
				Debug.LogError("### UI_Screen_Notification didn't have a proper exit specified, returned to main menu");
				MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>(String.Empty);
			}
		}
		return base.handleUp(tID,tPosition);
	}

	public void createLevelNotification(string title, string body, string customULSprite = "")
	{
		// Resetting the slam stack and destroying objects lets repeated calls replace the content
		// rather than pile it up.
		_hSlamIntroStack = 0;
		destructObjects();
		MGBaseObject hSlam = null;
		// The default empty string means no custom banner; any other value is used as a sprite
		// name and stretched to 1.1 times the screen width.
		if(customULSprite!=String.Empty){
			hSlam = addHorizontalSlamItem(customULSprite,new Vector3(0,0,15),-1);
			hSlam.s = rightBorder*2/hSlam.baseW*1.1f;
			hSlam.sy *= 0.85f;
		}

		MGBaseObject hSlam2 = addHorizontalSlamItem("g256Square", new Vector3(0,0,25),-1);
		MGMeshUtil.setMeshColor(hSlam2,new Color(0,0,0,0.75f),false);
		// As with the main menu bulletin, this evaluates to twice the screen in each axis, so the
		// 75% black dims everything.
		hSlam2.sx = rightBorder*2 / 256f*2;
		hSlam2.sy = topBorder*2 / 256f*2;
		
		
		MGTextField eLevel = createText(title, MGTextField.hAlign.center, MGTextField.vAlign.center,null,null,64);
		eLevel.y = 25;
		
		UnityEngine.UI.Shadow eLevelShadow = eLevel.gameObject.AddComponent<UnityEngine.UI.Shadow>();
		eLevelShadow.effectColor = new Color(0,0,0,0.5f);
		eLevelShadow.effectDistance = new Vector2(2.5f,-4);
		
		MGTextField eBody = createText(body, MGTextField.hAlign.center, MGTextField.vAlign.center,null,null,48);
		// The body sits under the title, separated by both half-heights plus an 8-unit gap.
		eBody.y = eLevel.y - eLevel.h2-eBody.h2 - 8;
		

		UnityEngine.UI.Shadow eBodyShadow = eBody.gameObject.AddComponent<UnityEngine.UI.Shadow>();
		eBodyShadow.effectColor = new Color(0,0,0,0.5f);
		eBodyShadow.effectDistance = new Vector2(2.5f,-4);
	}
	
	public void createCarNotification(GE_PlayerCar car)
	{
		_hSlamIntroStack = 0;
		destructObjects();
		MGBaseObject hSlam = addHorizontalSlamItem("g256Square",new Vector3(0,0,15),-1);
		MGMeshUtil.setMeshColor(hSlam,GE_Assets.instance.color_UI_darkGrey,false);
		hSlam.sx = rightBorder*2/hSlam.baseW*1.1f;
		hSlam.sy = 1;
		
		MGBaseObject hSlam2 = addHorizontalSlamItem("g256Square", new Vector3(0,0,25),-1);
		MGMeshUtil.setMeshColor(hSlam2,new Color(0,0,0,0.75f),false);
		hSlam2.sx = rightBorder*2 / 256f*2;
		hSlam2.sy = topBorder*2 / 256f*2;
		
		
		MGTextField eLevel = createText(GE_CopyDeck.NewCarUnlocked, MGTextField.hAlign.left, MGTextField.vAlign.center,null,null,64);
		eLevel.ly = -35;
		eLevel.lx = -hSlam.w*0.4f;
		
		UnityEngine.UI.Shadow eLevelShadow = eLevel.gameObject.AddComponent<UnityEngine.UI.Shadow>();
		eLevelShadow.effectColor = new Color(0,0,0,0.5f);
		eLevelShadow.effectDistance = new Vector2(2.5f,-4);
		
		MGTextField eBody = createText(car.carDisplayName, MGTextField.hAlign.left, MGTextField.vAlign.center,null,null,48);
		eBody.y = eLevel.y - eLevel.h2-eBody.h2 - 8;
		eBody.lx = eLevel.lx;

		UnityEngine.UI.Shadow eBodyShadow = eBody.gameObject.AddComponent<UnityEngine.UI.Shadow>();
		eBodyShadow.effectColor = new Color(0,0,0,0.5f);
		eBodyShadow.effectDistance = new Vector2(2.5f,-4);

		MGBaseObject carMount = addHorizontalSlamItem("g256Square", new Vector3(0,0,25),-1);
		MGMeshUtil.setMeshColor(carMount,new Color(0,0,0,0),false);
		// Clones the given car for display. The script and collider are disabled so the copy stays
		// inert. It is parented to a fully transparent slam item so it moves with the slam
		// animation, and it is moved to the "MGUI" layer.
		GE_PlayerCar carDisplay =  createObj<GE_PlayerCar>(car.transform);
		carDisplay.enabled = false;
		carDisplay.colliderObj.SetActive(false);
		carDisplay.transform.parent = carMount.transform;
		carDisplay.transform.localPosition = new Vector3(210,-60,-275);
		carDisplay.transform.localRotation = Quaternion.Euler(5,200,15);
		carDisplay.s = 100;
		MGTools.recursiveLayerChange(carDisplay.transform,"MGUI");
	}
	
	public override void Update ()
	{
		base.Update ();
		// Uses MGTime.deltaTime, not Unity's Time, for the click delay.
		_clickTimer+=MGTime.deltaTime;
	}
}
