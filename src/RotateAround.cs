/*
 * Keeps this object above the target, higher as the target rises above RandomAI.initPoint, and
 * turns it toward a point just above RandomAI.camTargetPos.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
    public GameObject target;

    private Vector3 rotAxis;

    private void Start()
    {
        rotAxis = Vector3.back;
    }

    private void Update()
    {
        // A target 2 below initPoint gives height 1, and 4 or more below gives 0.
        float height = 2f + (target.transform.localPosition.y - RandomAI.initPoint.y) * 0.5f;
        if (height < 0f)
        {
            height = 0f;
        }
        transform.localPosition = target.transform.localPosition + Vector3.up * height;
        transform.localRotation = Quaternion.LookRotation(RandomAI.camTargetPos + Vector3.up - transform.localPosition);
    }
}
