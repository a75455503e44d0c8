/*
 * Tracks the four goals of one level, keeps them in PlayerPrefs under lvl24_ keys, and shows a
 * check and a star for each goal that is met. Start loads the saved flags, subscribes to four
 * notifications, hides every check and star, and then shows the saved ones. During one jump, the
 * Trick02 handler sets trick01 and the BackFlip handler sets trick02, and Update clears both when
 * the player is grounded or JumpOffTricksBoxOnYesFrontBack is true. PointsPerTricks latches the
 * trick goal from those two flags and the points goal from its data. EndLevel then decides the
 * score goal, marks the level completed, and saves every goal that is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl24Goals : MonoBehaviour
{

    /// <summary>
    /// Static, so it lives beyond this component and is readable elsewhere. Start reloads it, and
    /// EndLevel raises it only on a strictly higher score.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;


    /// <summary>
    /// Loaded in Start, where a missing key reads as 0, meaning false. During play each flag is
    /// only ever set to true, never back to false.
    /// </summary>
    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;

    /// <summary>
    /// trick01 is set by the Trick02 handler and trick02 by BackFlip. Both are cleared on landing,
    /// so they must both be true in the same jump when PointsPerTricks arrives.
    /// </summary>
    bool trick01;
    bool trick02;

    /// <summary>
    /// Shown for goals met earlier or now. The check0xBefore objects are switched on only in Start,
    /// for goals saved from earlier runs.
    /// </summary>
    public GameObject check01;
    public GameObject check02;
    public GameObject check03;
    public GameObject check04;


    /// <summary>
    /// Start overwrites these with objects looked up by name.
    /// </summary>
    public GameObject star01;
    public GameObject star02;
    public GameObject star03;
    public GameObject star04;

    /// <summary>
    /// This is summed from _star fields that are assigned in Start and, for goals earned in this
    /// run, in EndLevel.
    /// </summary>
    public static int totalStarsPerLevel;
    /// <summary>
    /// Each is 0 or 1, and none is ever reset to 0, so their sum is between 0 and 4.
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
    /// Only reads. Any nonzero stored int maps to true, and a missing high score reads as 0.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl24_HiScore", 0);
        levelCompleted = (PlayerPrefs.GetInt("lvl24_finishLevel") == 0 ? false : true);
        pointsLevelChallenge = (PlayerPrefs.GetInt("lvl24_pointsLevelChallenge") == 0 ? false : true);
        trickCompleted = (PlayerPrefs.GetInt("lvl24_trickCompleted") == 0 ? false : true);
        pointsPerTrick = (PlayerPrefs.GetInt("lvl24_PointsPerTrick") == 0 ? false : true);
    }


    //*********** END PLAYER PREFS

    public PlayerController player;

    /// <summary>
    /// Awake precedes Start, so the labels are ready before the goal state loads.
    /// </summary>
    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 3000 points";
        _3.text = "Do a Backflip to Nose";
        _4.text = "Score 1300 in one trick";
    }


    void Start()
    {
        // Must run first, because everything below reads the flags it loads.
        SaveLoadPlayerPrefs();
        // Each name registered here matches a public handler below that takes a Notification.
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick02");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackFlip");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        


        // Hides every check first, so only the saved goals are shown afterward.
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find only finds active objects, so these lookups have to precede the
        // deactivation below. A star that is missing or already inactive comes back null, and
        // SetActive then throws.
        star01 = GameObject.Find("lvl24_star01");
        star02 = GameObject.Find("lvl24_star02");
        star03 = GameObject.Find("lvl24_star03");
        star04 = GameObject.Find("lvl24_star04");
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);


        // For a saved goal this shows its check, its "before" marker and its star, and sets its
        // _star field to 1. Otherwise the hidden state remains.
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
        // Refreshed every frame; the format "0" drops decimals with rounding, so 2999.6 prints
        // "3000".
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");

        // For example, if only the completion goal is saved, the sum is 1 + 0 + 0 + 0 = 1.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        // In development builds only, releasing "Space" removes every PlayerPrefs key, for all
        // levels. The flags in memory are untouched until Start runs again.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {

            PlayerPrefs.DeleteAll();
            print("borrando todo..");

        }

        // Clearing both flags on landing confines the combo to one jump. PointsPerTricks must be
        // handled before an Update that sees the player grounded, or the combo is already gone.
        if (player != null)
        {
            if (player.grounded || player.JumpOffTricksBoxOnYesFrontBack)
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

        // Strictly greater, so an equal score saves nothing.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl24_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        // Inclusive: 3000 earns the goal and 2999 does not. On a miss, the else-if leaves in place
        // a star that Start showed for a goal saved earlier.
        if (ScoreManager.scoreCount >= 3000f)
        {
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl24_pointsLevelChallenge", pointsLevelChallenge == false ? 0 : 1);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            star02.SetActive(false);
        }
        // Getting to EndLevel is the completion goal, so it is set and saved unconditionally.
        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl24_finishLevel", levelCompleted == false ? 0 : 1);

        // The trick goals were already decided by the handlers. A true flag is stored as 1, and a
        // false flag writes nothing, so an earlier 1 is kept.
        if (trickCompleted == true)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl24_trickCompleted", trickCompleted == false ? 0 : 1);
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
            PlayerPrefs.SetInt("lvl24_PointsPerTrick", pointsPerTrick == false ? 0 : 1);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }


    /// <summary>
    /// Neither handler checks order, so the two flags may be set in either order within the jump.
    /// </summary>
    public void Trick02(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void BackFlip(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentException("notification");
        trick02 = true;
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        // This compares the points of this jump's tricks that the notification carries against 1300
        // inclusive, and latches true.
        pointsPerTrick |= (float)notification.data >= 1300f;
        // For example, if Trick02 and BackFlip both arrive before landing and PointsPerTricks then
        // carries 1300, both goals become true in this one call.
        trickCompleted |= trick01 && trick02;
    }
}
