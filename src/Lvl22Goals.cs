/*
 * Tracks the four goals of one level, keeps them in PlayerPrefs under lvl22_ keys, and shows a
 * check and a star for each goal that is met. Start loads the saved flags, registers for
 * notifications, hides every check and star, and then reveals the ones saved before. During play,
 * Trick01 and Trick05 set two per-jump flags, and Update clears both whenever the player is
 * grounded or JumpOffTricksBoxOnYesFrontBack is true. PointsPerTricks latches the trick goal and
 * the per-trick points goal from those flags. EndLevel compares the final ScoreManager.scoreCount
 * with the high score and the threshold, marks the level completed, and writes every goal that is
 * met back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl22Goals : MonoBehaviour
{

    /// <summary>
    /// Static, so its value outlives this component and other code can read it. Start reloads it
    /// from PlayerPrefs, and EndLevel raises it only on a strictly higher score.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;


    /// <summary>
    /// Start overwrites all four from PlayerPrefs, so values set in the inspector are lost. A
    /// missing key reads as 0, which means false. During play each flag only ever turns true, and
    /// EndLevel saves the ones that are true.
    /// </summary>
    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;

    /// <summary>
    /// Trick01 sets trick01 and Trick05 sets trick02. Update clears both on landing, so both must
    /// be set within one jump for PointsPerTricks to grant the trick goal.
    /// </summary>
    bool trick01;
    bool trick02;

    /// <summary>
    /// Shown for goals met in an earlier run or in this one. The check0xBefore objects below are
    /// switched on only in Start, so they mark only goals saved from earlier runs.
    /// </summary>
    public GameObject check01;
    public GameObject check02;
    public GameObject check03;
    public GameObject check04;


    /// <summary>
    /// Start replaces these inspector values with lookups by name.
    /// </summary>
    public GameObject star01;
    public GameObject star02;
    public GameObject star03;
    public GameObject star04;

    /// <summary>
    /// This counts the goals that were saved when Start ran and those EndLevel sets in the _star
    /// fields during this run.
    /// </summary>
    public static int totalStarsPerLevel;
    /// <summary>
    /// Each is 0 or 1, one per goal, and nothing sets one back to 0, so the sum in Update ranges
    /// from 0 to 4.
    /// </summary>
    int _star01;
    int _star02;
    int _star03;
    int _star04;
    /// <summary>
    /// Awake fills these with the goal texts, in the same order as the four goals.
    /// </summary>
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
    /// Only reads; it writes no key. Any nonzero stored int maps to true, and a missing high score
    /// reads as 0.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        hiScoreCount = PlayerPrefs.GetFloat("lvl22_HiScore", 0);
        levelCompleted = (PlayerPrefs.GetInt("lvl22_finishLevel") == 0 ? false : true);
        pointsLevelChallenge = (PlayerPrefs.GetInt("lvl22_pointsLevelChallenge") == 0 ? false : true);
        trickCompleted = (PlayerPrefs.GetInt("lvl22_trickCompleted") == 0 ? false : true);
        pointsPerTrick = (PlayerPrefs.GetInt("lvl22_PointsPerTrick") == 0 ? false : true);
    }


    //*********** END PLAYER PREFS

    public PlayerController player;

    /// <summary>
    /// Awake runs before Start, so the labels are filled before any goal state is loaded.
    /// </summary>
    void Awake()
    {
        _1.text = "Complete the level";
        _2.text = "Score 2800 points";
        _3.text = "Do a Tail to Japan";
        _4.text = "Score 1300 in one trick";
    }


    void Start()
    {
        // This must come first, because every visibility block below reads the flags it loads.
        SaveLoadPlayerPrefs();
        // Registers this component under four notification names, each matching a public handler
        // below that takes a Notification.
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick01");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick05");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        // Hides everything first, so that only the saved goals become visible in the blocks below.
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);

        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);

        // GameObject.Find returns only active objects, so these lookups must run before the stars
        // are deactivated just below. A star that is already inactive or missing comes back null,
        // and the SetActive call on it would then throw.
        star01 = GameObject.Find("lvl22_star01");
        star02 = GameObject.Find("lvl22_star02");
        star03 = GameObject.Find("lvl22_star03");
        star04 = GameObject.Find("lvl22_star04");
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);


        // For each saved goal this shows its check, its "before" marker and its star, and counts
        // it in its _star field. The else branches repeat the hidden state set above.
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
        // Rewritten every frame. The format "0" prints no decimals, so 2799.6 shows as "2800".
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");


        // Recomputed every frame. For example, with the level completed and the trick goal saved,
        // the sum is 1 + 0 + 1 + 0 = 2.
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;


        // In development builds only, releasing the "Space" button deletes every PlayerPrefs key,
        // for all levels and not just this one. The flags in memory stay as they are until Start
        // runs again.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {

            PlayerPrefs.DeleteAll();
            print("borrando todo..");

        }

        // Clearing both trick flags on landing keeps the combo within a single jump.
        // PointsPerTricks must therefore arrive before an Update that sees the player grounded;
        // otherwise the flags are already false.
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

        // The comparison is strict, so tying the high score writes nothing.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl22_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        // The threshold is inclusive: 2800 earns the goal and 2799 does not. If the score falls
        // short but the goal was saved in an earlier run, the else-if leaves the star that Start
        // showed.
        if (ScoreManager.scoreCount >= 2800f)
        {
            pointsLevelChallenge = true;
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl22_pointsLevelChallenge", pointsLevelChallenge == false ? 0 : 1);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            star02.SetActive(false);
        }
        // Reaching EndLevel is itself the completion goal, so it is set and saved with no
        // condition.
        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        PlayerPrefs.SetInt("lvl22_finishLevel", levelCompleted == false ? 0 : 1);

        // The handlers decide the two trick goals during play; this only displays them. A true
        // flag is saved as 1, while a false flag writes nothing, so a stored 1 is never cleared.
        if (trickCompleted == true)
        {
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            PlayerPrefs.SetInt("lvl22_trickCompleted", trickCompleted == false ? 0 : 1);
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
            PlayerPrefs.SetInt("lvl22_PointsPerTrick", pointsPerTrick == false ? 0 : 1);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }


    /// <summary>
    /// Neither handler checks order, so Trick01 and Trick05 may arrive in either order within the
    /// jump.
    /// </summary>
    public void Trick01(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }

    public void Trick05(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        trick02 = true;
    }

    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
            throw new System.ArgumentNullException("notification");
        // This reads the points of this jump's tricks that the notification carries; 1300 itself
        // counts. The |= latches, so a later lower score leaves the flag true.
        pointsPerTrick |= (float)notification.data >= 1300f;
        // For example, if Trick01 and Trick05 both arrive in one jump and PointsPerTricks then
        // carries 900 points, trickCompleted becomes true and pointsPerTrick keeps its previous
        // value.
        trickCompleted |= trick01 && trick02;
    }
}
