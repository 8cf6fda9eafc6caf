using UnityEngine;

public class RotateAround : MonoBehaviour
{
    public GameObject target;

    private Vector3 rotAxis;

    private void Start()
    {
        rotAxis = new Vector3(0f, 0f, -1f);
    }

    private void Update()
    {
        // Height above the target is 2 plus half its rise over initPoint, and never goes below 0.
        float d = 2f + (target.transform.localPosition.y - RandomAI.initPoint.y) * 0.5f;
        if (d < 0f)
        {
            d = 0f;
        }
        transform.localPosition = target.transform.localPosition + Vector3.up * d;
        // Aims one unit above camTargetPos.
        Vector3 vector = RandomAI.camTargetPos + new Vector3(0f, 1f, 0f) - transform.localPosition;
        transform.localRotation = Quaternion.LookRotation(vector);
    }
}
