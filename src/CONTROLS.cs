/// <summary>
/// Aiming and striking input schemes; SaveBlock.controlMode holds an array of them.
/// </summary>
public enum CONTROLS
{
	DRAG_N_RELEASE,
	SET_POWER,
	DRAG_CUE,
	POWER_FLICK
}
