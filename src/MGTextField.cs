using System;
using UnityEngine;

/// <summary>
/// A text object; the font renderer is the engine's, so its size comes from placeholder metrics:
/// half the font size a character, wrapped at the wrap width.
/// </summary>
public class MGTextField : MGBaseObject
{
	public enum hAlign { left, center }
	public enum vAlign { center }

	public static Font defaultFont;
	public string text;
	public Font font;

	public void setText(string newText, Font newFont, float size, float wrapWidth)
	{
		text = newText;
		font = newFont;
		baseW = text.Length*size*0.5f;
		int lines = 1;
		if(wrapWidth>0 && baseW>wrapWidth)
		{
			lines = (int)Math.Ceiling(baseW/wrapWidth);
			baseW = wrapWidth;
		}
		baseH = lines*size;
	}

	public void setColor(Color c)
	{
		color = c;
	}
}
