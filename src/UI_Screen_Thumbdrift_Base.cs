using UnityEngine;

/// <summary>
/// Base of the game's screens: menu music, a background that fades in, slam-in items and the back button.
/// </summary>
public class UI_Screen_Thumbdrift_Base : MGUIScreen
{
	protected bool _triggerMenuMusic = true;
	protected bool _useBG = true;
	protected float _bgExposureMax = 1;
	protected int _hSlamIntroStack;
	MGBaseObject _bg;

	public override void init()
	{
		base.init();
		if(_triggerMenuMusic)
			MGSoundManager.instance.setMusic("td_menuloop",true);
	}

	protected override void createScreenArrangement()
	{
		if(_useBG)
		{
			_bg = createSpriteInPlace("gMenuBG");
			_bg.s = (topBorder-bottomBorder)/_bg.baseW;
			_bg.z = 100;
			MGMeshUtil.setMeshColor(_bg,Color.black,false);
		}
	}

	public override void Update()
	{
		base.Update();
		if(_bg!=null && _bg.color.r<_bgExposureMax)
		{
			float exposure = System.Math.Min(_bgExposureMax,_bg.color.r+MGTime.deltaTime);
			MGMeshUtil.setMeshColor(_bg,new Color(exposure,exposure,exposure),false);
		}
	}

	protected MGBaseObject addHorizontalSlamItem(string sprite, Vector3 pos, int dir)
	{
		MGBaseObject item = createSpriteInPlace(sprite);
		item.transform.localPosition = pos;
		animateIn(item,dir,_hSlamIntroStack*0.1f);
		_hSlamIntroStack++;
		return item;
	}

	// Made without the pop-in intro, whatever animatedUIEnabledOnNewObjects says.
	MGBaseObject createSpriteInPlace(string sprite)
	{
		bool animated = animatedUIEnabledOnNewObjects;
		animatedUIEnabledOnNewObjects = false;
		MGBaseObject item = createSprite(sprite);
		animatedUIEnabledOnNewObjects = animated;
		return item;
	}

	protected void createBackBtn()
	{
		MGButton backButton = createButtonSprite("gBtnBack",uii => MGMenuSystem.instance.goBack());
		backButton.s = 0.5f;
		backButton.x = leftBorder+backButton.w2+20;
		backButton.y = topBorder-backButton.h2-20;
	}
}
