/*
 * Holds time-trial state as a singleton and turns MainScript events into messages and score
 * changes. The constructor sets the start time to TOTAL_TIME (240 seconds), and OnGameStart copies
 * it into MainScript.currentTime and resets the pot streak and the rack counter. A cue ball in a
 * hole costs two points in both score arrays at the gameOverCounter slot, and then the cue ball is
 * returned.
 */
using UnityEngine;

public class TimeTrialMode
{
	internal const int TOTAL_TIME = 240;
	private int currentTime;
	private int backToBackPots;
	private bool timerStarted;
	private int gameStartTime;
	private int currentRackNum;
	private MainScript mSC;

	internal float scoreMultiplier
	{
		get;
		private set;
	}

	public static TimeTrialMode instance
	{
		get;
		private set;
	}

	internal TimeTrialMode(MainScript mainScript)
	{
		mSC = mainScript;
		instance = this;
		gameStartTime = TOTAL_TIME;
		scoreMultiplier = 1f;
	}

	internal void TimeTrialUpdate()
	{
		mSC.CheatsUpdate();
	}

	internal void OnBallStand()
	{
		if (instance != null)
		{
			if (mSC.nextFrames.Length == 0)
			{
				MainScript.countCueGetInHandCalls++;
			}
			// The hint shows only while this counter is zero; raising it first stops the hint from
			// repeating.
			if (MainScript.showMessageBoxCalled == 0)
			{
				MainScript.showMessageBoxCalled++;
				if (GameManager.IsTimeTrial())
				{
					mSC.FuncShowTextMsgTween(mSC.textMsg, "~" + MainScript.currentTime + " seconds left~");
				}
				// This check is separate from the time-trial one, so the time message can be
				// followed at once by one of the two messages below.
				if (GameManager.IsCarrom())
				{
					mSC.FuncShowTextMsgTween(mSC.textMsg, "~Checker switches turn~");
				}
				else
				{
					mSC.FuncShowTextMsgTween(mSC.textMsg, "~Red pots: Spot all colours for a new red~");
				}
			}
		}
	}

	internal void OnBallHit()
	{
	}

	internal void OnCueBallEnterHole()
	{
		if (instance != null)
		{
			mSC.scoreArray[mSC.gameOverCounter] -= 2;
			mSC.scoreArraySwitch[mSC.gameOverCounter] -= 2;
			mSC.FuncShowTextMsgTween(mSC.textMsg, "Oops, the cue ball is in the hole. You lose TWO points");
			mSC.StartCoroutine(mSC.WaitAndMoveCueBallBackToStart());
		}
	}

	internal void OnEnterHolesTrigger(int ballNum)
	{
		if (instance != null)
		{
			mSC.FuncShowTextMsgTween(mSC.textMsg, "Red pots: Spot all colours for a new red");
		}
	}

	internal void OnEnterHolesTriggerCarrom(int ballNum)
	{
		if (instance != null)
		{
			if (GameManager.IsCarrom())
			{
				mSC.FuncShowTextMsgTween(mSC.textMsg, "Pot black checker");
			}
		}
	}

	internal void OnGameStart()
	{
		if (instance != null)
		{
			ConfigData.AddDefaultWhatsNew("You start with " + gameStartTime + " seconds left");
			MainScript.currentTime = gameStartTime;
			backToBackPots = 0;
			currentRackNum = 1;
		}
	}
}
