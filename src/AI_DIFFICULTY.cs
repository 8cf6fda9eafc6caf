/// <summary>
/// Difficulty levels for the computer opponent; stored in SaveBlock.aiDifficulty.
/// </summary>
public enum AI_DIFFICULTY
{
	EASY,
	MEDIUM,
	HARD
}
