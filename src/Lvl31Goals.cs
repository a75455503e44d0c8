/*
 * Tracks level 31's four star goals and its high score, saves them in PlayerPrefs under lvl31_
 * keys and shows them through check and star objects. Start loads the saved values and registers
 * for the EndLevel, DoubleBackFlip and PointsPerTricks notifications, whose names match the
 * handler methods here. It then reveals the goals already earned. DoubleBackFlip and
 * PointsPerTricks set goal flags during play. EndLevel then saves those flags, adds the score
 * goals and shows the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl31Goals : MonoBehaviour
{
    /// <summary>
    /// Static, so other code can read it without a reference. Start loads it, and after that only
    /// EndLevel raises it.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted, pointsLevelChallenge, trickCompleted, pointsPerTrick;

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
    /// Holds 0 or 1 per goal; Update adds them into totalStarsPerLevel.
    /// </summary>
    int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    /// <summary>
    /// Shown only in Start, so they mark goals met in an earlier run, while check01 to check04 also
    /// change in EndLevel.
    /// </summary>
    public GameObject check01Before, check02Before, check03Before, check04Before;


    /// <summary>
    /// Missing keys read as 0, so a fresh install starts with no high score and no goal met.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl31_HiScore", 0);

        levelCompleted = PlayerPrefs.GetInt("lvl31_finishLevel") == 0 ? false : true;
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl31_pointsLevelChallenge") == 0 ? false : true;
        trickCompleted = PlayerPrefs.GetInt("lvl31_trickCompleted") == 0 ? false : true;
        pointsPerTrick = PlayerPrefs.GetInt("lvl31_PointsPerTrick") == 0 ? false : true;
    }

    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 3700 points";
        _3.text = "Do a Double Backflip";
        _4.text = "Score 1100 in one trick";
    }

    void Start()
    {
        SaveLoadPlayerPrefs();

        //receiving notifications to complete the goals 
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        NotificationCenter.DefaultCenter().AddObserver(this, "DoubleBackFlip");

        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find returns only active objects, so these stars must be active in the scene
        // when Start runs.
        star01 = GameObject.Find("lvl31_star01");
        star02 = GameObject.Find("lvl31_star02");
        star03 = GameObject.Find("lvl31_star03");
        star04 = GameObject.Find("lvl31_star04");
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
        // Counts goals saved before Start and those EndLevel sets in _starNN.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        // Clears every PlayerPrefs key, not just the lvl31_ ones, and only in development builds.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
    }

    public void EndLevel(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        print("estoy dentro de la notificacion Endlevel");

        // A tie writes nothing; e.g. best 3000 and score 3200 saves 3200.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;

            PlayerPrefs.SetFloat("lvl31_HiScore", hiScoreCount);

            print("guardo el highscore en el archivo");
        }

        //pointsLevelChallenge
        if (ScoreManager.scoreCount >= 3700)
        {
            // A score of 3700 passes and 3699 fails; the flag is saved as 1.
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl31_pointsLevelChallenge", pointsLevelChallenge == true ? 1 : 0);

            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (!pointsLevelChallenge)
        {
            // Runs only when the score misses and the goal was never met, so an earlier success
            // stays shown.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //finishlevel
        levelCompleted = true;
        // Reaching EndLevel is the first goal, so it needs no condition.
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl31_finishLevel", levelCompleted == true ? 1 : 0);

        // DoubleBackFlip set this flag during play, and it is saved only here. A run that never
        // reaches EndLevel keeps nothing.
        if (trickCompleted)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl31_trickCompleted", trickCompleted == true ? 1 : 0);
        }
        else if (!trickCompleted)
        {
            check03.SetActive(false);
            star03.SetActive(false);
        }

        // PointsPerTricks set this flag during play, and it is saved here on the same terms as the
        // trick goal.
        if (pointsPerTrick)
        {
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            PlayerPrefs.SetInt("lvl31_PointsPerTrick", pointsPerTrick == true ? 1 : 0);
        }
        else if (!pointsPerTrick)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }

    }

    public void DoubleBackFlip(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentException("notification");

        // One notification completes this goal, so no per-jump flag needs clearing between jumps.
        trickCompleted = true;     
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");

        // The cast unboxes data, so it must be a boxed float. For example, 1100 sets the goal and
        // 1099 leaves it unchanged, and |= keeps a success.
        pointsPerTrick |= (float)notification.data >= 1100;
    }
}
