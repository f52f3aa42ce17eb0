/*
 * Builds the main menu around a 3D model of the player's selected car, which eases across from off
 * to one side. createScreenArrangement runs once per screen build. It may preload cars, set the
 * menu music, spawn the car and camera, show a server bulletin, and lay out the play, icon and
 * link buttons. Update then moves the car and spins its wheels each frame. If no car model can be
 * resolved, setup stops early and the car selector opens instead; car stays null, so Update skips
 * the animation.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_Screen_MainMenu : UI_Screen_Thumbdrift_Base
{	
	/// <summary>
	/// Camera instance created from GE_Assets.carCam, placed 100 units below the top border.
	/// </summary>
	MGBaseObject _carCam;
	/// <summary>
	/// Menu-only copy of the selected car. It stays null if setup aborts, and Update checks for
	/// that.
	/// </summary>
	GE_PlayerCar car;
	/// <summary>
	/// The car spawns at this local position and Update slerps it toward carEndPos, so only x
	/// changes: from -135 to 28.
	/// </summary>
	Vector3 carStartPos = new Vector3(-135,805,234);
	Vector3 carEndPos = new Vector3(28,805,234);
	
	
	/// <summary>
	/// Base arrangement runs first so borders and helpers are ready before anything is placed. The
	/// rest of the method runs in one pass. The order of the early return and the flag set on
	/// hasVisitedMainMenu matters.
	/// </summary>
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		// May open the car selector, but setup carries on building this screen either way.
		resetAnimationData();

		UnlockPewDiePieCar();

		//if we didnt load anything, preload the most used car and their current
		if(GE_Assets.instance.loadedCarsList.Count<2 && !GE_Main.instance.hasVisitedMainMenu)
		{
			// The most used car is always requested. The selected car is added when one is set, so
			// the list can hold one or two IDs.
			List<String> forceLoad = new List<string>(new String[]{GE_GameSettings.mostUsedCarID});
			if(GE_GameSettings.selectedCar != null)
				forceLoad.Add(GE_GameSettings.selectedCar);
			GE_Assets.instance.LoadCars(false,forceLoad,false,String.Empty);
		}

		// Set after the preload check, so the preload above runs only on the first menu visit of
		// this GE_Main instance.
		GE_Main.instance.hasVisitedMainMenu = true;


		// The stored value defaults to 1, so music is on until a zero is saved.
		if(MGLocalStorage.getInt("musicOn",1)>0)
		{
			MGSoundManager.instance.setMusic("td_menuloop",true);
			MGSoundManager.instance.ChangeMusicVolume(0.6f);
		}
		else
		{
			MGSoundManager.instance.ChangeMusicVolume(0);
		}


		animatedUIEnabledOnNewObjects = true;
		_bgExposureMax = 0.5f;
		
		Transform carTransform = null;
		// The selected car is used only if it is already loaded; otherwise the default car asset
		// is the fallback.
		if(GE_Assets.instance.loadedCars.ContainsKey(GE_GameSettings.selectedCar))
		{
			carTransform = GE_Assets.instance.loadedCars[GE_GameSettings.selectedCar].transform;
		}
		else
		{
			carTransform = GE_Assets.instance.defaultCar;
		}
		
		// Both lookups can come up empty. Building the rest of the screen without a car would fail
		// on car's members, so this aborts.
		if(carTransform==null)
		{
			Debug.LogError("### selected car could not be found, returning to car selector");
			MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>(String.Empty);
			return;
		}
		
		
		car = createObj<GE_PlayerCar>(carTransform);
		car.w_model_fl_parent.transform.localEulerAngles = new Vector3(0,-45,0);

		// Moves the whole hierarchy onto the "carUI" layer, presumably the one the car camera
		// draws.
		MGTools.recursiveLayerChange(car.transform,"carUI");
		
		// The UI copy doesn't need this collider component, so it is removed.
		GameObject.Destroy(car.gameObject.GetComponent<GE_InvisCollider>());
		
		car.isInUI = true;

		car.transform.localPosition = carStartPos;
		car.transform.localEulerAngles = new Vector3(314,335,19);
		car.transform.localScale = Vector3.one*45;
		
		car.spinWheels = true;
		
		if (car.showSmokeInMainMenu)
		{
			MGBaseObject smoke = createObj(GE_Assets.instance.uiSmokeParticles);
			// Parenting to the rear wheel first lets the offset and rotation below be given in
			// that wheel's local frame.
			smoke.transform.parent = car.w_model_rl.transform;
			smoke.transform.localPosition = new Vector3(0, -0.15f, -0.1f);
			smoke.transform.localEulerAngles = new Vector3(0, 310, 0);
			
			smoke.transform.localScale = Vector3.one;
			// Unity keeps world position when the parent changes, so the smoke stays where it was
			// placed but no longer turns with the spinning wheel.
			smoke.transform.parent = smoke.transform.parent.parent;
		}
		
		
		float zOffset = -1130;
		if(Screen.width>Screen.height) //horizontal
		{
			float wRatio = (float)Screen.height/Screen.width;
			zOffset = zOffset * wRatio;
		}
		
		_carCam = createObj(GE_Assets.instance.carCam);
		_carCam.y = topBorder-100;
	
		_carCam.GetComponent<Camera>().fieldOfView = 70;

		// Landscape phone gives 0.75, landscape tablet 1.25, portrait phone 0.75, and portrait
		// tablet keeps 1.
		float uiScale = 1;
		if(Screen.width>Screen.height)
		{
			if(!MGDeviceData.isTablet)
			{
				uiScale = 0.75f;
			}
			else
			{
				uiScale = 1.25f;
			}
		}
		else
		{
			if(!MGDeviceData.isTablet)
			{
				uiScale = 0.75f;	
			}
		}

		// The bulletin appears only when the server data holds a non-empty title.
		if(MGServerData.instance.getString("bulletinTitle",String.Empty)!=String.Empty)
		{
			MGBaseObject trimmingBanner = addHorizontalSlamItem("g256Square", new Vector3(0,topBorder-200,-25), -1);
			MGMeshUtil.setMeshColor(trimmingBanner,new Color(0,0,0,0.5f),false);
			// The sprite is 256 wide and the expression evaluates left to right, so the width
			// comes out at twice the screen: rightBorder 512 gives 1024/256*2 = 8, and 256*8 =
			// 2048.
			trimmingBanner.sx = rightBorder*2 / 256f*2;
			trimmingBanner.sy = 1;
			trimmingBanner.z = -25;

			// The bulletin texts are created with slide-in animation off; it is switched back on
			// once both texts exist.
			animatedUIEnabledOnNewObjects=false;
			MGTextField dText = createText(MGServerData.instance.getString("bulletinTitle",String.Empty), MGTextField.hAlign.left,MGTextField.vAlign.center,GE_Assets.instance.color_UI_beige,null,48,0);
			Debug.Log("-hslam.w2: "+(-trimmingBanner.w2));
			dText.x = leftBorder+25;
			dText.y = topBorder-210;
			dText.z = -30;

			MGTextField dText2 = createText(MGServerData.instance.getString("bulletinBody",String.Empty), MGTextField.hAlign.left,MGTextField.vAlign.center,GE_Assets.instance.color_UI_beige,null,36,rightBorder*1.1f);
			dText2.x = leftBorder+30;
			// Stacks the body under the title: half-heights of both plus a 10-unit gap.
			dText2.y = dText.y - dText.h2 - dText2.h2 - 10;
			dText2.z = -35;
			animatedUIEnabledOnNewObjects=true;

			MGLocalStorage.setString("bulletinTitle","");
			MGLocalStorage.setString("bulletinBody","");
		}


		MGBaseObject startButtonBg = addHorizontalSlamItem("gBtnplayBase", new Vector3(0,-270,0),-1);
		startButtonBg.rz = MathLib.degreesToRadians(10);
		startButtonBg.sx*=3;
		// The slanted base is the touch target for starting play; the icon sprite on top carries
		// no interaction.
		setObjectInteraction(startButtonBg,handleStartBtn,MGUIInteraction.interactionPhase.all,1.33f);

		MGBaseObject startButton = createSprite("gBtnPlayIcon");
		startButton.y = -250;

		MGBaseObject logo = createSprite("gMainLogo");
		logo.y = 140;
		logo.s = 0.75f;
		logo.x -= 130*logo.s;
		
		float bumperPadding = 150;

		MGButton trophyButton = createButtonSprite("gBtnTrophy",typeof(UI_Screen_GameSocial));
		trophyButton.s = uiScale*0.75f;
		// The four icon buttons sit at 0.2, 0.4, 0.6 and 0.8 of the screen width, and both terms
		// are scaled by uiScale. With borders -512/512 and uiScale 0.75, the trophy button lands
		// at -384 + 1024*0.2*0.75 = -230.4.
		trophyButton.x = leftBorder*uiScale + (rightBorder-leftBorder) *0.2f*uiScale;
		trophyButton.y = bottomBorder+trophyButton.h2+bumperPadding;

		MGButton cogButton = createButtonSprite("gBtnCog",typeof(UI_Screen_Settings));

		cogButton.s = uiScale*0.75f;
		cogButton.x = leftBorder*uiScale + (rightBorder-leftBorder) * 0.4f * uiScale;
		// Every icon button uses trophyButton.h2 for its height offset, so all four share one row.
		cogButton.y = bottomBorder+trophyButton.h2+bumperPadding;
		
		MGButton aboutButton = createButtonSprite("gBtnAbout",typeof(UI_Screen_About));
		aboutButton.s = uiScale*0.75f;
		aboutButton.x = leftBorder*uiScale + (rightBorder-leftBorder) * 0.6f*uiScale;
		aboutButton.y = bottomBorder+trophyButton.h2+bumperPadding;

		MGButton tutorialButton = createButtonSprite("gBtnTrailer",handleTutorialClick);
		tutorialButton.s = uiScale*0.75f;
		tutorialButton.x = leftBorder*uiScale + (rightBorder-leftBorder) *0.8f*uiScale;
		tutorialButton.y = bottomBorder+trophyButton.h2+bumperPadding;

		// defaultFont is static and is picked up by createLabeledButtonSprite. It is switched to
		// the other font right after, so later text uses that one.
		MGTextField.defaultFont = GE_Assets.instance.font_DINAlternateBold;
		MGButton moreGames = createLabeledButtonSprite(GE_CopyDeck.ViewMoreCALVAVEXGames, "gRectangleBtn",handleMoreGames);
		if(!MGDeviceData.isTablet)
		{
			moreGames.s = 0.65f;
		}
		moreGames.label.rz = 0;
		moreGames.label.s = 0.8f;
		moreGames.y = bottomBorder+moreGames.h2+50;
		MGTextField.defaultFont = GE_Assets.instance.font_robotoCondensedBI;
	}
	
	void handleTutorialClick(MGUIInteraction uii=null)
	{
		GE_Analytics.Linkout("tutorial video");
		Debug.Log("Open video link: "+GE_GameSettings.tutorialVideoURL);
		Application.OpenURL("http://"+GE_GameSettings.tutorialVideoURL);
	}

	void handleBetaShow(MGUIInteraction uii=null)
	{
		MGTextField dText = createText("BETA BUILD",MGTextField.hAlign.center,MGTextField.vAlign.center,null,GE_Assets.instance.font_DINAlternateBold,72);
		dText.transform.rotation = Quaternion.identity;
		dText.y = topBorder - dText.h2-10;
		
		MGTextField dText2 = createText("version: "+GE_Main.instance.vnum,MGTextField.hAlign.center,MGTextField.vAlign.center,null,GE_Assets.instance.font_DINAlternateBold,42);
		dText2.transform.rotation = Quaternion.identity;
		dText2.s = 0.5f;
		dText2.y = topBorder - dText2.h2 - 5;
		dText2.x = rightBorder - dText2.w2-45;
		dText2.setColor(Color.black);
	}
	
	void handleMoreGames(MGUIInteraction uii)
	{
		GE_Analytics.Linkout("more games");
		Application.OpenURL("http://www.studio.example/games");
	}

	void showUpdateRequiredOverlay()
	{
	}

	void showUpdateAppreciationOverlay()
	{
	}
	
	/// <summary>
	/// The first branch, taken when no first car is unlocked, opens the loading car selector in
	/// "firstTime" mode. If the tutorial is unplayed, it starts directly when the selected car is
	/// loaded; otherwise the car must be loaded first. Any other case goes to level select.
	/// </summary>
	void handleStartBtn(MGUIInteraction uii)
	{
		if(MGLocalStorage.getInt("didUnlockFirstCar",0)==0)
		{
			MGMenuSystem.instance.openUIScreen<UI_Screen_LoadingCarSelect>("firstTime");
		}
		else if(!GE_GameSettings.hasPlayedTutorial)
		{
			if(GE_Assets.instance.loadedCars.ContainsKey(GE_GameSettings.selectedCar))
			{
				GE_Main.instance.startLevel(LEVEL_TYPE.tutorial);
			}
			else
			{
				MGMenuSystem.instance.openUIScreen<UI_Screen_LoadingCarSelect>(String.Empty);
			}
		}
		else
		{
			MGMenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>(String.Empty);
		}
	}
	
	void removeAds(MGUIInteraction uii)
	{
	}
	
	public override void Update ()
	{
		base.Update ();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}

		if(car!=null)
		{
			// Using deltaTime*8 as the slerp factor closes a fixed fraction of the remaining
			// distance each frame, so the car eases into carEndPos and slows as it arrives.
			car.transform.localPosition = Vector3.Slerp(car.transform.localPosition,carEndPos,Time.deltaTime*8);
			car.MenuSpinWheels();
		}
	}

	void UnlockFreeYoutuberCars()
	{
		// The flag is saved before the grant: 5000 coins, plus every car marked unlocksYouTuber
		// and its specialUnlockID key.
		if(MGLocalStorage.getInt("didGiveYTBonus",0)==0)
		{
			Debug.Log("YOUTUBER car unlock begin");
			MGLocalStorage.setInt("didGiveYTBonus",1);
			GE_GameSettings.addCoins(5000);
			foreach(DataTypes.Cars car in Data.Cars)
			{
				if(car.unlocksYouTuber)
				{
					Debug.Log("YOUTUBER unlockCar: "+car.id);
					GE_GameSettings.unlockCar(car.DataID);
					if(!string.IsNullOrEmpty(car.specialUnlockID)){
						MGLocalStorage.setInt(car.specialUnlockID,1);
					}
				}
			}
		}else{
			Debug.Log("YOUTUBER car unlock already done");
			// Later runs grant no coins. They only re-unlock marked cars that are no longer owned.
			foreach(DataTypes.Cars car in Data.Cars)
			{
				if(car.unlocksYouTuber)
				{
					Debug.Log("\t"+car.DataID+" unlocked? "+GE_GameSettings.isCarOwned(car.DataID));
					if(!GE_GameSettings.isCarOwned(car.DataID)){
						Debug.Log("YOUTUBER unlockCar: "+car.id);
						GE_GameSettings.unlockCar(car.DataID);
					}
				}
			}
		}
	}
	
	void UnlockPewDiePieCar()
	{
		// Only players who already own at least one car and lack this specific Data.Cars entry are
		// sent to the car selector, with that car's DataID as the argument.
		if(!GE_GameSettings.isCarOwned(Data.Cars.PewDiePie.DataID) && GE_GameSettings.numCarsOwned > 0)
		{
			MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>(Data.Cars.PewDiePie.DataID);
		}
	}
}
