using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the four goals of level 6. It keeps the ticks and stars in step with saved progress and
/// writes each met goal to PlayerPrefs when the level ends.
/// </summary>
public class Lvl06Goals : MonoBehaviour {

    //hi score and goals
    public static float hiScoreCount;
    public Text hiScoreText;
    public bool levelCompleted;
    public bool pointsLevelChallenge;
    public bool trickCompleted;
    public bool pointsPerTrick;
    //checks
    public GameObject check01, check02, check03, check04;
    //stars
    public GameObject star01, star02, star03, star04;
    /// <summary>
    /// Static, so one value is shared by every instance and by other scripts. It counts the goals
    /// saved before this run, set in Start, and those met in it, set in EndLevel.
    /// </summary>
    public static int totalStarsPerLevel;
    private int _star01, _star02, _star03, _star04;
    public Text _1, _2, _3, _4;
    //checks
    public GameObject check01Before, check02Before, check03Before, check04Before;

    void SaveLoadPlayerPrefs()
	{
		// Only reads. A missing key gives 0, so on a first run every goal is false and the high
		// score is 0. Keys are case-sensitive and must match the ones written in EndLevel, e.g.
		// lvl06_PointsPerTrick.
		hiScoreCount = PlayerPrefs.GetFloat("lvl06_HiScore", 0);
		levelCompleted = PlayerPrefs.GetInt("lvl06_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt("lvl06_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt("lvl06_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl06_PointsPerTrick") == 0 ? false : true;
	}

    void Awake()
    {
        // Awake runs before Start, so the labels are set before any tick is shown. The numbers in
        // these texts must stay equal to the thresholds in EndLevel and PointsPerTricks (700 and
        // 350).
        _1.text = "Complete the level";
        _2.text = "Score 700 points";
        _3.text = "Do a Tail";
        _4.text = "Score 350 in one trick";
    }

    void Start () {
        
        //Load Player Prefs function
        SaveLoadPlayerPrefs();
        //Agregado a la lista de notificaciones
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // Each name registered here has a public method of the same name below. Keep the two in
        // step when renaming.
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick01");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        //se encuentran los checks de cada objetivo
        check01 = GameObject.Find("lvl06_check01");
        // GameObject.Find only returns active objects, so these lookups must run before the
        // SetActive(false) calls below. A name not found gives null, and the next SetActive
        // throws.
        check02 = GameObject.Find("lvl06_check02");
        check03 = GameObject.Find("lvl06_check03");
        check04 = GameObject.Find("lvl06_check04");
        //se desactivan los checks
        check01.SetActive(false);
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);
        //se desactivan los checks que ya se han logrado ANTES de comenzar a jugar
        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);
        //se encuentran las estrellas de cada objetivo
        star01 = GameObject.Find("lvl06_star01");
        // Same rule as the checks: the stars are found while still active and hidden afterwards.
        star02 = GameObject.Find("lvl06_star02");
        star03 = GameObject.Find("lvl06_star03");
        star04 = GameObject.Find("lvl06_star04");
        //se desactivan las estrellas
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);
        //si el nivel esta completo
        if (levelCompleted == true)
        {
            // A saved goal shows both the in-level tick and the "before" tick and adds one star to
            // the total. Goals met during this run set _star01 to _star04 in EndLevel.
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
        //si el challenge esta completo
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
        //si el truco esta completo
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
        //si los puntos en un truco minimizos se cumple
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
	
	/// <summary>
	/// Runs every frame, so the text and the star total follow any change. ToString("0") rounds to
	/// whole points, e.g. 699.6 shows as 700.
	/// </summary>
	void Update () {
        //convierte el High Score número a texto para mostrarlo en el Text
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");

        //Total del número de estrellas obtenidas
        totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

        //Comando para borrar el archivo de Player Prefs Key/Value dictionary
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
    }

    #region Notification functions
    /// <summary>
    /// This is the only place where goals reach PlayerPrefs. A trick or per-trick flag set during a
    /// run that never sends EndLevel is not saved.
    /// </summary>
    public void EndLevel(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}

        print("estoy dentro de la notificacion Endlevel");

        //Manejo del high score
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            // The strict > leaves an equal score unsaved. It is stored as a float under the same
            // key that SaveLoadPlayerPrefs reads.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl06_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }
        //Challenge 2
        if (ScoreManager.scoreCount >= 700)
        {
            // With >= 700, a final score of exactly 700 passes and 699 does not.
            pointsLevelChallenge = true;
            //y se hace aparecer el check
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl06_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // This hides the tick only if no earlier run earned it, so a lower score never removes
            // a saved goal.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //Finish level
        levelCompleted = true;
        //y se hace aparecer el check
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        // Reaching EndLevel alone marks the level finished; no score is required.
        PlayerPrefs.SetInt("lvl06_finishLevel", levelCompleted ? 1 : 0);

        //Challenge 3 por medio del truco
        if (trickCompleted == true)
        {
            //y se hace aparecer el check
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;

            Debug.Log("se activa el check trick completed");
            // Only 1 is ever written here, so once saved a goal stays met until the keys are
            // deleted.
            PlayerPrefs.SetInt("lvl06_trickCompleted", trickCompleted ? 1 : 0);
        }
        else if (trickCompleted == false)
        {
            check03.SetActive(false);
            star03.SetActive(false);
        }

        //Challenge 4
        if (pointsPerTrick == true)
        {
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;

            Debug.Log("se activa la minima puntuacion en el aire");
            PlayerPrefs.SetInt("lvl06_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }

    //Trick01
    public void Trick01(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}
		
        // Only sets the flag in memory; EndLevel shows and saves it.
        trickCompleted = true;
        Debug.Log("Estoy haciendo trick1 gracias a la notificacion");
    }
    //Puntuacion mínima en el aire
    public void PointsPerTricks(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}

        // Compares the points of this jump's tricks that the notification carries, e.g. 360 sets
        // the flag and 340 does not. Once true, it is not cleared during the run.
        if ((float)notification.data >= 350)
        {
            pointsPerTrick = true;
        }
    }
    #endregion

}
