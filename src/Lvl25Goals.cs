/*
 * Tracks the four goals of one level, keeps them in PlayerPrefs under lvl25_ keys, and shows a
 * check and a star for each goal that is met. Start loads the saved flags, subscribes to the
 * EndLevel, Spin and PointsPerTricks notifications, hides all checks and stars, and then reveals
 * the saved ones. Update records whether player.contactBox was seen since the last landing. Spin
 * combines that record with player.count to latch the trick goal, and PointsPerTricks latches the
 * per-trick points goal. EndLevel checks the final score, marks completion, and saves every goal
 * that is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl25Goals : MonoBehaviour
{

    /// <summary>
    /// Static, so other code can read it and it outlasts this component. Start reloads it, and
    /// EndLevel raises it only on a strictly higher score.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    /// <summary>
    /// Start loads these from PlayerPrefs, where a missing key reads as 0, meaning false. During
    /// play each one can only change from false to true.
    /// </summary>
    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;

    /// <summary>
    /// Shown for goals met before or now. The check0xBefore objects are turned on only in Start, so
    /// they show only goals saved from earlier runs.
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
    /// The _star fields are set in Start, and in EndLevel for goals earned this run.
    /// </summary>
    public static int totalStarsPerLevel;
    /// <summary>
    /// Each holds 0 or 1 and never returns to 0, so their sum ranges from 0 to 4.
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
        hiScoreCount = PlayerPrefs.GetFloat("lvl25_HiScore", 0);
        levelCompleted = (PlayerPrefs.GetInt("lvl25_finishLevel") == 0 ? false : true);
        pointsLevelChallenge = (PlayerPrefs.GetInt("lvl25_pointsLevelChallenge") == 0 ? false : true);
        trickCompleted = (PlayerPrefs.GetInt("lvl25_trickCompleted") == 0 ? false : true);
        pointsPerTrick = (PlayerPrefs.GetInt("lvl25_PointsPerTrick") == 0 ? false : true);
    }


    //*********** END PLAYER PREFS

    public PlayerController player;
    /// <summary>
    /// Set when an Update sees player.contactBox and cleared when an Update sees player.grounded.
    /// It records whether the contact box was touched since the last landing, so Spin can require
    /// that contact.
    /// </summary>
    bool playerContactBoxOn;

    /// <summary>
    /// Awake runs before Start, so the labels exist before the state loads.
    /// </summary>
    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 3100 points";
        _3.text = "Do a BS 270 out";
        _4.text = "Score 1400 in one trick";
    }
   

    void Start()
    {
        // Must be first, because the blocks below read the flags it loads.
        SaveLoadPlayerPrefs();
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        // Hides all checks first, so only saved goals become visible.
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find returns only active objects, so the stars must be looked up before the
        // deactivation below. A missing or inactive star returns null and makes SetActive throw.
        star01 = GameObject.Find("lvl25_star01");
        star02 = GameObject.Find("lvl25_star02");
        star03 = GameObject.Find("lvl25_star03");
        star04 = GameObject.Find("lvl25_star04");
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);


        // A saved goal shows its check, its "before" marker and its star, and sets its _star field
        // to 1. Otherwise everything stays hidden.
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
        // Refreshed every frame; the format "0" prints a rounded whole number, so 3099.6 shows
        // "3100".
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");


        // For example, with completion and the points-per-trick goal saved, the sum is 1 + 0 + 0 +
        // 1 = 2.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;


        // In development builds, releasing "Space" deletes all PlayerPrefs keys of every level.
        // The in-memory flags keep their values until Start runs again.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {

            PlayerPrefs.DeleteAll();
            print("borrando todo..");

        }

        // Grounded is checked second, so in a frame where both contactBox and grounded are true,
        // the flag ends up false.
        if (player != null)
        {
            if (player.contactBox)
            {
                playerContactBoxOn = true;
            }

            if (player.grounded)
            {
                playerContactBoxOn = false;
            }
        }
    
    }

    public void EndLevel(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        print("estoy dentro de la notificacion Endlevel");

        // Strict comparison, so an equal score is not saved again.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl25_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        // Inclusive: 3100 earns the goal and 3099 does not. On a miss, the else-if keeps a star
        // that Start showed for a goal saved earlier.
        if (ScoreManager.scoreCount >= 3100f)
        {
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl25_pointsLevelChallenge", pointsLevelChallenge == false ? 0 : 1);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            star02.SetActive(false);
        }
        // Arriving at EndLevel is the completion goal, so it is always set and saved.
        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl25_finishLevel", levelCompleted == false ? 0 : 1);

        // The trick goals were settled by the handlers during play. A true flag is saved as 1, and
        // a false flag writes nothing, so a stored 1 remains.
        if (trickCompleted == true)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl25_trickCompleted", trickCompleted == false ? 0 : 1);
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
            PlayerPrefs.SetInt("lvl25_PointsPerTrick", pointsPerTrick == false ? 0 : 1);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }


    public void Spin(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        // Requires contact with the box since the last landing and a player.count in [3, 4). For
        // example, a count of 3 after touching the box mid-air earns the goal, while a count of 3
        // with no contact, or a count of 4, does not. The player field must be assigned, since it
        // is read without a null check here.
        trickCompleted |= playerContactBoxOn && (player.count >= 3 && player.count < 4);
    }

    /// <summary>
    /// Runs independently of Spin, so this goal can be met without the trick goal.
    /// </summary>
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        // This reads the points of this jump's tricks that the notification carries; 1400 itself
        // qualifies. The flag latches true.
        pointsPerTrick |= (float)notification.data >= 1400f;
    }



   
}
