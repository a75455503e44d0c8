using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the four goals of level 8 the same way as the other levels: it loads saved flags, shows
/// ticks and stars, and saves each goal when the level ends.
/// </summary>
public class Lvl08Goals : MonoBehaviour {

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
    /// Static and shared. It counts goals saved before this run, set in Start, and those met
    /// in EndLevel.
    /// </summary>
    public static int totalStarsPerLevel;
    private int _star01, _star02, _star03, _star04;
    public Text _1, _2, _3, _4;
    //checks
    public GameObject check01Before, check02Before, check03Before, check04Before;

    void SaveLoadPlayerPrefs()
	{
		// Only reads. A missing key gives 0, so every goal starts false on a first run. The keys
		// must match the ones written in EndLevel, including their case.
		hiScoreCount = PlayerPrefs.GetFloat("lvl08_HiScore", 0);
		levelCompleted = PlayerPrefs.GetInt("lvl08_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt("lvl08_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt("lvl08_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl08_PointsPerTrick") == 0 ? false : true;
	}

    void Awake()
    {
        _1.text = "Complete the level";
        // Keep these numbers equal to the thresholds in EndLevel and PointsPerTricks (900 and
        // 450).
        _2.text = "Score 900 points";
        _3.text = "Do a Safety";
        _4.text = "Score 450 in one trick";
    }

    void Start () {
        
        //Load Player Prefs function
        SaveLoadPlayerPrefs();
        //Agregado a la lista de notificaciones
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // Each registered name has a public method of the same name below; change them together.
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick03");
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
        //se desactivan los checks
        check01.SetActive(false);
        // The checks are not looked up here, so check01 to check04 must be assigned in the
        // Inspector or these calls throw.
        check02.SetActive(false);
        check03.SetActive(false);
        check04.SetActive(false);
        //se desactivan los checks que ya se han logrado ANTES de comenzar a jugar
        check01Before.SetActive(false);
        check02Before.SetActive(false);
        check03Before.SetActive(false);
        check04Before.SetActive(false);
        //se encuentran las estrellas de cada objetivo
        star01 = GameObject.Find("lvl08_star01");
        star02 = GameObject.Find("lvl08_star02");
        star03 = GameObject.Find("lvl08_star03");
        star04 = GameObject.Find("lvl08_star04");
        //se desactivan las estrellas
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);
        //si el nivel esta completo
        if (levelCompleted == true)
        {
            // A saved goal shows both its ticks and adds one star to the total.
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
	/// Runs every frame. ToString("0") rounds the score for display, e.g. 899.5 shows as 900.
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
    /// Saving happens only here. Trick and per-trick flags set during the run are lost if EndLevel
    /// never arrives.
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
            // The strict > leaves an equal score unsaved.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl08_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }
        //Challenge 2
        if (ScoreManager.scoreCount >= 900)
        {
            // With >= 900, exactly 900 passes and 899 does not.
            pointsLevelChallenge = true;
            //y se hace aparecer el check
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl08_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if(pointsLevelChallenge == false)
        {
            // Hides the tick only if no earlier run earned it, so a low score never hides a saved
            // goal.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //Finish level
        levelCompleted = true;
        //y se hace aparecer el check
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        // Any EndLevel marks the level finished, regardless of score.
        PlayerPrefs.SetInt("lvl08_finishLevel", levelCompleted ? 1 : 0);

        //Challenge 3 por medio del truco
        if (trickCompleted == true)
        {
            //y se hace aparecer el check
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;

            Debug.Log("se activa el check trick completed");
            // Only 1 is ever written, so a saved goal stays met until the keys are deleted.
            PlayerPrefs.SetInt("lvl08_trickCompleted", trickCompleted ? 1 : 0);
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
            PlayerPrefs.SetInt("lvl08_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
    }

    public void Trick03(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}
		
        // Only sets the flag in memory; EndLevel shows and saves it.
        trickCompleted = true;
        Debug.Log("Estoy haciendo trick03 gracias a la notificacion");
    }

    public void PointsPerTricks(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}

        // Checks the points of this jump's tricks that the notification carries, e.g. 460 passes
        // and 440 does not. Once set, the flag stays true for the run.
        if ((float)notification.data >= 450)
        { pointsPerTrick = true; }
    }
    #endregion

}
