using UnityEngine;

public class LevelPortada : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Registers three notifications. Each name matches a handler method below that takes a
        // Notification.
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");
        NotificationCenter.DefaultCenter().AddObserver(this, "Flip");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PointsPerTricks(Notification notification)
    {
    }

    public void Spin(Notification notification)
    {
    }

    public void Flip(Notification notification)
    {
    }
}
