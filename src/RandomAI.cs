using UnityEngine;

/// <summary>
/// Where the AI's camera starts and what it looks at; RotateAround follows these.
/// </summary>
public static class RandomAI
{
	public static Vector3 initPoint;

	public static Vector3 camTargetPos;
}
