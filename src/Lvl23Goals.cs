/*
 * Tracks the four goals of one level, stores them in PlayerPrefs under lvl23_ keys, and shows a
 * check and a star for each goal that is met. Start loads the saved flags, subscribes to the
 * EndLevel, Spin and PointsPerTricks notifications, hides all checks and stars, and then reveals
 * the saved ones. During play, Spin latches the trick goal from player.count, and PointsPerTricks
 * latches the per-trick points goal from the notification data. EndLevel checks the final
 * ScoreManager.scoreCount, marks the level completed, and writes every goal that is true back to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl23Goals : MonoBehaviour
{

    /// <summary>
    /// Static, so it survives this component and other code can read it. Start reloads it, and
    /// EndLevel raises it only when the score is strictly higher.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    /// <summary>
    /// Start overwrites these from PlayerPrefs, where a missing key reads as 0, meaning false.
    /// After that, each flag only turns from false to true.
    /// </summary>
    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;

    /// <summary>
    /// Shown for goals met earlier or in this run. The check0xBefore objects are turned on only in
    /// Start, so they show only goals saved from earlier runs.
    /// </summary>
    public GameObject check01;
    public GameObject check02;
    public GameObject check03;
    public GameObject check04;


    /// <summary>
    /// Start replaces these with objects found by name.
    /// </summary>
    public GameObject star01;
    public GameObject star02;
    public GameObject star03;
    public GameObject star04;

    /// <summary>
    /// The _star fields are set in Start for goals saved before the scene began and in EndLevel
    /// for ones earned in this run.
    /// </summary>
    public static int totalStarsPerLevel;
    /// <summary>
    /// Each is 0 or 1 and never goes back to 0, so the sum in Update stays between 0 and 4.
    /// </summary>
    int _star01;
    int _star02;
    int _star03;
    int _star04;
    public Text _1;
    public Text _2;
    public Text _3;
    public Text _4;



    //********* PLAYER PREFS ***********

    public GameObject check01Before;
    public GameObject check02Before;
    public GameObject check03Before;
    public GameObject check04Before;



    /// <summary>
    /// Only reads. A nonzero stored int maps to true, and a missing high score reads as 0.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl23_HiScore", 0);
        levelCompleted = (PlayerPrefs.GetInt("lvl23_finishLevel") == 0 ? false : true);
        pointsLevelChallenge = (PlayerPrefs.GetInt("lvl23_pointsLevelChallenge") == 0 ? false : true);
        trickCompleted = (PlayerPrefs.GetInt("lvl23_trickCompleted") == 0 ? false : true);
        pointsPerTrick = (PlayerPrefs.GetInt("lvl23_PointsPerTrick") == 0 ? false : true);
    }


    //*********** END PLAYER PREFS

    public PlayerController player;

    /// <summary>
    /// Runs before Start, so the labels are set before the saved state is loaded.
    /// </summary>
    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 2900 points";
        _3.text = "Spin 720 º";
        _4.text = "Score 900 in one trick";
    }
  

    void Start()
    {
        // Must come first, since the blocks below read the flags it loads.
        SaveLoadPlayerPrefs();
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        // Hides all checks first, so that only the saved goals turn visible below.
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find sees only active objects, so the stars must be found before they are
        // deactivated on the next lines. An inactive or absent star would come back null and make
        // SetActive throw.
        star01 = GameObject.Find("lvl23_star01");
        star02 = GameObject.Find("lvl23_star02");
        star03 = GameObject.Find("lvl23_star03");
        star04 = GameObject.Find("lvl23_star04");
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);


        // Each saved goal shows its check, its "before" marker and its star, and sets its _star
        // field to 1. The else branches keep the hidden state.
        if (levelCompleted == true)
        {
            check01.SetActive(true);
            check01Before.SetActive(true);
            star01.SetActive(true);
            _star01 = 1;
        }
        else if (levelCompleted == false)
        {
            check01.SetActive(false);
            check01Before.SetActive(false);
            star01.SetActive(false);
        }

        if (pointsLevelChallenge == true)
        {
            check02.SetActive(true);
            check02Before.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            check02Before.SetActive(false);
            star02.SetActive(false);
        }

        if (trickCompleted == true)
        {
            check03.SetActive(true);
            check03Before.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
        }
        else if (trickCompleted == false)
        {
            check03.SetActive(false);
            check03Before.SetActive(false);
            star03.SetActive(false);
        }

        if (pointsPerTrick == true)
        {
            check04.SetActive(true);
            check04Before.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
        }

        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            check04Before.SetActive(false);
            star04.SetActive(false);
        }

    }


    void Update()
    {
        // Updated every frame; the format "0" prints a whole number, so 2899.6 shows as "2900".
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");


        // For example, a saved completion plus a saved score goal gives 1 + 1 + 0 + 0 = 2.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;


        // In development builds, releasing "Space" deletes every PlayerPrefs key of every level.
        // The in-memory flags keep their values until Start runs again.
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

        // Strict, so an equal score does not rewrite the high score.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl23_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        // Inclusive: 2900 meets the goal and 2899 does not. On a miss, the else-if keeps a star
        // already shown for a goal saved earlier.
        if (ScoreManager.scoreCount >= 2900f)
        {
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl23_pointsLevelChallenge", pointsLevelChallenge == false ? 0 : 1);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            star02.SetActive(false);
        }
        // Any call to EndLevel meets the completion goal, so it is set and saved without a
        // condition.
        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl23_finishLevel", levelCompleted == false ? 0 : 1);

        // The trick flags were decided during play; this only displays them. A true flag is
        // written as 1, and a false one writes nothing, so a stored 1 stays.
        if (trickCompleted == true)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl23_trickCompleted", trickCompleted == false ? 0 : 1);
        }
        else if (trickCompleted == false)
        {
            check03.SetActive(false);
            star03.SetActive(false);
        }

        if (pointsPerTrick == true)
        {
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            PlayerPrefs.SetInt("lvl23_PointsPerTrick", pointsPerTrick == false ? 0 : 1);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }


    /// <summary>
    /// Meets the trick goal only when player.count lies in [8, 9): a count of 8 qualifies, while
    /// 7.5 or 9 do not. Because of the |=, a later spin with another count never clears the goal.
    /// The player field must be assigned before any Spin arrives, because it is read without a null
    /// check.
    /// </summary>
    public void Spin(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        trickCompleted |= player.count >= 8 && player.count < 9;
    }

    /// <summary>
    /// Independent of Spin, so one notification can meet this goal without the trick goal.
    /// </summary>
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        // This reads the points of this jump's tricks that the notification carries; the comparison
        // includes 900. Once true, the flag stays true.
        pointsPerTrick |= (float)notification.data >= 900f;
    }
}
