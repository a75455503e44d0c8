/*
 * Tracks level 30's four star goals and its high score, saves them in PlayerPrefs under lvl30_
 * keys and shows them through check and star objects. Start loads the saved values and registers
 * for the EndLevel, Trick01, Spin and PointsPerTricks notifications, whose names match the handler
 * methods here. It then reveals the goals already earned. During play the trick handlers raise two
 * per-jump flags, which Update clears on landing. PointsPerTricks turns those flags and the trick
 * score into goals, and EndLevel saves and shows the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl30Goals : MonoBehaviour
{
    /// <summary>
    /// Static, so other code can read the best score without a reference. Start loads it, and after
    /// that only EndLevel raises it.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted, pointsLevelChallenge, trickCompleted, pointsPerTrick, trick01, trick02;

    public GameObject
        check01,
        check02,
        check03,
        check04,
        star01,
        star02,
        star03,
        star04;

    public static int totalStarsPerLevel;

    /// <summary>
    /// Each is 0 or 1 and never goes back to 0, so Update can add them into the star count.
    /// </summary>
    int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    /// <summary>
    /// Changed only in Start, so these mark goals met before this scene loaded, unlike check01 to
    /// check04.
    /// </summary>
    public GameObject check01Before, check02Before, check03Before, check04Before;

    public PlayerController player;

    /// <summary>
    /// A missing key reads as 0, so a fresh install has no high score and no goal met. Any nonzero
    /// stored int counts as met.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl30_HiScore", 0);

        levelCompleted = PlayerPrefs.GetInt("lvl30_finishLevel") == 0 ? false : true;
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl30_pointsLevelChallenge") == 0 ? false : true;
        trickCompleted = PlayerPrefs.GetInt("lvl30_trickCompleted") == 0 ? false : true;
        pointsPerTrick = PlayerPrefs.GetInt("lvl30_PointsPerTrick") == 0 ? false : true;
    }

    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 3600 points";
        _3.text = "Do a Tail to 540";
        _4.text = "Score 1700 in one trick";
    }

    void Start()
    {
        SaveLoadPlayerPrefs();

        //receiving notifications to complete the goals 
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        NotificationCenter.DefaultCenter().AddObserver(this, "Trick01");
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");

        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        // All markers start hidden and are shown below only for saved flags.
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find returns only active objects, so the four stars must be active in the
        // scene when Start runs.
        star01 = GameObject.Find("lvl30_star01");
        star02 = GameObject.Find("lvl30_star02");
        star03 = GameObject.Find("lvl30_star03");
        star04 = GameObject.Find("lvl30_star04");
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);

        if (levelCompleted)
        {
            check01.SetActive(true);
            check01Before.SetActive(true);
            star01.SetActive(true);
            _star01 = 1;
        }
        else if (!levelCompleted)
        {
            check01.SetActive(false);
            check01Before.SetActive(false);
            star01.SetActive(false);
        }

        if (pointsLevelChallenge)
        {
            check02.SetActive(true);
            check02Before.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
        }
        else if (!pointsLevelChallenge)
        {
            check02.SetActive(false);
            check02Before.SetActive(false);
            star02.SetActive(false);
        }

        if (trickCompleted)
        {
            check03.SetActive(true);
            check03Before.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
        }
        else if (!trickCompleted)
        {
            check03.SetActive(false);
            check03Before.SetActive(false);
            star03.SetActive(false);
        }

        if (pointsPerTrick)
        {
            check04.SetActive(true);
            check04Before.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
        }
        else if (!pointsPerTrick)
        {
            check04.SetActive(false);
            check04Before.SetActive(false);
            star04.SetActive(false);
        }

    }

    void Update()
    {
        // The "0" format rounds to a whole number, e.g. 1234.6 shows as 1235.
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
        // The _starNN values are set in Start from saved flags and in EndLevel for goals met this
        // run.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        // Clears every PlayerPrefs key, not only this level's, and only in development builds.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }

        // Both flags clear on landing or on leaving a trick box. So Trick01 and a qualifying Spin
        // must both happen in one air time, before PointsPerTricks reads them.
        if (player != null)
        {
            if (player.grounded == true || player.JumpOffTricksBoxOnYesFrontBack == true)
            {
                trick02 = false;
                trick01 = false;

                print("REINICIAMOS TRICKS 01 02");
            }
        }

    }

    public void EndLevel(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        print("estoy dentro de la notificacion Endlevel");

        // The test is strictly greater, so a tie writes nothing; e.g. best 3000 and score 3200
        // saves 3200.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;

            PlayerPrefs.SetFloat("lvl30_HiScore", hiScoreCount);

            print("guardo el highscore en el archivo");
        }

        //pointsLevelChallenge
        if (ScoreManager.scoreCount >= 3600)
        {
            // A score of 3600 passes and 3599 fails; once met, the flag is saved as 1.
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl30_pointsLevelChallenge", pointsLevelChallenge == true ? 1 : 0);

            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (!pointsLevelChallenge)
        {
            // Reached only when the score misses and the goal was never met, so a saved goal keeps
            // its check and star.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //finishlevel
        levelCompleted = true;
        // Reaching EndLevel completes the first goal, so it is set without a condition.
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl30_finishLevel", levelCompleted == true ? 1 : 0);

        // PointsPerTricks raised this flag during play, but it is written to PlayerPrefs only
        // here. A run that never reaches EndLevel saves nothing.
        if (trickCompleted)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl30_trickCompleted", trickCompleted == true ? 1 : 0);
        }
        else if (!trickCompleted)
        {
            check03.SetActive(false);
            star03.SetActive(false);
        }

        if (pointsPerTrick)
        {
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            PlayerPrefs.SetInt("lvl30_PointsPerTrick", pointsPerTrick == true ? 1 : 0);
        }
        else if (!pointsPerTrick)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }

    }

    public void Trick01(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void Spin(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // Counts from 6 up to but not including 7 set the flag, e.g. 6 sets it while 5 or 7 leave
        // it unchanged.
        trick02 |= player.count >= 6 && player.count < 7;
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // The cast unboxes data, so the notification must carry a boxed float. A value of 1700 or
        // more sets the goal, and |= keeps it set.
        pointsPerTrick |= (float)notification.data >= 1700;
        // Completes only if Trick01 and a qualifying Spin both came before this notification, with
        // no landing in between.
        trickCompleted |= trick01 == true && trick02 == true;
    }
}
