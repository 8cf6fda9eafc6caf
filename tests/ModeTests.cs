/*
 * Drives the matrix and time-trial handlers through MainScript and checks the text, flags, scores
 * and ball positions they leave. StartGame clears the static host and the static MainScript flags
 * before building each game, because all tests share them. The Host collection runs these tests
 * one at a time with the consent tests. Frame counts turn into time at 0.02 s per frame, so a wait
 * of 50 frames is one second.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The matrix and time trial modes, through a MainScript on its object started by the frame loop.
/// </summary>
[Collection("Host")]
public class ModeTests
{
	/// <summary>
	/// 102 frames at 0.02 s each is 2.04 s.
	/// </summary>
	private const int MESSAGE_FRAMES = 102; // just over the 2 seconds that a message shows

	/// <summary>
	/// A refused URL makes the consent check fail fast without a network. The one frame runs Start,
	/// which writes the opening what's-new line.
	/// </summary>
	private static MainScript StartGame(MODE_TYPE modeType, GAME_MODE gameMode = GAME_MODE.EIGHT_BALL)
	{
		Host.Clear();
		MainScript.bControlEnabled = false;
		MainScript.bShowGuiBallsFlag = false;
		MainScript.showMessageBoxCalled = 0;
		MainScript mainScript = Scenes.Game(modeType, gameMode, ConsentTests.RefusedUrl());
		Host.RunFrames(1);
		return mainScript;
	}

	[Fact]
	public void MatrixStartsWithItsLivesAndLosesWhenBallOneUsesTheLast()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		// ^1 is the last entry in the list.
		Assert.Equal("Matrix mode: Pot balls in order. Total lives: 1", ConfigData.defaultWhatsNew[^1]);

		// Potting ball 9 leaves the single life; potting ball 1 next takes it and loses the game.
		MatrixMode.instance.OnEnterHolesTrigger(9);
		Assert.Equal("1", mainScript.guiRightSideText.text);
		Assert.False(mainScript.wonByMatrixGameOver);

		MatrixMode.instance.OnEnterHolesTrigger(1);
		Assert.Equal("0", mainScript.guiRightSideText.text);
		Assert.True(mainScript.wonByMatrixGameOver);
	}

	[Theory]
	[InlineData(9, true, "You'll need to pot lower value coloured ball(s) in the future before you can pot this ball")]
	[InlineData(9, false, "You have to pot red balls and low value coloured balls before you can pot these coloured balls")]
	[InlineData(2, false, "You have to pot low value coloured balls before you can pot Blue balls")]
	public void MatrixPotShowsItsMessage(int ballNum, bool controlEnabled, string message)
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		// The control flag selects which of the two messages ball 9 shows.
		MainScript.bControlEnabled = controlEnabled;
		MatrixMode.instance.OnEnterHolesTrigger(ballNum);
		Assert.Equal(message, mainScript.textMsg.text);
		Assert.True(mainScript.textMsg.gameObject.activeSelf);
		Host.RunFrames(MESSAGE_FRAMES);
		Assert.False(mainScript.textMsg.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(GAME_MODE.EIGHT_BALL, 1f, -16.5f)]
	[InlineData(GAME_MODE.SNOOKER, 1f, 12f)]
	[InlineData(GAME_MODE.CARROM, 1.25f, -16.5f)]
	public void MatrixCueBallInAHoleGoesBackToItsStartAfterAWait(GAME_MODE gameMode, float y, float z)
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX, gameMode);
		// y = -1 is below the table. After 10 frames (0.2 s) the ball has not moved; by 60 frames
		// (1.2 s) it sits at the start spot for that game mode.
		Vector3 hole = new Vector3(24f, -1f, -12f);
		mainScript.trans[0].position = hole;
		MatrixMode.instance.OnCueBallEnterHole();
		Assert.Equal("Oops, the cue ball is in the hole. You lose one point", mainScript.textMsg.text);
		Host.RunFrames(10);
		Assert.Equal(hole, mainScript.trans[0].position);
		Host.RunFrames(50);
		Assert.Equal(new Vector3(0f, y, z), mainScript.trans[0].position);
	}

	[Fact]
	public void MatrixBallStandSetsThePotRatioAndCatchesAColourBallJustDropped()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		// Balls 3 and 4 drop before a frame, so that frame marks them off the table. Balls 1 and
		// 10 drop after it, so OnBallStand still counts only 2 of 15, about 0.13333 to 5 places,
		// yet still reacts to ball 10.
		mainScript.trans[3].position = new Vector3(0f, -1f, 0f);
		mainScript.trans[4].position = new Vector3(0f, -1f, 0f);
		Host.RunFrames(1);
		mainScript.trans[1].position = new Vector3(0f, -1f, 0f);
		mainScript.trans[10].position = new Vector3(0f, -1f, 0f);
		MatrixMode.instance.OnBallStand();
		Assert.Equal(2f / 15f, MatrixStats.matrixPotRatio, 5);
		Assert.Equal("Colour balls can only be potted by first potting a red ball!", mainScript.textMsg.text);

		// The next frame marks ball 10 off. Once the message has expired, a second OnBallStand
		// shows nothing.
		Host.RunFrames(1);
		Assert.False(mainScript.ballOnTop[10]);
		Host.RunFrames(MESSAGE_FRAMES);
		MatrixMode.instance.OnBallStand();
		Assert.False(mainScript.textMsg.gameObject.activeSelf);
	}

	[Fact]
	public void MatrixShowHideUIRunsOnlyWhenTheTopBarMatches()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		MatrixMode matrix = MatrixMode.instance;
		matrix.MatrixBallNumBtnPointer(true);
		mainScript.ballOnTop[5] = false;

		// With guiTop[1] shown, ShowHideUI(false) leaves ball 9's top in place. With it hidden,
		// the call hides ball 9's top and display but not ball 8's.
		matrix.ShowHideUI(false);
		Assert.True(mainScript.guiTop[9].gameObject.activeSelf);

		mainScript.guiTop[1].gameObject.SetActive(false);
		matrix.ShowHideUI(false);
		Assert.False(mainScript.guiTop[9].gameObject.activeSelf);
		Assert.False(mainScript.guiBallsDisp[9].activeSelf);
		Assert.True(mainScript.guiTop[8].gameObject.activeSelf);

		mainScript.guiTop[1].gameObject.SetActive(true);
		// With guiTop[1] shown again, ShowHideUI(true) brings ball 9 back, marks ball 5 on the
		// table and shows the one life.
		matrix.ShowHideUI(true);
		Assert.True(mainScript.guiTop[9].gameObject.activeSelf);
		Assert.True(mainScript.guiBallsDisp[9].activeSelf);
		Assert.True(mainScript.ballOnTop[5]);
		Assert.Equal("1", mainScript.guiRightSideText.text);
	}

	[Fact]
	public void MatrixBallNumbersToggleOnlyWhileTheGuiBallsFlagIsOff()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		// Passing false hides the number displays of balls 1 to 15 and keeps the cue ball's.
		MatrixMode.instance.MatrixBallNumBtnPointer(false);
		Assert.False(mainScript.guiBallsDisp[1].activeSelf);
		Assert.False(mainScript.guiBallsDisp[15].activeSelf);
		Assert.True(mainScript.guiBallsDisp[0].activeSelf);

		// With the flag on, the toggle does nothing, so ball 1 stays hidden.
		MainScript.bShowGuiBallsFlag = true;
		MatrixMode.instance.MatrixBallNumBtnPointer(true);
		Assert.False(mainScript.guiBallsDisp[1].activeSelf);
	}

	[Fact]
	public void MatrixResetRestoresBallsTwelveFourteenAndFifteen()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		MatrixMode.instance.MatrixBallNumBtnPointer(false);
		// Ball 13 is also taken off, but the reset restores only balls 12, 14 and 15.
		foreach (int ball in new[] { 12, 13, 14, 15 })
		{
			mainScript.ballOnTop[ball] = false;
		}
		MatrixMode.instance.ResetGuiBallDisp();
		Assert.True(mainScript.guiBallsDisp[12].activeSelf && mainScript.ballOnTop[12]);
		Assert.True(mainScript.guiBallsDisp[14].activeSelf && mainScript.guiBallsDisp[15].activeSelf);
		Assert.False(mainScript.guiBallsDisp[13].activeSelf || mainScript.ballOnTop[13]);
	}

	[Fact]
	public void MatrixKeepsBallOnTopInStepWithTheTableEachFrame()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		Assert.True(mainScript.ballOnTop[5]);
		// A height of -0.2 counts as off the table and -0.1 as on, and each frame updates
		// ballOnTop.
		mainScript.trans[5].position = new Vector3(0f, -0.2f, 0f);
		Host.RunFrames(1);
		Assert.False(mainScript.ballOnTop[5]);
		mainScript.trans[5].position = new Vector3(0f, -0.1f, 0f);
		Host.RunFrames(1);
		Assert.True(mainScript.ballOnTop[5]);
	}

	[Fact]
	public void MatrixHandlerDoesNothingWhileNoMatrixGameRuns()
	{
		MainScript mainScript = StartGame(MODE_TYPE.MATRIX);
		MatrixMode matrix = MatrixMode.instance;
		// This clears the static instance while keeping a reference, so the calls below run on a
		// handler with no matrix game running.
		typeof(MatrixMode).GetProperty("instance").SetValue(null, null);
		mainScript.trans[0].position = new Vector3(24f, -1f, -12f);

		matrix.OnEnterHolesTrigger(1);
		matrix.OnCueBallEnterHole();
		matrix.MatrixBallNumBtnPointer(false);
		Host.RunFrames(60);

		Assert.False(mainScript.wonByMatrixGameOver);
		Assert.Null(mainScript.textMsg.text);
		Assert.True(mainScript.guiBallsDisp[1].activeSelf);
		// Unlike the reset test, the cue ball stays at y = -1 after 60 frames.
		Assert.Equal(-1f, mainScript.trans[0].position.y);
	}

	[Fact]
	public void TimeTrialStartsWithTheFullTime()
	{
		StartGame(MODE_TYPE.TIME_TRIAL);
		Assert.Equal(240, MainScript.currentTime);
		Assert.Equal("You start with 240 seconds left", ConfigData.defaultWhatsNew[^1]);
	}

	[Fact]
	public void TimeTrialCueBallInAHoleCostsTwoPointsAndGoesBack()
	{
		MainScript mainScript = StartGame(MODE_TYPE.TIME_TRIAL, GAME_MODE.SNOOKER);
		// Both score arrays start at 5 so that the loss of two points shows in each as 3.
		mainScript.scoreArray[0] = 5;
		mainScript.scoreArraySwitch[0] = 5;
		mainScript.trans[0].position = new Vector3(24f, -1f, -12f);
		TimeTrialMode.instance.OnCueBallEnterHole();
		Assert.Equal(3, mainScript.scoreArray[0]);
		Assert.Equal(3, mainScript.scoreArraySwitch[0]);
		Assert.Equal("Oops, the cue ball is in the hole. You lose TWO points", mainScript.textMsg.text);
		Host.RunFrames(60);
		Assert.Equal(MainScript.CUEBALL_START_SNOOKER_POS, mainScript.trans[0].position);
	}

	[Fact]
	public void TimeTrialHintShowsOnceWithBothMessagesInTurn()
	{
		MainScript mainScript = StartGame(MODE_TYPE.TIME_TRIAL);
		// The count is read first because two OnBallStand calls add 2, although the hint shows
		// only the first time.
		int inHandCalls = MainScript.countCueGetInHandCalls;
		TimeTrialMode.instance.OnBallStand();
		Assert.Equal("~240 seconds left~", mainScript.textMsg.text);
		// Each of the two hint messages lasts about 2 s, and the second follows the first.
		Host.RunFrames(MESSAGE_FRAMES);
		Assert.Equal("~Red pots: Spot all colours for a new red~", mainScript.textMsg.text);
		Host.RunFrames(MESSAGE_FRAMES);
		Assert.False(mainScript.textMsg.gameObject.activeSelf);

		TimeTrialMode.instance.OnBallStand();
		Assert.False(mainScript.textMsg.gameObject.activeSelf);
		Assert.Equal(inHandCalls + 2, MainScript.countCueGetInHandCalls);
	}

	[Fact]
	public void TimeTrialCarromPotAsksForTheBlackChecker()
	{
		MainScript mainScript = StartGame(MODE_TYPE.TIME_TRIAL, GAME_MODE.CARROM);
		// A carrom pot in time trial asks for the black checker.
		TimeTrialMode.instance.OnEnterHolesTriggerCarrom(3);
		Assert.Equal("Pot black checker", mainScript.textMsg.text);
	}
}
