using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Joystick tricks. While the player may do air tricks, a push of the stick past half way picks one
/// of eight by its direction; on a box or ramp (upperBox) it picks one of four box tricks. A trick
/// posts DoingTrick and its own notification when it starts, scores while it is held, ends when the
/// stick is released, and a landing after it sets trickAccepted.
/// </summary>
public class TricksManager : MonoBehaviour
{
    public Joystick joystick;
    public PlayerController player;
    public Text trick1;
    public Text trick2;
    public float pointsPerSecond = 200;

    //Air tricks, clockwise from the stick pushed up
    public bool tail;
    public bool nose;
    public bool safety;
    public bool superman;
    public bool japan;
    public bool truckDriver;
    public bool doubleTail;
    public bool eagle;
    //Box tricks
    public bool BoxUp;
    public bool BoxDown;
    public bool BoxForward;
    public bool BoxBack;

    public bool doingTrick;
    public bool scoreIncreasing;
    public bool trickAccepted;
    public bool upperBox;

    // Index into the tables below: 0 to 7 are the air tricks, 8 to 11 the box tricks, -1 is none.
    private int currentTrick = -1;
    private bool trickSinceLanding;

    private static readonly string[] trickNames = { "TAIL", "NOSE", "SAFETY", "SUPERMAN", "JAPAN", "TRUCK DRIVER", "DOUBLE TAIL", "EAGLE", "BOX UP", "BOX DOWN", "BOX FORWARD", "BOX BACK" };
    private static readonly string[] trickNotifications = { "Trick01", "Trick02", "Trick03", "Trick04", "Trick05", "Trick06", "Trick07", "Trick08", "TrickBoxUp", "TrickBoxDown", "TrickBoxForward", "TrickBoxBack" };

    void Update()
    {
        Vector3 direction = joystick.InputDirection;
        bool pushed = direction.magnitude > 0.5f;

        if (player.grounded && trickSinceLanding)
        {
            // Landing ends the trick; PlayerController gives the push and clears trickAccepted.
            trickSinceLanding = false;
            trickAccepted = true;
            StopTrick();
        }
        else if (!pushed && currentTrick >= 0)
        {
            StopTrick();
        }
        else if (pushed)
        {
            int trick = ChooseTrick(direction);
            // A stick turned to another direction in the same air time starts the next trick.
            if (trick >= 0 && trick != currentTrick)
            {
                StartTrick(trick);
            }
        }

        if (doingTrick && scoreIncreasing)
        {
            ScoreManager.scoreCount += pointsPerSecond * Time.deltaTime;
        }
    }

    /// <summary>
    /// Air tricks by the nearest of eight 45-degree directions, 0 being up; box tricks by the
    /// stronger axis. -1 when no trick may start now.
    /// </summary>
    int ChooseTrick(Vector3 direction)
    {
        if (player.JumpOnTricksOn)
        {
            float angle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
            int sector = Mathf.RoundToInt(angle / 45f);
            return (sector % 8 + 8) % 8;
        }
        if (upperBox)
        {
            if (Mathf.Abs(direction.z) >= Mathf.Abs(direction.x))
            {
                return direction.z > 0 ? 8 : 9;
            }
            return direction.x > 0 ? 10 : 11;
        }
        return -1;
    }

    void StartTrick(int trick)
    {
        SetFlags(trick);
        currentTrick = trick;
        doingTrick = true;
        scoreIncreasing = true;
        trickSinceLanding = true;
        trick1.text = trickNames[trick];
        NotificationCenter.DefaultCenter().PostNotification(this, "DoingTrick");
        NotificationCenter.DefaultCenter().PostNotification(this, trickNotifications[trick]);
    }

    void StopTrick()
    {
        SetFlags(-1);
        currentTrick = -1;
        doingTrick = false;
        scoreIncreasing = false;
    }

    void SetFlags(int trick)
    {
        tail = trick == 0;
        nose = trick == 1;
        safety = trick == 2;
        superman = trick == 3;
        japan = trick == 4;
        truckDriver = trick == 5;
        doubleTail = trick == 6;
        eagle = trick == 7;
        BoxUp = trick == 8;
        BoxDown = trick == 9;
        BoxForward = trick == 10;
        BoxBack = trick == 11;
    }
}
