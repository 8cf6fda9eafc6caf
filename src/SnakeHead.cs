using UnityEngine;
using System.Collections.Generic;

public class SnakeHead : MonoBehaviour
{
    /// <summary>
    /// Seconds a body segment takes to reach a given pose. SnakeBody divides it by the frame time.
    /// </summary>
    public const float SAMPLE_RATE = 0.15f;

    public Transform fire;
    public Transform head;
    public Transform segmentPrefab;
    private List<SnakeBody> segments;
    private List<Vector3> positions;
    private List<Quaternion> rotations;
    private float sampleTime;
    private float pitch;

    private void Start()
    {
        pitch = 1f;
    }

    private void Update()
    {
    }
}
