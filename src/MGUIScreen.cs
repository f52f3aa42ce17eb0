using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every screen: builds its objects in UI units (screen pixels, (0,0) at the centre),
/// animates them into place and hands released taps to their interactions.
/// </summary>
public class MGUIScreen : MonoBehaviour
{
	class Intro
	{
		public MGBaseObject obj;
		public int dir;
		public float start;
		public bool placed;
		public Vector3 pos, scale;
	}

	public string param;
	protected float leftBorder, rightBorder, bottomBorder, topBorder;
	protected bool animatedUIEnabledOnNewObjects = true;
	List<MGBaseObject> _objects = new List<MGBaseObject>();
	List<MGUIInteraction> _interactions = new List<MGUIInteraction>();
	List<Intro> _intros = new List<Intro>();
	float _time, _introDelay;

	public virtual void init()
	{
		leftBorder = -Screen.width/2f;
		rightBorder = Screen.width/2f;
		bottomBorder = -Screen.height/2f;
		topBorder = Screen.height/2f;
		createScreenArrangement();
	}

	protected virtual void createScreenArrangement()
	{
	}

	// Where the screen puts an object after making it is where its intro ends.
	public virtual void Update()
	{
		_time += MGTime.deltaTime;
		foreach(Intro intro in _intros.ToArray())
		{
			Transform t = intro.obj.transform;
			if(!intro.placed)
			{
				intro.placed = true;
				intro.pos = t.localPosition;
				intro.scale = t.localScale;
			}
			float p = Math.Clamp((_time-intro.start)/0.3f, 0, 1);
			if(intro.dir==0)
				t.localScale = intro.scale*p;
			else
				t.localPosition = intro.pos + new Vector3(intro.dir*(rightBorder-leftBorder)*(1-p), 0, 0);
			if(p>=1)
				_intros.Remove(intro);
		}
	}

	public virtual bool handleUp(int tID, Vector3 tPosition)
	{
		for(int i = _interactions.Count-1; i>=0; i--)
		{
			MGUIInteraction uii = _interactions[i];
			if(Math.Abs(tPosition.x-uii.obj.x) <= uii.obj.w2*uii.hitScale && Math.Abs(tPosition.y-uii.obj.y) <= uii.obj.h2*uii.hitScale)
			{
				uii.tID = tID;
				uii.position = tPosition;
				uii.handler(uii);
				return true;
			}
		}
		return false;
	}

	protected void animateIn(MGBaseObject obj, int dir, float delay)
	{
		_intros.Add(new Intro{obj = obj, dir = dir, start = _time+delay});
	}

	protected void resetAnimationData()
	{
		_introDelay = 0;
	}

	T addObject<T>(GameObject obj) where T : MGBaseObject
	{
		T mgObj = obj.GetComponent<T>() ?? obj.AddComponent<T>();
		obj.transform.parent = transform;
		_objects.Add(mgObj);
		if(animatedUIEnabledOnNewObjects)
		{
			animateIn(mgObj, 0, _introDelay);
			_introDelay += 0.05f;
		}
		return mgObj;
	}

	// Art is missing: every sprite is a blank 256x256 placeholder.
	T addSprite<T>(string name) where T : MGBaseObject
	{
		T sprite = addObject<T>(new GameObject(name));
		sprite.baseW = sprite.baseH = 256;
		return sprite;
	}

	protected MGBaseObject createSprite(string name)
	{
		return addSprite<MGBaseObject>(name);
	}

	protected MGTextField createText(string text, MGTextField.hAlign hAlign, MGTextField.vAlign vAlign, Color? colour, Font font, float size, float wrapWidth = 0)
	{
		MGTextField field = addObject<MGTextField>(new GameObject("MGTextField"));
		field.setText(text, font ?? MGTextField.defaultFont, size, wrapWidth);
		field.setColor(colour ?? Color.white);
		return field;
	}

	protected MGButton createButtonSprite(string name, Type screenType)
	{
		return createButtonSprite(name, uii => MGMenuSystem.instance.openUIScreen(screenType, String.Empty));
	}

	protected MGButton createButtonSprite(string name, MGUIInteraction.interactionHandler handler)
	{
		MGButton button = addSprite<MGButton>(name);
		setObjectInteraction(button, handler, MGUIInteraction.interactionPhase.all, 1);
		return button;
	}

	protected MGButton createLabeledButtonSprite(string label, string name, MGUIInteraction.interactionHandler handler)
	{
		MGButton button = createButtonSprite(name, handler);
		button.label = createText(label, MGTextField.hAlign.center, MGTextField.vAlign.center, null, null, 48);
		button.label.transform.parent = button.transform;
		return button;
	}

	protected MGBaseObject createObj(Transform prefab)
	{
		return createObj<MGBaseObject>(prefab);
	}

	protected T createObj<T>(Transform prefab) where T : MGBaseObject
	{
		return addObject<T>(Instantiate(prefab).gameObject);
	}

	protected void setObjectInteraction(MGBaseObject obj, MGUIInteraction.interactionHandler handler, MGUIInteraction.interactionPhase phase, float hitScale)
	{
		_interactions.Add(new MGUIInteraction{obj = obj, handler = handler, phase = phase, hitScale = hitScale});
	}

	protected void destructObjects()
	{
		foreach(MGBaseObject obj in _objects)
			Destroy(obj.gameObject);
		_objects.Clear();
		_interactions.Clear();
		_intros.Clear();
	}
}
