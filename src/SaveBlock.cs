/*
 * Serializable record of one saved state, holding player identity, per-player choices, settings
 * and lifetime statistics. It has no methods, so other code reads and writes its public fields
 * directly.
 */
using System;

[Serializable]
public class SaveBlock
{
	public string egPlayerID;

	/// <summary>
	/// Array fields are never allocated in this class, so a newly constructed block holds null here
	/// and in every other array.
	/// </summary>
	public string[] playerNames;

	public int[] chosenAvatar;

	public int[] selectedCue;

	public GUIDE_TYPE guideType;

	public bool tapToAimEnabled;

	public bool autoAimEnabled;

	public CONTROLS[] controlMode;

	public HAND_MODE[] handMode;

	public float sensitivityValue;

	public bool soundEnabled;

	public float musicVolVal;

	public AI_DIFFICULTY aiDifficulty;

	public int[] selectedStriker;

	public float crrmPowderVal;

	public int crrmChallUnlocked;

	public int selectedBorder;

	public int selectedTable;

	public int selectedPattern;

	public bool roomEnabled;

	public bool diamondsEnabled;

	public int timePlayed;

	public int gamesPlayedVsCPU;

	public int gamesWonVsCPU;

	public int gamesPlayedVsHuman;

	public int gamesWonVsHuman;

	public int ballsPotted;

	public int ttBestScore;

	public int matrixBestScore;

	public int crrmBestTTScore;

	public int crrmPucksPotted;

	public int snHiBrk;

	public int snHiFrmScr;

	public bool bShowHelp;

	public int snkrRedSelected;
}
