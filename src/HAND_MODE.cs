/// <summary>
/// Handedness options; SaveBlock.handMode stores them as an array of values.
/// </summary>
public enum HAND_MODE
{
	RIGHT,
	LEFT
}
