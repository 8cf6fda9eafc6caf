/// <summary>
/// Identifies which of the two players is to act.
/// </summary>
public enum TURN
{
	PLAYER_1,
	PLAYER_2
}
