using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One shared list of observers per notification name. Posting calls the method of that name on
/// every observer at once, through SendMessage, so private handlers are reached too.
/// </summary>
public class NotificationCenter
{
    private static NotificationCenter defaultCenter;

    private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public static NotificationCenter DefaultCenter()
    {
        if (defaultCenter == null)
        {
            defaultCenter = new NotificationCenter();
        }
        return defaultCenter;
    }

    /// <summary>
    /// An observer already registered under this name is not added again, so scripts that register
    /// every frame are still called once per post.
    /// </summary>
    public void AddObserver(Component observer, string name)
    {
        if (!observers.ContainsKey(name))
        {
            observers[name] = new List<Component>();
        }
        if (!observers[name].Contains(observer))
        {
            observers[name].Add(observer);
        }
    }

    public void PostNotification(Component aSender, string aName)
    {
        PostNotification(aSender, aName, null);
    }

    /// <summary>
    /// Destroyed observers are dropped here; SendMessage skips the ones on inactive objects.
    /// </summary>
    public void PostNotification(Component aSender, string aName, object aData)
    {
        if (!observers.ContainsKey(aName))
        {
            return;
        }
        Notification notification = new Notification(aSender, aName, aData);
        observers[aName].RemoveAll(observer => observer == null);
        foreach (Component observer in observers[aName].ToArray())
        {
            observer.SendMessage(aName, notification, SendMessageOptions.DontRequireReceiver);
        }
    }
}
