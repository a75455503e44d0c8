using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the four goals of level 7 in the same way as the other levels. Its third goal depends on
/// player.count when a Spin notification arrives.
/// </summary>
public class Lvl07Goals : MonoBehaviour {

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
    /// Static and shared. It counts goals loaded in Start and goals met in EndLevel.
    /// </summary>
    public static int totalStarsPerLevel;
    private int _star01, _star02, _star03, _star04;
    public Text _1, _2, _3, _4;
    //checks
    public GameObject check01Before, check02Before, check03Before, check04Before;

    /// <summary>
    /// Must be assigned in the Inspector; Spin reads player.count from it.
    /// </summary>
    public PlayerController player;

    void SaveLoadPlayerPrefs()
	{
		// Only reads. A missing key gives 0, so a first run starts with every goal false. Each key
		// here must match the one written in EndLevel, including its case.
		hiScoreCount = PlayerPrefs.GetFloat("lvl07_HiScore", 0);
		levelCompleted = PlayerPrefs.GetInt("lvl07_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt("lvl07_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt("lvl07_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl07_PointsPerTrick") == 0 ? false : true;
	}

    void Awake()
    {
        _1.text = "Complete the level";
        // These numbers must match the thresholds in EndLevel and PointsPerTricks (750 and 400).
        _2.text = "Score 750 points";
        _3.text = "Spin 180 º";
        _4.text = "Score 400 in one trick";
    }

    void Start () {
        
        //Load Player Prefs function
        SaveLoadPlayerPrefs();
        //Agregado a la lista de notificaciones
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // Each registered name matches a public method below; rename both together.
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");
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
        star01 = GameObject.Find("lvl07_star01");
        star02 = GameObject.Find("lvl07_star02");
        star03 = GameObject.Find("lvl07_star03");
        star04 = GameObject.Find("lvl07_star04");
        //se desactivan las estrellas
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);
        //si el nivel esta completo
        if (levelCompleted == true)
        {
            // A saved goal shows both ticks and adds one to the star total.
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
	/// Recomputed each frame. The score is rounded to whole points for display, e.g. 749.5 shows as
	/// 750.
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
    /// This is the only method that saves goals. The spin and per-trick flags are kept in memory
    /// until this runs.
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
            // Saved only when strictly higher, so an equal score is not rewritten.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl07_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }
        //Challenge 2
        if (ScoreManager.scoreCount >= 750)
        {
            // With >= 750, exactly 750 passes.
            pointsLevelChallenge = true;
            //y se hace aparecer el check
            check02.SetActive(true);
            star02.SetActive(true);
            _star02 = 1;
            PlayerPrefs.SetInt("lvl07_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // Hides the tick only when no earlier run earned it, so a saved goal stays visible.
            check02.SetActive(false);
            star02.SetActive(false);
        }

        //Finish level
        levelCompleted = true;
        //y se hace aparecer el check
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        // Finishing is recorded on any EndLevel, whatever the score.
        PlayerPrefs.SetInt("lvl07_finishLevel", levelCompleted ? 1 : 0);

        //Challenge 3 por medio del truco
        if (trickCompleted == true)
        {
            //y se hace aparecer el check
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            
            Debug.Log("se activa el check trick completed");
            // Only 1 is written, so a saved goal is never turned back off here.
            PlayerPrefs.SetInt("lvl07_trickCompleted", trickCompleted ? 1 : 0);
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
            PlayerPrefs.SetInt("lvl07_PointsPerTrick", pointsPerTrick ? 1 : 0);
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
		{
			throw new System.ArgumentNullException("notification");
		}
		
        // Passes only when player.count is at least 2 and below 3, e.g. 2 passes while 1 and 3 do
        // not.
        if(player.count >= 2 && player.count < 3)
        { trickCompleted = true; }
    }

    public void PointsPerTricks(Notification notification)
    {
		if (notification == null)
		{
			throw new System.ArgumentNullException("notification");
		}

        // Uses the points of this jump's tricks that the notification carries, e.g. 410 passes and
        // 390 does not.
        if ((float)notification.data >= 400)
        { pointsPerTrick = true; }
    }
    #endregion
}
