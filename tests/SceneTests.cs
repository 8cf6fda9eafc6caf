/*
 * Each test resets the shared Host, builds one scene through Scenes, steps it with Host.RunFrames
 * and checks the resulting transforms. The xUnit collection makes these tests run one at a time,
 * because they share Host state.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The pool, camera and snake scenes, built as the example builds them and run by the frame loop.
/// </summary>
[Collection("Host")]
public class SceneTests
{
	internal static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		// Passes only when the distance is strictly below the tolerance.
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void PoolBallsPartBounceOffTheCushionRespawnAndStop()
	{
		Host.Clear();
		Transform[] balls = Scenes.Pool();
		float furthest = 0f;
		for (int i = 0; i < 300; i++)
		{
			Host.RunFrames(1);
			// Ball 0 is expected to move back later, so its peak x is tracked frame by frame.
			furthest = Math.Max(furthest, balls[0].position.x);
		}
		Vector3[] settled = Array.ConvertAll(balls, ball => ball.position);
		// If the positions after 10 more frames equal this snapshot, every ball has stopped.
		Host.RunFrames(10);

		Assert.Equal(settled, Array.ConvertAll(balls, ball => ball.position));
		// Ball 2 rose too high and respawned; before it went, it pushed ball 1 past the cushion.
		Assert.Equal(new Vector3(-16f, 18f, 8f), balls[1].position);
		Assert.True(furthest > 24.25f);
		// Ball 0 must end at least 0.3 short of its peak, meaning it bounced back.
		Assert.True(balls[0].position.x < furthest - 0.3f);
		Assert.InRange(Vector3.Distance(balls[2].position, balls[3].position), 1.5f, 1.7f);
		// Adding the two values checks both for NaN at once, since NaN spreads through the sum.
		Assert.False(float.IsNaN(balls[4].position.x + balls[5].position.x));
		Assert.Equal(balls[4].position, balls[5].position);
	}

	[Fact]
	public void CameraKeepsAboveTheTargetAndLooksAboveTheAimPoint()
	{
		Host.Clear();
		RandomAI.initPoint = new Vector3(0f, 1f, 0f);
		RandomAI.camTargetPos = new Vector3(0f, 1f, 10f);
		Transform target = new GameObject("cue_ball").transform;
		Transform camera = Scenes.FollowCamera(target);

		target.localPosition = new Vector3(2f, 5f, 0f);
		Host.RunFrames(1);
		// Expected 4 units above the target: (2,5,0) gives (2,9,0).
		AssertNear(new Vector3(2f, 9f, 0f), camera.localPosition);
		// The aim point (0,1,10) raised by 1 is (0,2,10); minus the camera position (2,9,0) gives
		// (-2,-7,10).
		Vector3 look = new Vector3(-2f, -7f, 10f);
		AssertNear(look / Vector3.Distance(look, Vector3.zero), camera.localRotation * new Vector3(0f, 0f, 1f));

		target.localPosition = new Vector3(2f, -5f, 0f);
		Host.RunFrames(1);
		AssertNear(target.localPosition, camera.localPosition);
	}

	[Fact]
	public void SnakeSegmentsFollowTheHeadToItsEarlierPoses()
	{
		Host.Clear();
		SnakeHead snakeHead = Scenes.Snake(3);
		SnakeBody[] segments = snakeHead.GetComponentsInChildren<SnakeBody>();
		for (int frame = 0; frame < 60; frame++)
		{
			// Over 60 frames the head moves 3 units in x and turns up to 88.5 degrees.
			snakeHead.head.localPosition += new Vector3(0.05f, 0f, 0f);
			snakeHead.head.localRotation = Quaternion.AngleAxis(1.5f * frame, Vector3.up);
			Host.RunFrames(1);
		}
		float[] xs = Array.ConvertAll(segments, segment => segment.transform.localPosition.x);
		Assert.True(snakeHead.head.localPosition.x > xs[0] && xs[0] > xs[1] && xs[1] > xs[2] && xs[2] > -1f);

		// Once the head is held still, each segment must reach its position and facing within
		// 0.01.
		Host.RunFrames(200);
		foreach (SnakeBody segment in segments)
		{
			AssertNear(snakeHead.head.localPosition, segment.transform.localPosition, 0.01f);
			AssertNear(snakeHead.head.localRotation * new Vector3(0f, 0f, 1f), segment.transform.localRotation * new Vector3(0f, 0f, 1f), 0.01f);
		}
	}
}
