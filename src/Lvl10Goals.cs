/*
 * Tracks four goals for level 10 and shows a check and a star for each: finishing the level,
 * reaching 1100 points, receiving a Trick05 notification, and scoring at least 500 in one trick.
 * Start loads the saved flags from PlayerPrefs and sets the check, "Before" check and star objects
 * to match. During play, the Trick05 and PointsPerTricks handlers only raise in-memory flags.
 * EndLevel then checks the score, marks the level done, shows the goals earned and saves any new
 * flags and a better high score. Update keeps the high-score label and the static star total
 * current.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl10Goals : MonoBehaviour
{

    /// <summary>
    /// Static, so every Lvl10Goals instance shares it. Start reloads it from PlayerPrefs and
    /// EndLevel raises it.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;


    public GameObject check01;
    public GameObject check02;
    public GameObject check03;
    public GameObject check04;

    public GameObject star01;
    public GameObject star02;
    public GameObject star03;
    public GameObject star04;

    /// <summary>
    /// Sum of the four 0-or-1 counters below, recomputed every frame, so it stays between 0 and 4.
    /// </summary>
    public static int totalStarsPerLevel;
    int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    /// <summary>
    /// Start shows these only for goals saved in earlier runs; EndLevel never touches them.
    /// </summary>
    public GameObject check01Before, check02Before, check03Before, check04Before;


    /// <summary>
    /// A missing key reads as 0, which gives false and a 0 high score; true flags are written as 1.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl10_HiScore", 0);
        levelCompleted = PlayerPrefs.GetInt("lvl10_finishLevel") != 0;
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl10_pointsLevelChallenge") != 0;
        trickCompleted = PlayerPrefs.GetInt("lvl10_trickCompleted") != 0;
        pointsPerTrick = PlayerPrefs.GetInt("lvl10_PointsPerTrick") != 0;
    }

    private void Awake() //se hace primero que todo el código para inicializar la acción que requerimos
    {
        // Labels _1 to _4 name goals 1 to 4, in the same order as check01 to check04 and star01 to
        // star04.
        _1.text = "Complete the level";
        _2.text = "Score 1100 points";
        _3.text = "Do a Japan";
        _4.text = "Score 500 in one trick";
    }
    // Start is called before the first frame update
    void Start()
    {
        SaveLoadPlayerPrefs();
        // Each observer is registered under the name of the handler method below.
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick05");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);


        // Find returns null unless an active object has that name, so each star must be present
        // and active before the SetActive calls below. These lookups replace any value set in the
        // Inspector.
        star01 = GameObject.Find("lvl10_star01");
        star02 = GameObject.Find("lvl10_star02");
        star03 = GameObject.Find("lvl10_star03");
        star04 = GameObject.Find("lvl10_star04");

        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);

        if (levelCompleted)
        {
            check01.SetActive(true);
            check01Before.SetActive(true);
            star01.SetActive(true);
            // Start sets these counters from saved goals, EndLevel for goals earned in the current run.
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

    // Update is called once per frame
    void Update()
    {
        // The "0" format rounds to a whole number, so 1234.6 displays as 1235.
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");

        totalStarsPerLevel = (_star01 + _star02 + _star03 + _star04);

        // In development builds, releasing Space clears every PlayerPrefs key, including those of
        // other levels.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
    }

    public void EndLevel(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        print("estoy dentro de la notificacion Endlevel");

        // The comparison is strict, so a score equal to the stored high score writes nothing.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl10_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }
        // This uses this run's score, not the high score: 1100 earns the goal and 1099 does not.
        if (ScoreManager.scoreCount >= 1100)
        {
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl10_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (!pointsLevelChallenge)
        {
            // Runs only while the flag is false, so a goal saved earlier keeps the objects Start
            // turned on.
            check02.SetActive(false);
            star02.SetActive(false);
        }
        // Any EndLevel completes goal 1 and saves it unconditionally.
        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl10_finishLevel", levelCompleted ? 1 : 0);

        // These flags are saved only when true, so a run without them never clears a value saved
        // earlier.
        if (trickCompleted)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl10_trickCompleted", trickCompleted ? 1 : 0);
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
            PlayerPrefs.SetInt("lvl10_PointsPerTrick", pointsPerTrick ? 1 : 0);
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
        {
            throw new System.ArgumentNullException("notification");
        }
        // Only the flag changes here. The check, star and saved value wait for EndLevel, so a run
        // that never ends records nothing.
        trickCompleted = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }
        // The |= keeps the flag once any trick qualifies: data 520 sets it, and a later 300 leaves
        // it true. data must be a boxed float, or the unboxing cast throws InvalidCastException.
        pointsPerTrick |= (float)notification.data >= 500;
    }
}
