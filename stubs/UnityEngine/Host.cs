// A plain stand-in for the game engine: the host's frame loop, its clock and its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Plays the engine's part: AddComponent calls Awake; the first frame calls Start; every frame
	/// then calls FixedUpdate and Update and steps the coroutines. Messages are found by name.
	/// </summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal static int frameCount { get; private set; }

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					if (started.Add(behaviour))
					{
						Send(behaviour, "Start");
					}
				}
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					Send(behaviour, "FixedUpdate");
				}
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					Send(behaviour, "Update");
				}
				foreach (Coroutine coroutine in coroutines.ToArray())
				{
					if (coroutine.ready)
					{
						coroutine.Step();
					}
				}
				frameCount++;
			}
		}

		/// <summary>Empties the scene and sets the clock back to 0.</summary>
		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			started.Clear();
			coroutines.Clear();
			frameCount = 0;
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Send(behaviour, "Awake");
		}

		internal static Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		internal static void Remove(Coroutine coroutine)
		{
			coroutines.Remove(coroutine);
		}

		private static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;

		/// <summary>Frame time: the frames run so far times deltaTime.</summary>
		public static float time => Host.frameCount * deltaTime;
	}

	/// <summary>What it waits on: null, one frame; WaitForSeconds, that long; an async operation, until done.</summary>
	public sealed class Coroutine
	{
		private readonly IEnumerator routine;
		private object waitingFor;
		private int stepFrame;
		private float resumeTime;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		internal bool ready => Host.frameCount > stepFrame && (waitingFor is AsyncOperation operation ? operation.isDone : Time.time >= resumeTime);

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				Host.Remove(this);
				return;
			}
			waitingFor = routine.Current;
			stepFrame = Host.frameCount;
			resumeTime = Time.time + (waitingFor is WaitForSeconds wait ? wait.seconds : 0f);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public abstract class AsyncOperation
	{
		public abstract bool isDone { get; }
	}
}
