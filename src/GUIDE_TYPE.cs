/// <summary>
/// Aiming guide lengths from none to long; SaveBlock.guideType keeps the choice.
/// </summary>
public enum GUIDE_TYPE
{
	NO,
	MED,
	FULL,
	LONG
}
