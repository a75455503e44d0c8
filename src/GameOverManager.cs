/*
 * Decides when a run is lost and puts the scene into its game-over state. Update watches the
 * player's horizontal speed. When it falls below 5, Update starts a five-second LoseTime
 * countdown, which is cancelled if speed recovers or the player leaves the ground. A crush ends
 * the run directly. Both paths lead to scheduleGameOver, whose GameOver coroutine hides the play
 * HUD, zooms in, posts GameOver and StopScroll, and shows the finish panel a second later. The
 * notification handlers arm, reset or cancel the countdown, and the GameOver handler disables the
 * force button, the tricks and the pause button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager : MonoBehaviour {

    public PlayerController player;
    public GameObject pause;

    /// <summary>
    /// True means the next frame below speed 5 should start the countdown; it is cleared as soon as
    /// the countdown starts, so LoseTime is started once rather than every frame.
    /// </summary>
    private bool checkVelocityPlayer;

    public bool gameOver;

    private Animator anim;

    /// <summary>
    /// Seconds left before LoseTime declares the loss; it is reset to 5 wherever the countdown is
    /// stopped or restarted.
    /// </summary>
    private int timeLeft = 5;
    private void Awake()
    {
        anim = GetComponent<Animator>();
    }


    private void Start()
    {
        // The four names registered here match the handler methods of this class.
        NotificationCenter.DefaultCenter().AddObserver(this, "VelocityStartToMove");
        NotificationCenter.DefaultCenter().AddObserver(this, "GameOver");
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "_crushed");

    }

    void VelocityStartToMove(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        checkVelocityPlayer = true;

    }

    void EndLevel(Notification notification)
    {
        if(notification == null){
            throw new System.ArgumentNullException("notification");
        }
        timeLeft = 5;
        // Stopping by name only reaches coroutines started with the same string, which is how
        // LoseTime is started in Update.
        StopCoroutine("LoseTime");
        checkVelocityPlayer = false;

    }


    void GameOver(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }
        //Desactivo el componente del trackinputForceButtonScript que maneja el movimiento del riel y los trucos
        //Desactivo tambien los traicks y los valores del playerprefs para no perder trucos en el siguiente lanzamiento
        //Ademas desactivo el puase button
        player.forceButton.enabled = false;
        player.forceButton.up = false;
        player.forceButton.press = false;
        player.flip.flip = false;
        player.spin.spin = false;

        pause.gameObject.GetComponent<Button>().interactable = false;
    }



    private void _crushed(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        timeLeft = 5;
        StopCoroutine("LoseTime");
        checkVelocityPlayer = false;
    }

    private void Update()
    {
        if(!player.completeLevel)
        {
            if(checkVelocityPlayer)
            {
                // Example: speed drops from 6 to 4, so the flag is cleared, timeLeft is set to 5
                // and the countdown starts; if speed later reaches 5, the next branch stops it and
                // re-arms the flag.
                if(player.rb2d.velocity.x < 5)
                {
                    checkVelocityPlayer = false;
                    timeLeft = 5;
                    StartCoroutine("LoseTime");
                }
            }
            if(player.rb2d.velocity.x >= 5)
            {
                StopCoroutine("LoseTime");
                timeLeft = 5;
                checkVelocityPlayer = true;
            }
            // Stops the countdown while airborne but neither resets timeLeft nor re-arms the flag,
            // so after landing below speed 5 it starts again only once speed has first reached 5.
            if (!player.grounded)
            {
                StopCoroutine("LoseTime");
            }
        }

        // Runs every frame while player.crushed stays true, posting both notifications and setting
        // the trigger each time.
        if(player.crushed)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "_crushed");
            NotificationCenter.DefaultCenter().PostNotification(this, "GameOver");
            anim.SetTrigger("GameOver");

            // The crushedLevelContact branch adds the delayed speed stop and the full game-over
            // sequence on top of the notifications.
            if (player.crushedLevelContact)
            {
                StartCoroutine(WaitForStopSpeed());
                scheduleGameOver();
            }
        }
    }

    IEnumerator LoseTime()
    {   
        while(true)
        {
            yield return new WaitForSeconds(1);
            timeLeft--;
            print(timeLeft);

            // Five one-second ticks from 5 reach 0, so the loss fires about five seconds after the
            // speed drop.
            if(timeLeft == 0)
            {
                StopCoroutine("LoseTime");
                player.anim.SetTrigger("Lose");
                StartCoroutine(WaitForStopSpeed());
                scheduleGameOver();
                print("GAME OVER ARA SI");
            }

        }
    }

    public void scheduleGameOver()
    {
        gameOver = true;
        StartCoroutine(GameOver());
    }

    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(0);
        anim.SetTrigger("GameOver");
        player.tricks.SetActive(false);
        player.comandsPlayer.SetActive(false);
        player.iconesNegres.SetActive(false);
        player.ZoomIn();
        StartCoroutine(WaitForRepeatOption());
        player.infoLevelCompleted.SetActive(false);
        NotificationCenter.DefaultCenter().PostNotification(this, "GameOver");
        NotificationCenter.DefaultCenter().PostNotification(this, "StopScroll");
    }

    IEnumerator WaitForStopSpeed()
    {
        yield return new WaitForSeconds(1f);
        // Multiplying by 0 zeroes both velocity components one second after the loss.
        player.rb2d.velocity *= 0;
    }

    IEnumerator WaitForRepeatOption()
    {
        yield return new WaitForSeconds(1f);
        player.finishLevel.SetActive(true);
    }
}
