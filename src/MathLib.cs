using System;

public class MathLib
{
	public static float degreesToRadians(float degrees)
	{
		return degrees*(float)Math.PI/180;
	}
}
