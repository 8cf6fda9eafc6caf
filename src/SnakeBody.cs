/*
 * Moves a snake segment to a given pose over about SakeHead.SAMPLE_RATE seconds, in equal steps
 * per frame.
 */
using UnityEngine;
using System.Collections;

public class SnakeBody : MonoBehaviour
{
    private Coroutine coroutine;

    public void Move(Vector3 position, Quaternion rotation)
    {
        coroutine = StartCoroutine(Follow(position, rotation));
    }

    private IEnumerator Follow(Vector3 position, Quaternion rotation)
    {
        // Uses the current frame time, so at 60 fps this is about 9 frames.
        float framesPerSample = SnakeHead.SAMPLE_RATE / Time.deltaTime;
        Vector3 offset = position - transform.localPosition;
        Quaternion to = Quaternion.Inverse(transform.localRotation) * rotation;
        float progress = 0f;
        while (progress < 1f)
        {
            // The last frame covers only what is left, so the segment stops on the pose.
            float step = Mathf.Min(1f / framesPerSample, 1f - progress);
            transform.localPosition += offset * step;
            // Each step turns by a fraction of the same local rotation about one axis, so the
            // fractions add up to the full turn.
            transform.localRotation *= Quaternion.Slerp(Quaternion.identity, to, step);
            progress += step;
            yield return null;
        }
    }
}
