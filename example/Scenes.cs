using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects that each scene's scripts look up, as the engine's scenes hold them, and
/// adds the scripts. Art stays blank.
/// </summary>
internal static class Scenes
{
	/// <summary>
	/// Ball 1 lies near the right cushion under ball 2, which has risen too high; balls 3 and 4
	/// overlap; balls 5 and 6 share one spot; the rest lie apart.
	/// </summary>
	internal static Transform[] Pool()
	{
		float y = PoolPhysicsTest.BALLS_Y_POS;
		Vector3[] spots = {
			new Vector3(23f, y, 0f), new Vector3(22.99f, 30f, 0f),
			new Vector3(0f, y, 0f), new Vector3(1f, y, 0f),
			new Vector3(-10f, y, -5f), new Vector3(-10f, y, -5f)
		};
		Transform[] balls = new Transform[16];
		for (int i = 0; i < balls.Length; i++)
		{
			balls[i] = new GameObject("pool_ball_" + (i + 1)).transform;
			balls[i].position = i < spots.Length ? spots[i] : new Vector3(-20f + 4f * (i - spots.Length), y, -10f);
			new GameObject("glassball02_innermesh").transform.parent = balls[i];
		}
		new GameObject("pool_physics").AddComponent<PoolPhysicsTest>();
		return balls;
	}

	/// <summary>
	/// A camera that follows the target from above; RandomAI's points stay as the caller sets them.
	/// </summary>
	internal static Transform FollowCamera(Transform target)
	{
		GameObject camera = new GameObject("ai_camera");
		camera.AddComponent<RotateAround>().target = target.gameObject;
		return camera.transform;
	}

	/// <summary>
	/// The snake object holds the head and, in order behind it, the segments.
	/// </summary>
	internal static SnakeHead Snake(int segmentCount)
	{
		GameObject snake = new GameObject("snake");
		SnakeHead snakeHead = snake.AddComponent<SnakeHead>();
		snakeHead.head = new GameObject("head").transform;
		snakeHead.head.parent = snake.transform;
		for (int i = 0; i < segmentCount; i++)
		{
			GameObject segment = new GameObject("segment_" + (i + 1));
			segment.transform.parent = snake.transform;
			segment.transform.localPosition = new Vector3(-(i + 1), 0f, 0f);
			segment.AddComponent<SnakeBody>();
		}
		return snakeHead;
	}

	/// <summary>
	/// MainScript on its object with the scene references the mode handlers use, balls on the
	/// table; the consent check asks consentUrl. It starts on the next frame.
	/// </summary>
	internal static MainScript Game(MODE_TYPE modeType, GAME_MODE gameMode, string consentUrl)
	{
		GDPRScript.apiUrl = consentUrl;
		MainScript mainScript = new GameObject(MainScript.MSN).AddComponent<MainScript>();
		mainScript.modeType = modeType;
		mainScript.gameMode = gameMode;
		mainScript.trans = new Transform[16];
		mainScript.guiBallsDisp = new GameObject[16];
		mainScript.guiTop = new Image[16];
		for (int i = 0; i < 16; i++)
		{
			mainScript.trans[i] = new GameObject("ball_" + i).transform;
			mainScript.trans[i].position = new Vector3(i % 4 * 2f - 3f, 1f, i / 4 * 2f);
			mainScript.guiBallsDisp[i] = new GameObject("gui_ball_disp_" + i);
			mainScript.guiTop[i] = new GameObject("gui_top_" + i).AddComponent<Image>();
		}
		mainScript.textMsg = new GameObject("text_msg").AddComponent<Text>();
		mainScript.guiRightSideText = new GameObject("gui_right_side_text").AddComponent<Text>();
		return mainScript;
	}
}
