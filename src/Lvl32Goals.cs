/*
 * Tracks level 32's four star goals and its high score, saves them in PlayerPrefs under lvl32_
 * keys and shows them through check and star objects. Start loads the saved values and registers
 * for the EndLevel, Trick05, Trick07 and PointsPerTricks notifications, whose names match the
 * handler methods here. It then reveals the goals already earned. During play Trick05 and Trick07
 * raise two per-jump flags, which Update clears on landing. PointsPerTricks turns those flags and
 * the trick score into goals, and EndLevel saves and shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl32Goals : MonoBehaviour
{
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted, pointsLevelChallenge, trickCompleted, pointsPerTrick;
    /// <summary>
    /// Per-jump trick flags, set by Trick05 and Trick07 and cleared by Update on landing.
    /// PointsPerTricks needs both of them.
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
    /// Each is 0 or 1, is never reset after being set, and is summed by Update.
    /// </summary>
    int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    /// <summary>
    /// Shown only in Start, so they mark goals met before this scene loaded.
    /// </summary>
    public GameObject check01Before, check02Before, check03Before, check04Before;

    public PlayerController player;

    /// <summary>
    /// Missing keys read as 0, so a fresh install has no high score and no goal met.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl32_HiScore", 0);

        levelCompleted = PlayerPrefs.GetInt("lvl32_finishLevel") == 0 ? false : true;
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl32_pointsLevelChallenge") == 0 ? false : true;
        trickCompleted = PlayerPrefs.GetInt("lvl32_trickCompleted") == 0 ? false : true;
        pointsPerTrick = PlayerPrefs.GetInt("lvl32_PointsPerTrick") == 0 ? false : true;
    }    

    void Awake()
    {      
        _1.text = "Complete the level";
        _2.text = "Score 3800 points";
        _3.text = "Japan to 2 Hands Tail";
        _4.text = "Score 1750 in one trick";
    }

    void Start()
    {       
        SaveLoadPlayerPrefs();

        //receiving notifications to complete the goals 
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        NotificationCenter.DefaultCenter().AddObserver(this, "Trick05");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick07");

        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find sees only active objects, so the stars must be active when Start runs.
        // The kept references still work after the stars are hidden.
        star01 = GameObject.Find("lvl32_star01");
        star02 = GameObject.Find("lvl32_star02");
        star03 = GameObject.Find("lvl32_star03");
        star04 = GameObject.Find("lvl32_star04");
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
        // The "0" format rounds, e.g. 1234.6 shows as 1235.
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
        // _starNN is set in Start and, for goals met after the scene loaded, in EndLevel.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        // Clears every PlayerPrefs key of every level, and only in development builds.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }

        // Skipped when no player is assigned, so the trick flags then keep their values between
        // jumps.
        if (player != null)
        {
            // Clearing on landing or on leaving a trick box means Trick05 and Trick07 must both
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

        // The test is strictly greater; best 3000 and score 3200 saves 3200, while a tie saves
        // nothing.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;

            PlayerPrefs.SetFloat("lvl32_HiScore", hiScoreCount);

            print("guardo el highscore en el archivo");
        }

        //pointsLevelChallenge
        if (ScoreManager.scoreCount >= 3800)
        {
            // A score of 3800 passes and 3799 fails; the flag is saved as 1.
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl32_pointsLevelChallenge", pointsLevelChallenge == true ? 1 : 0);

            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (!pointsLevelChallenge)
        {
            // Runs only if the goal was never met, so a saved success keeps its check and star.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //finishlevel
        levelCompleted = true;
        // Reaching EndLevel completes the first goal unconditionally.
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl32_finishLevel", levelCompleted == true ? 1 : 0);

        // Set during play by PointsPerTricks but written to PlayerPrefs only here. A run that
        // never reaches EndLevel saves neither trick goal.
        if (trickCompleted)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl32_trickCompleted", trickCompleted == true ? 1 : 0);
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
            PlayerPrefs.SetInt("lvl32_PointsPerTrick", pointsPerTrick == true ? 1 : 0);
        }
        else if (!pointsPerTrick)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }

    }

    public void Trick05(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void Trick07(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // Either order with Trick05 works, as long as both come before PointsPerTricks with no
        // landing in between.
        trick02 = true;
    }
  
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // The cast unboxes data, so it must be a boxed float. For example, 1750 sets the goal and
        // 1749 does not, and |= keeps a success.
        pointsPerTrick |= (float)notification.data >= 1750;
        // For example, Trick05, then Trick07, then PointsPerTricks in one jump completes the goal.
        // A landing after Trick05 clears it first.
        trickCompleted |= trick01 == true && trick02 == true;
    }
}
