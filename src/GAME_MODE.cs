/// <summary>
/// Game variants a match can use, covering pool, snooker and carrom rules.
/// </summary>
public enum GAME_MODE
{
	EIGHT_BALL,
	NINE_BALL,
	SNOOKER,
	UK_EIGHT_BALL,
	CARROM
}
