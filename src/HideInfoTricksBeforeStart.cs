/*
 * Hides the achievements panel when the player confirms it or when an EndLevel or Crushed
 * notification arrives; confirming also shows the player's command objects.
 */
using UnityEngine;

public class HideInfoTricksBeforeStart : MonoBehaviour
{
    public ElementoInteractivo push;
    public GameObject achievements;
    public PlayerController player;

    private void Update()
    {
        // Registration sits in Update, so it is repeated every frame instead of once in Start.
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Crushed");
    }

    public void PressOk()
    {
        achievements.SetActive(false);
        player.comandsPlayer.SetActive(true);
    }

    public void EndLevel(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }
        achievements.SetActive(false);
    }

    public void Crushed(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }
        achievements.SetActive(false);
    }
}
