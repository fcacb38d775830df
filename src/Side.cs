/// <summary>
/// The screen edge that Align places its object on.
/// </summary>
public enum Side {
	TOP,
	BOTTOM,
	LEFT,
	RIGHT
}
