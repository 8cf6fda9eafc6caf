public static class GameManager
{
	/// <summary>
	/// The colour of each pool ball, 0 the cue ball; 9 to 15 repeat the colours of 1 to 7.
	/// </summary>
	internal static readonly string[] guiBallCaptions = {
		"White",
		"Yellow", "Blue", "Red", "Purple", "Orange", "Green", "Maroon", "Black",
		"Yellow", "Blue", "Red", "Purple", "Orange", "Green", "Maroon"
	};

	internal static bool IsTimeTrial() => MainScript.instance.modeType == MODE_TYPE.TIME_TRIAL;

	internal static bool IsCarrom() => MainScript.instance.gameMode == GAME_MODE.CARROM;
}
