/*
 * Runs one of five console demos chosen by the first argument. Each demo builds its scene through
 * Scenes, steps the stub engine with Host.RunFrames and prints positions, messages or scores. The
 * scene lives in Host's static lists, and each run builds exactly one scene without clearing it.
 * Matrix and TimeTrial move balls to hole positions and call the mode handlers' events directly.
 * Watch then runs frames close to real time, so timed messages and the consent check have time to
 * finish.
 */
using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays the engine's part for one scene: builds its objects, adds its scripts, runs frames and
/// prints what the scripts did.
/// </summary>
internal static class Program
{
	private static int Main(string[] args)
	{
		// With no arguments the switch sees an empty string, so it prints the usage line and
		// returns exit code 1.
		switch (args.Length > 0 ? args[0] : "")
		{
			case "pool":
				Pool();
				return 0;
			case "camera":
				FollowCamera();
				return 0;
			case "snake":
				Snake();
				return 0;
			case "matrix":
				Matrix();
				return 0;
			case "timetrial":
				TimeTrial();
				return 0;
			default:
				Console.WriteLine("usage: dotnet run --project example -- pool|camera|snake|matrix|timetrial");
				return 1;
		}
	}

	private static void Pool()
	{
		Transform[] balls = Scenes.Pool();
		// Vector3 is a struct, so ConvertAll copies each start position, and these stay fixed
		// while the balls move.
		Vector3[] before = Array.ConvertAll(balls, ball => ball.position);
		Host.RunFrames(300);
		Console.WriteLine("ball: before -> after 300 frames");
		for (int i = 0; i < balls.Length; i++)
		{
			Console.WriteLine("pool_ball_" + (i + 1) + ": " + before[i] + " -> " + balls[i].position);
		}
	}

	private static void FollowCamera()
	{
		Transform target = new GameObject("cue_ball").transform;
		target.localPosition = new Vector3(0f, 1f, -16.5f);
		// These are set before Scenes.FollowCamera adds RotateAround, because AddComponent runs
		// its Awake at once in this host.
		RandomAI.initPoint = target.localPosition;
		RandomAI.camTargetPos = new Vector3(0f, 1f, 0f);
		Transform camera = Scenes.FollowCamera(target);
		for (int i = 0; i <= 8; i++)
		{
			// The target bobs on a sine over i = 0..8: i = 2 gives y = 1 + 4 = 5, and i = 6 gives
			// y = -3.
			target.localPosition = new Vector3(0f, 1f + 4f * (float)Math.Sin(i * Math.PI / 4), -16.5f);
			Host.RunFrames(1);
			// Rotating +z by the camera's rotation gives the direction it faces.
			Console.WriteLine("target " + target.localPosition + "  camera " + camera.localPosition + "  looks along " + camera.localRotation * new Vector3(0f, 0f, 1f));
		}
	}

	private static void Snake()
	{
		SnakeHead snakeHead = Scenes.Snake(3);
		for (int frame = 1; frame <= 120; frame++)
		{
			// The head moves 0.05 along x each frame and also along z after frame 60, so by frame
			// 120 it has moved 6 along x and 3 along z.
			snakeHead.head.localPosition += new Vector3(0.05f, 0f, frame > 60 ? 0.05f : 0f);
			Host.RunFrames(1);
			// This prints 8 lines, one every 15 frames.
			if (frame % 15 == 0)
			{
				string line = "frame " + frame + ": head " + snakeHead.head.localPosition;
				foreach (SnakeBody segment in snakeHead.GetComponentsInChildren<SnakeBody>())
				{
					line += "  " + segment.gameObject.name + " " + segment.transform.localPosition;
				}
				Console.WriteLine(line);
			}
		}
	}

	private static void Matrix()
	{
		MainScript mainScript = Scenes.Game(MODE_TYPE.MATRIX, GAME_MODE.EIGHT_BALL, ConsentUrl());
		// One frame lets the host call MainScript's Start before the newest what's-new line is
		// read.
		Host.RunFrames(1);
		Console.WriteLine("start: " + ConfigData.defaultWhatsNew[ConfigData.defaultWhatsNew.Count - 1]);
		MatrixMode matrix = MatrixMode.instance;
		matrix.ShowHideUI(true);
		Console.WriteLine("lives left: " + mainScript.guiRightSideText.text);
		// A y of -1 puts ball 9 below the table, where a potted ball lies.
		mainScript.trans[9].position = new Vector3(-24f, -1f, 12f);
		matrix.OnEnterHolesTrigger(9);
		matrix.OnBallStand();
		Watch(mainScript, 250);
		mainScript.trans[0].position = new Vector3(24f, -1f, -12f);
		matrix.OnCueBallEnterHole();
		Watch(mainScript, 150);
		Console.WriteLine("cue ball back at " + mainScript.trans[0].position);
		// This pot of ball 1 is the one after which the game-lost flag is printed.
		mainScript.trans[1].position = new Vector3(24f, -1f, 12f);
		matrix.OnEnterHolesTrigger(1);
		Watch(mainScript, 150);
		Console.WriteLine("lives left: " + mainScript.guiRightSideText.text + ", game lost: " + mainScript.wonByMatrixGameOver);
		Console.WriteLine("consent check (" + GDPRScript.apiUrl + "): " + GDPRScript.isApplicable);
	}

	private static void TimeTrial()
	{
		MainScript mainScript = Scenes.Game(MODE_TYPE.TIME_TRIAL, GAME_MODE.SNOOKER, ConsentUrl());
		Host.RunFrames(1);
		Console.WriteLine("start: " + ConfigData.defaultWhatsNew[ConfigData.defaultWhatsNew.Count - 1]);
		TimeTrialMode timeTrial = TimeTrialMode.instance;
		timeTrial.OnBallStand();
		Watch(mainScript, 250);
		mainScript.trans[0].position = new Vector3(24f, -1f, -12f);
		timeTrial.OnCueBallEnterHole();
		Watch(mainScript, 150);
		Console.WriteLine("score: " + mainScript.scoreArray[0] + ", cue ball back at " + mainScript.trans[0].position);
		Console.WriteLine("consent check (" + GDPRScript.apiUrl + "): " + GDPRScript.isApplicable);
	}

	/// <summary>
	/// The consent check asks this machine: GDPR_URL, else port 8080 here.
	/// </summary>
	private static string ConsentUrl() => Environment.GetEnvironmentVariable("GDPR_URL") ?? "http://127.0.0.1:8080/ipgeo";

	/// <summary>
	/// Runs frames about as fast as the engine would, printing each message as it shows.
	/// </summary>
	private static void Watch(MainScript mainScript, int frames)
	{
		// shown holds the last frame's message, so each message prints once, when it appears or
		// changes. A hidden message counts as null.
		string shown = null;
		for (int i = 0; i < frames; i++)
		{
			string message = mainScript.textMsg.gameObject.activeSelf ? mainScript.textMsg.text : null;
			if (message != shown && message != null)
			{
				Console.WriteLine("[" + Time.time.ToString("F2") + "s] message: " + message);
			}
			shown = message;
			Host.RunFrames(1);
			// Sleeping 1 ms a frame gives background work, such as the consent request, real time
			// to complete.
			Thread.Sleep(1);
		}
	}
}
