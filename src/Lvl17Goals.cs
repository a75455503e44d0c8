/*
 * Tracks four goals for a level (finishing it, scoring 2000, receiving a Trick04 notification, and
 * scoring 1100 in one trick). Each goal is kept as a 0/1 PlayerPrefs int under a lvl17_ key,
 * beside a float high score. Start loads the flags and displays a check and a star for each one
 * already saved. Notification handlers raise flags during play, and EndLevel evaluates the score,
 * marks completion and saves every goal reached. Update redraws the high score and republishes the
 * star total each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl17Goals : MonoBehaviour {

	// VARIABLES
	public static float hiScoreCount;
	public Text hiScoreText;
	/// <summary>
	/// Read from PlayerPrefs in Start. The trick flags can switch to true mid-run, but flags are
	/// written back only in EndLevel.
	/// </summary>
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
	/// Static so other scripts can read it. It is summed from the four counters every frame in
	/// Update, giving a value from 0 to 4.
	/// </summary>
	public static int totalStarsPerLevel;
	/// <summary>
	/// Set to 1 in Start from saved flags and in EndLevel for goals met this run, so the total
	/// reflects the progress saved so far.
	/// </summary>
	private int _star01;
	private int _star02;
	private int _star03;
	private int _star04;

	public Text _1;
	public Text _2;
	public Text _3;
	public Text _4;

	/// <summary>
	/// Set only in Start from saved flags, showing progress from earlier runs. EndLevel updates
	/// check01–check04 but never these.
	/// </summary>
	public GameObject check01Before;
	public GameObject check02Before;
	public GameObject check03Before;
	public GameObject check04Before;

	void SaveLoadPlayerPrefs(){
		// CARGAR EL ARCHIVO DEL HIGHSCORE DE ESTE LEVEL
		hiScoreCount = PlayerPrefs.GetFloat("lvl17_HiScore", 0);
		// An unset key reads as 0, so a new save starts with all goals false; any nonzero value
		// counts as met.
		levelCompleted = PlayerPrefs.GetInt("lvl17_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt("lvl17_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt("lvl17_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl17_PointsPerTrick") == 0 ? false : true;
	}

	void Awake(){
		// These captions repeat the thresholds in EndLevel (2000) and PointsPerTricks (1100), so
		// edit them together.
		_1.text = "Complete the level";
		_2.text = "Score 2000 points";
		_3.text = "Do a Superman";
		_4.text = "Score 1100 in one trick";
	}

	// Use this for initialization
	void Start () {
		SaveLoadPlayerPrefs ();

		// EL GAMEOBJECT SUSCRIPTO A ESTAS NOTIFICACIONES
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick04");
		NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

		check01.SetActive (false);
		check02.SetActive (false);
		check03.SetActive (false);
		check04.SetActive (false);
		check01Before.SetActive (false);
		check02Before.SetActive (false);
		check03Before.SetActive (false);
		check04Before.SetActive (false);

		// Find only locates active objects, so the stars must be looked up before they are hidden.
		// A missing name gives null, and the following SetActive throws.
		star01 = GameObject.Find ("lvl17_star01");
		star02 = GameObject.Find ("lvl17_star02");
		star03 = GameObject.Find ("lvl17_star03");
		star04 = GameObject.Find ("lvl17_star04");
		star01.SetActive (false);
		star02.SetActive (false);
		star03.SetActive (false);
		star04.SetActive (false);

		// CARGAR LAS VARIABLES BOOLEANAS PARA LOS CHECKS
		if (levelCompleted) {
			check01.SetActive (true);
			check01Before.SetActive (true);
			star01.SetActive (true);
			_star01 = 1;
		} else if (!levelCompleted) {
			check01.SetActive (false);
			check01Before.SetActive (false);
			star01.SetActive (false);
		}

		if (pointsLevelChallenge) {
			check02.SetActive (true);
			check02Before.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;
		} else if (!pointsLevelChallenge) {
			check02.SetActive (false);
			check02Before.SetActive (false);
			star02.SetActive (false);
		}

		if (trickCompleted) {
			check03.SetActive (true);
			check03Before.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
		} else if (!trickCompleted) {
			check03.SetActive (false);
			check03Before.SetActive (false);
			star03.SetActive (false);
		}

		if (pointsPerTrick) {
			check04.SetActive (true);
			check04Before.SetActive (true);
			star04.SetActive (true);
			_star04 = 1;
		} else if (!pointsPerTrick) {
			check04.SetActive (false);
			check04Before.SetActive (false);
			star04.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		hiScoreText.text = "High Score: " + hiScoreCount.ToString ("0");
		// Example: with all four goals saved, the total is 1 + 1 + 1 + 1 = 4.
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

		// In debug builds, releasing Space clears every PlayerPrefs key for all levels. The values
		// already held in memory are not reset.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space")) {
			PlayerPrefs.DeleteAll();
			print ("borrando todo..");
		}
	}

	public void EndLevel (Notification notification)
	{
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		print ("estoy dentro de la notificacion Endlevel");

		// SACA EL HIGH SCORE
		if (ScoreManager.scoreCount > hiScoreCount) {
			// Strictly greater, so an equal score leaves the stored best untouched.
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat ("lvl17_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}

		// CONDICIONAL PARA SI LLEGA AL MÍNIMO DE PUNTUACIÓN
		if (ScoreManager.scoreCount >= 2000) {
			// Example: 2000 meets the goal, while 1999 does not.
			pointsLevelChallenge = true;
			check02.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;
			PlayerPrefs.SetInt ("lvl17_pointsLevelChallenge", (pointsLevelChallenge == true ? 1 : 0));
			Debug.Log ("obtengo puntuacion mínima del challenge");
		} else if (!pointsLevelChallenge) {
			// Runs only while the flag is false, so a goal saved on a previous run keeps the star
			// that Start showed.
			check02.SetActive (false);
			star02.SetActive (false);
		}

		levelCompleted = true;
		check01.SetActive (true);
		star01.SetActive (true);
		_star01 = 1;
		PlayerPrefs.SetInt ("lvl17_finishLevel", (levelCompleted == true ? 1 : 0));

		// CONDICIONAL PARA EL TRICK CHALLENGE
		if (trickCompleted) {
			check03.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt ("lvl17_trickCompleted", (trickCompleted == true ? 1 : 0));
		} else if (!trickCompleted) {
			check03.SetActive (false);
			star03.SetActive (false);
		}

		// CONDICIONAL PARA LOS PUNTOS EN UN SOLO TRICK CHALLENGE
		if (pointsPerTrick) {
			check04.SetActive (true);
			star04.SetActive (true);
			_star04 = 1;
			Debug.Log ("se activa la minima puntuacion en el aire");
			PlayerPrefs.SetInt ("lvl17_PointsPerTrick", (pointsPerTrick == true ? 1 : 0));
		} else if (!pointsPerTrick) {
			check04.SetActive (false);
			star04.SetActive (false);
		}
	}

	// GESTIONO LOS TRICKS COMPLETADOS
	public void Trick04 (Notification notification)
	{
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		// Latches true for the rest of the run; it is saved only if EndLevel follows.
		trickCompleted = true;
		Debug.Log ("Estoy haciendo trick gracias a la notificacion");
	}

	// GESTIONO LA PUNTUACIÓN POR TRICKS
	public void PointsPerTricks (Notification notification)
	{
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		// data must be a boxed float, or the cast throws. The flag only ever turns true: 1150 sets
		// it, and a later 800 keeps it true.
		pointsPerTrick = (float)notification.data >= 1100 ? true : pointsPerTrick;
	}
}
