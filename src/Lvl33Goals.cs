/*
 * Tracks level 33's four star goals and its high score, saves them in PlayerPrefs under lvl33_
 * keys and shows them through check and star objects. Start loads the saved values and registers
 * for the EndLevel, Trick08, Trick02 and PointsPerTricks notifications, whose names match the
 * handler methods here. It then reveals the goals already earned. During play Trick08 and Trick02
 * raise two per-jump flags, which Update clears on landing. PointsPerTricks turns those flags and
 * the trick score into goals, and EndLevel saves and shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl33Goals : MonoBehaviour
{
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted, pointsLevelChallenge, trickCompleted, pointsPerTrick;
    /// <summary>
    /// Per-jump flags: Trick08 sets trick01 and Trick02 sets trick02, and Update clears both on
    /// landing.
    /// </summary>
    bool trick01, trick02;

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
    /// Each is 0 or 1, is never reset after being set, and is summed by Update into
    /// totalStarsPerLevel.
    /// </summary>
    int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    /// <summary>
    /// Shown only in Start, so they mark goals met before this scene loaded, while check01 to
    /// check04 also change in EndLevel.
    /// </summary>
    public GameObject check01Before, check02Before, check03Before, check04Before;

    public PlayerController player;

    /// <summary>
    /// Missing keys read as 0, so a fresh install starts with no high score and no goal met. Any
    /// nonzero int counts as met.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl33_HiScore", 0);

        levelCompleted = PlayerPrefs.GetInt("lvl33_finishLevel") == 0 ? false : true;
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl33_pointsLevelChallenge") == 0 ? false : true;
        trickCompleted = PlayerPrefs.GetInt("lvl33_trickCompleted") == 0 ? false : true;
        pointsPerTrick = PlayerPrefs.GetInt("lvl33_PointsPerTrick") == 0 ? false : true;
    }

    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 3900 points";
        _3.text = "Do a Eagle to Nose";
        _4.text = "Score 1750 in one trick";
    }

    void Start()
    {
        SaveLoadPlayerPrefs();

        //receiving notifications to complete the goals 
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        NotificationCenter.DefaultCenter().AddObserver(this, "Trick08");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick02");

        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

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
        star01 = GameObject.Find("lvl33_star01");
        star02 = GameObject.Find("lvl33_star02");
        star03 = GameObject.Find("lvl33_star03");
        star04 = GameObject.Find("lvl33_star04");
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
        // Uses _starNN values set in Start and, for goals met this run, in EndLevel.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        // Clears every PlayerPrefs key, not only the lvl33_ ones, and only in development builds.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }

        // Skipped when no player is assigned, so the trick flags then persist across jumps.
        if (player != null)
        {
            // Clearing on landing or on leaving a trick box means Trick08 and Trick02 must both
            // fire in one air time.
            if (player.grounded == true || player.JumpOffTricksBoxOnYesFrontBack == true)
            {
                trick02 = false;
                trick01 = false;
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

            PlayerPrefs.SetFloat("lvl33_HiScore", hiScoreCount);

            print("guardo el highscore en el archivo");
        }

        //pointsLevelChallenge
        if (ScoreManager.scoreCount >= 3900)
        {
            // A score of 3900 passes and 3899 fails; the flag is saved as 1.
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl33_pointsLevelChallenge", pointsLevelChallenge == true ? 1 : 0);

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
        // Reaching EndLevel completes the first goal, so no condition is checked.
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl33_finishLevel", levelCompleted == true ? 1 : 0);

        // PointsPerTricks set this flag during play, but it is written to PlayerPrefs only here. A
        // run that never reaches EndLevel saves nothing.
        if (trickCompleted)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl33_trickCompleted", trickCompleted == true ? 1 : 0);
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
            PlayerPrefs.SetInt("lvl33_PointsPerTrick", pointsPerTrick == true ? 1 : 0);
        }
        else if (!pointsPerTrick)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }

    }

    public void Trick08(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void Trick02(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // Either order with Trick08 works, as long as both come before PointsPerTricks with no
        // landing in between.
        trick02 = true;
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // With |=, the goal stays met once reached; e.g. 1750 sets it, 1749 leaves it unchanged.
        pointsPerTrick |= (float)notification.data >= 1750;
        // For example, Trick08, then Trick02, then PointsPerTricks in one jump completes the goal.
        // A landing after Trick08 clears trick01 first.
        trickCompleted |= trick01 == true && trick02 == true;
    }
}
