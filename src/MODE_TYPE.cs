/// <summary>
/// Session kinds: against CPU or human, practice, timed, matrix or challenges.
/// </summary>
public enum MODE_TYPE
{
	VS_CPU,
	VS_HUMAN,
	PRACTICE,
	TIME_TRIAL,
	MATRIX,
	CHALLENGES
}
