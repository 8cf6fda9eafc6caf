/*
 * Nested types of MainScript: enums naming ball groups, camera modes, mouse click regions, UI
 * screens and queen states, plus Ball, which bundles one ball's object, transform, rigidbody,
 * inner transform and starting position.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class MainScript : MonoBehaviour
{
	private enum BALLS
	{
		SOLID,
		STRIPES
	}

	internal class Ball
	{
		public GameObject gObj;
		public Transform trans;
		public Rigidbody rb;
		public Transform inTrans;
		public Vector3 startPos;
	}

	private enum CAMERA_MODE
	{
		MAIN_MENU,
		NORMAL,
		TOP,
		AI,
		FREE,
		CUSTOMIZE
	}

	private enum MOUSE_CLICK_AREA
	{
		TOP,
		RIGHT,
		BOTTOM,
		LEFT
	}

	internal enum Parda
	{
		MainMenu,
		Customize,
		UnlockFullGame,
		ModeTypeSelect,
		EnterName,
		SelectAvatar,
		About,
		Settings,
		Stats,
		InGame,
		Pause,
		GameOver,
		GameOverSolo,
		MessageBox,
		Help,
		Rules,
		HighScores,
		SelectCue,
		RateGameMsg,
		Loading,
		Console,
		Null
	}

	private enum QUEEN_STATE
	{
		ON_BOARD,
		WAIT_COVER,
		POTTED_BY_P1,
		POTTED_BY_P2
	}
}
