/// <summary>
/// A sprite that takes taps, with an optional label on it.
/// </summary>
public class MGButton : MGBaseObject
{
	public MGTextField label;
}
