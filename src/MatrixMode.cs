/*
 * Applies matrix-mode rules on top of MainScript's shared ball state. It keeps a singleton
 * instance, counts lives used and balls potted, and drives in-game messages and the UI ball
 * displays. MatrixModeUpdate sets MainScript.ballOnTop for balls 1–15 from their height on each
 * call. OnBallStand, ShowHideUI and ResetGuiBallDisp read or reset those flags. OnGameStart has to
 * run before OnEnterHolesTrigger, because it allocates ballsPottedArray and zeroes usedLives.
 */
using UnityEngine;

public class MatrixMode
{
	private const int DEFAULT_LIVES = 1;
	/// <summary>
	/// Lives spent so far; only ball 1 entering a hole adds one, and never beyond livesLeft.
	/// </summary>
	private int usedLives;
	/// <summary>
	/// Pot counts indexed by ball number; null until OnGameStart allocates it.
	/// </summary>
	private int[] ballsPottedArray;
	private bool bShowMatrixBallUiNums;
	private MainScript mSC;

	internal int livesLeft
	{
		get;
		private set;
	}

	public static MatrixMode instance
	{
		get;
		private set;
	}

	internal MatrixMode(MainScript mainScript)
	{
		mSC = mainScript;
		instance = this;
		livesLeft = DEFAULT_LIVES;
	}

	/// <summary>
	/// Shows the lives not used yet in the in-game value text.
	/// </summary>
	internal void GetLivesLeftText()
	{
		// Example: with DEFAULT_LIVES 1 and no life spent this shows 1, and after one is spent it
		// shows 0.
		mSC.guiRightSideText.text = (livesLeft - usedLives).ToString();
	}

	public void MatrixBallNumBtnPointer(bool v)
	{
		if (instance != null)
		{
			bShowMatrixBallUiNums = v;
			// While the global ball display flag is set, the displays stay as they are and only
			// the local flag changes.
			if (!MainScript.bShowGuiBallsFlag)
			{
				if (v)
				{
					for (int i = 1; i < 16; i++)
					{
						mSC.guiBallsDisp[i].SetActive(true);
					}
				}
				else
				{
					for (int i = 1; i < 16; i++)
					{
						mSC.guiBallsDisp[i].SetActive(false);
					}
				}
			}
		}
	}

	public void MatrixModeUpdate()
	{
		mSC.CheatsUpdate();
		for (int i = 1; i < 16; i++)
		{
			// A height of -0.1 is the threshold: below it a ball counts as off the table top, at
			// or above it as on top. Each check only flips a flag that disagrees with the height.
			if (mSC.trans[i].position.y < -0.1f && mSC.ballOnTop[i])
			{
				mSC.ballOnTop[i] = false;
			}
			if (mSC.trans[i].position.y >= -0.1f && !mSC.ballOnTop[i])
			{
				mSC.ballOnTop[i] = true;
			}
		}
	}

	internal void OnBallStand()
	{
		if (instance != null)
		{
			if (mSC.trans[1].position.y < -0.1f)
			{
				MatrixStats.SetMatrixPotRatio();
			}
			for (int i = 9; i < 16; i++)
			{
				// Only the first of balls 9–15 that has dropped while still flagged on top
				// triggers the message and the cue-ball reset, so one settle gives at most one
				// message.
				if (mSC.trans[i].position.y < -0.1f && mSC.ballOnTop[i])
				{
					mSC.FuncShowTextMsgTween(mSC.textMsg, "Colour balls can only be potted by first potting a red ball!");
					mSC.StartCoroutine(mSC.WaitAndMoveCueBallBackToStart());
					break;
				}
			}
		}
	}

	internal void ShowHideUI(bool v)
	{
		if (instance != null)
		{
			// Acts only when ball 1's top-row entry is already in the requested state; otherwise
			// the call changes nothing.
			if (mSC.guiTop[1].gameObject.activeSelf == v)
			{
				if (!v)
				{
					for (int i = 9; i < 16; i++)
					{
						mSC.guiTop[i].gameObject.SetActive(v);
						if (bShowMatrixBallUiNums)
						{
							mSC.guiBallsDisp[i].SetActive(v);
						}
					}
				}
				else
				{
					GetLivesLeftText();
					for (int i = 9; i < 16; i++)
					{
						mSC.guiTop[i].gameObject.SetActive(v);
						if (bShowMatrixBallUiNums)
						{
							mSC.guiBallsDisp[i].SetActive(v);
						}
					}
					// Showing the UI flags every ball 1–15 as on top, so later drops are detected
					// again.
					for (int i = 1; i < 16; i++)
					{
						mSC.ballOnTop[i] = v;
					}
				}
			}
		}
	}

	internal void ResetGuiBallDisp()
	{
		if (instance != null)
		{
			// Only balls 12, 14 and 15 are restored, each only when its flag is off.
			if (!mSC.ballOnTop[12])
			{
				mSC.guiBallsDisp[12].SetActive(true);
				mSC.ballOnTop[12] = true;
			}
			if (!mSC.ballOnTop[14])
			{
				mSC.guiBallsDisp[14].SetActive(true);
				mSC.ballOnTop[14] = true;
			}
			if (!mSC.ballOnTop[15])
			{
				mSC.guiBallsDisp[15].SetActive(true);
				mSC.ballOnTop[15] = true;
			}
		}
	}

	internal void OnCueBallEnterHole()
	{
		if (instance != null)
		{
			mSC.FuncShowTextMsgTween(mSC.textMsg, "Oops, the cue ball is in the hole. You lose one point");
			mSC.StartCoroutine(mSC.WaitAndMoveCueBallBackToStart());
		}
	}

	internal void OnEnterHolesTrigger(int ballNum)
	{
		if (instance != null)
		{
			if (MainScript.bControlEnabled)
			{
				if (ballNum > 8)
				{
					mSC.FuncShowTextMsgTween(mSC.textMsg, "You'll need to pot lower value coloured ball(s) in the future before you can pot this ball");
				}
			}
			else if (ballNum > 8)
			{
				mSC.FuncShowTextMsgTween(mSC.textMsg, "You have to pot red balls and low value coloured balls before you can pot these coloured balls");
			}
			else
			{
				mSC.FuncShowTextMsgTween(mSC.textMsg, "You have to pot low value coloured balls before you can pot " + GameManager.guiBallCaptions[ballNum] + " balls");
			}
			// Needs OnGameStart first for the array, and ballNum must be 0–15.
			ballsPottedArray[ballNum]++;
			if (ballNum == 1)
			{
				// Example: livesLeft 1, usedLives 0. Ball 1 enters, usedLives becomes 1 and equals
				// livesLeft, so the game is lost. Later entries are ignored by the cap.
				if (usedLives < livesLeft)
				{
					usedLives++;
					if (usedLives == livesLeft)
					{
						mSC.LoseTheGame();
						mSC.wonByMatrixGameOver = true;
					}
				}
			}
			GetLivesLeftText();
		}
	}

	internal void OnGameStart()
	{
		if (instance != null)
		{
			ConfigData.AddDefaultWhatsNew("Matrix mode: Pot balls in order. Total lives: " + livesLeft);
			usedLives = 0;
			// Size 16, so ball numbers 1–15 index the array directly.
			ballsPottedArray = new int[16];
			MainScript.countCueGetInHandCalls = 0;
		}
	}
}
