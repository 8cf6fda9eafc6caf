/*
 * Moves the sixteen scene balls on the table plane using its own velocities in ballsVelocityArray.
 * Update checks each ball against each other ball, sets a push-apart velocity when they overlap,
 * and puts back any ball that has risen far above the table. FixedUpdate then damps, moves and
 * rolls each ball and bounces it off the cushions, so velocities set in Update take effect on the
 * next fixed step.
 */
using UnityEngine;

public class PoolPhysicsTest : MonoBehaviour
{
    public const float BALL_STANDING_VEL = 0.1f;
    public const float BALL_ROT_SPEED = 2.0f;
    public const float BALL_STOPPER_A = 0.993f;
    public const float BALL_STOPPER_B = 0.990f;
    public const float BALL_STOPPER_C = 0.960f;
    public const int BALL_STOPPER_CHECK_A = 4;
    public const int BALL_STOPPER_CHECK_B = 2;

    public const float BALLS_Y_POS = 13.95f;

    private const int ballsCount = 16;

    private GameObject[] ballsArray;
    private Transform[] ballsTransArray;
    private Transform[] ballsInnerMeshArray;
    private Vector3[] ballsVelocityArray;
    private Vector3 tableSize;

    private void Start()
    {
        tableSize = new Vector3(51f, 0.1f, 27f);
        ballsArray = new GameObject[ballsCount];
        ballsTransArray = new Transform[ballsCount];
        ballsInnerMeshArray = new Transform[ballsCount];
        ballsVelocityArray = new Vector3[ballsCount];
        for (int i = 0; i < ballsCount; ++i)
        {
            // Balls are named pool_ball_1 to pool_ball_16, each with a child named
            // glassball02_innermesh, and each must exist, since the next lines read from what Find
            // returns.
            ballsArray[i] = GameObject.Find("pool_ball_" + (i + 1));
            ballsTransArray[i] = ballsArray[i].transform;
            ballsInnerMeshArray[i] = ballsTransArray[i].Find("glassball02_innermesh");
            ballsVelocityArray[i] = Vector3.zero;
            ballsTransArray[i].Rotate(Random.onUnitSphere, Random.Range(0f, 360f), Space.World);
        }
    }

    private void Update()
    {
        for (int i = 0; i < ballsCount; ++i)
        {
            for (int j = 0; j < ballsCount; ++j)
            {
                if (j != i)
                {
                    CheckCollision(i, j);
                }
            }
            // A ball more than 10 above BALLS_Y_POS, that is above 23.95, is reset to a fixed
            // point with zero speed and a rotation set by its index.
            if (ballsTransArray[i].position.y - BALLS_Y_POS > 10f)
            {
                ballsTransArray[i].position = new Vector3(-16f, 18f, 8f);
                ballsVelocityArray[i] = Vector3.zero;
                ballsTransArray[i].rotation = Quaternion.identity;
                ballsInnerMeshArray[i].localRotation = Quaternion.identity;
                if (i % 4 != 0)
                {
                    // The tilt is i*10 plus 0 to 5 degrees, since the integer Random.Range
                    // excludes its upper bound, and the yaw is 5 to 7 degrees; for i = 5 that
                    // gives 50 to 55 and then 5.
                    ballsTransArray[i].Rotate(Vector3.back, i * 10 + Random.Range(0, 6), Space.World);
                    ballsTransArray[i].Rotate(Vector3.up, 6f + (i % 4 - 2), Space.World);
                }
                else
                {
                    // Indices 0, 4, 8 and 12 only yaw, by 1.6, 0, -1.6 and -3.2 degrees.
                    ballsTransArray[i].Rotate(Vector3.up, (4 - i) * 0.4f, Space.World);
                }
            }
        }
    }

    private void CheckCollision(int thisBall, int otherBall)
    {
        Vector3 position = ballsTransArray[thisBall].position;
        Vector3 otherPosition = ballsTransArray[otherBall].position;
        // The other ball is lifted to this ball's height, so only the x and z gap counts.
        float distance = Vector3.Distance(position, new Vector3(otherPosition.x, position.y, otherPosition.z));
        // The distance > 0 check keeps 1.5f / distance finite when two balls share a spot.
        if (distance < 1.5f && distance > 0f)
        {
            // At a distance of 1, push is 0.25, so the velocity is 0.0625 of the gap, pointing
            // away from the other ball.
            float push = 1.5f / distance - 1f;
            push /= 2f;
            float velocityX = (position.x - otherPosition.x) * push * 0.25f;
            float velocityZ = (position.z - otherPosition.z) * push * 0.25f;
            // The velocity is replaced, not added to, so when several balls overlap, the
            // highest-index one decides.
            ballsVelocityArray[thisBall] = new Vector3(velocityX, 0f, velocityZ);
        }
    }

    private void FixedUpdate()
    {
        for (int i = 0; i < ballsCount; ++i)
        {
            Vector3 velocity = ballsVelocityArray[i];
            velocity = new Vector3(velocity.x * BALL_STOPPER_A, 0f, velocity.z * BALL_STOPPER_A);
            ballsVelocityArray[i] = velocity;
            // Clearing the stored velocity does not stop the ball in this step, because the local
            // copy still moves it.
            if (Mathf.Abs(velocity.x) < BALL_STANDING_VEL && Mathf.Abs(velocity.z) < BALL_STANDING_VEL)
            {
                ballsVelocityArray[i] = Vector3.zero;
            }
            ballsTransArray[i].Translate(velocity, Space.World);
            ballsTransArray[i].Rotate(velocity.z * BALL_ROT_SPEED, 0f, velocity.x * -BALL_ROT_SPEED, Space.World);
            Vector3 position = ballsTransArray[i].position;
            // The side cushions apply only where z is between -17 and 17. Each bounce turns one
            // axis back onto the table and keeps 99% of the speed.
            if (Mathf.Abs(position.x) > 24.25f && 17f > position.z && position.z > -17f)
            {
                // The sign comes from the side, not from a flip, so a ball that is past the edge
                // but already heading back is not sent outward; x = 24.5 with vx = 0.3 gives
                // -0.297.
                ballsVelocityArray[i] = new Vector3(-Mathf.Sign(position.x) * Mathf.Abs(ballsVelocityArray[i].x), 0f, ballsVelocityArray[i].z);
                ballsVelocityArray[i] *= BALL_STOPPER_B;
            }
            else if (Mathf.Abs(position.z) > 12.35f)
            {
                ballsVelocityArray[i] = new Vector3(ballsVelocityArray[i].x, 0f, -Mathf.Sign(position.z) * Mathf.Abs(ballsVelocityArray[i].z));
                ballsVelocityArray[i] *= BALL_STOPPER_B;
            }
        }
        // Together with BALL_STOPPER_A above, speed falls about 4.7% per step, so a speed of 1
        // drops below 0.1 in about 48 steps.
        for (int j = 0; j < ballsCount; ++j)
        {
            ballsVelocityArray[j] *= BALL_STOPPER_C;
        }
    }
}
