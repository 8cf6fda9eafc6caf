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
        segments = new List<SnakeBody>(GetComponentsInChildren<SnakeBody>());
        positions = new List<Vector3>();
        rotations = new List<Quaternion>();
    }

    /// <summary>
    /// Every SAMPLE_RATE seconds, records the head's pose and sends each segment to the pose the
    /// head had one sample further back than the segment before it.
    /// </summary>
    private void Update()
    {
        sampleTime += Time.deltaTime;
        if (sampleTime < SAMPLE_RATE)
        {
            return;
        }
        sampleTime -= SAMPLE_RATE;
        positions.Insert(0, head.localPosition);
        rotations.Insert(0, head.localRotation);
        if (positions.Count > segments.Count + 1)
        {
            positions.RemoveAt(positions.Count - 1);
            rotations.RemoveAt(rotations.Count - 1);
        }
        for (int i = 0; i < segments.Count && i + 1 < positions.Count; i++)
        {
            segments[i].Move(positions[i + 1], rotations[i + 1]);
        }
    }
}
