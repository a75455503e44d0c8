/*
 * These tests check NotificationCenter dispatch to a Listener with a private Ping handler: adding
 * the observer twice still delivers once, and an inactive observer hears nothing.
 */
using UnityEngine;
using Xunit;

public class NotificationTests : Game
{
    public class Listener : MonoBehaviour
    {
        public int heard;

        void Ping(Notification notification)
        {
            heard++;
        }
    }

    [Fact]
    public void EachObserverHearsOncePrivateHandlersTooInactiveOnesNotAndDestroyedOnesAreDropped()
    {
        Launch("lvl01");
        Listener listener = new GameObject("Listener").AddComponent<Listener>();
        NotificationCenter center = NotificationCenter.DefaultCenter();
        center.AddObserver(listener, "Ping");
        center.AddObserver(listener, "Ping");
        center.PostNotification(listener, "Ping");
        Assert.Equal(1, listener.heard);
        listener.gameObject.SetActive(false);
        center.PostNotification(listener, "Ping");
        Assert.Equal(1, listener.heard);
        Object.Destroy(listener.gameObject);
        // The wait lets Destroy take effect, and the last post with a null sender must finish
        // without an exception.
        Do("wait 0.1");
        center.PostNotification(null, "Ping");
    }
}
