using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same goal tracker as the other levels, with keys prefixed "lvl35_", a 4100-point target and a
/// 1200-point single-trick target.
/// </summary>
public class Lvl35Goals : MonoBehaviour 
{
	public static float hiScoreCount; /// hi-score

	public Text hiScoreText; /// texto de pantalla donde muestra el hi-score

	/// <summary>
	///  BOOLS
	/// </summary>

	public bool levelCompleted; // bool para terminar el nivel
	public bool pointsLevelChallenge; // bool para hacer la puntuacion deseada
	public bool trickCompleted; // bool para hacer el trick deseado
	public bool pointsPerTrick; // bool para hacer la puntuacion mínima en un trick

	bool trick01; // bool para comprobar que detecto la notificacion
	bool trick02;

	public GameObject check01; // checks de los goals
	public GameObject check02;
	public GameObject check03;
	public GameObject check04;
	public GameObject star01; // estrellas de los goals
	public GameObject star02;
	public GameObject star03;
	public GameObject star04;

	public static int totalStarsPerLevel;
	int _star01; // valores enteros para yo convertir en estrellas
	int _star02;
	int _star03;
	int _star04;

	public Text _1; // texto de los goals
	public Text _2;
	public Text _3;
	public Text _4;

	/// <summary>
	///  CHECKS BEFORE ANIMS
	/// </summary>

	public GameObject check01Before;
	public GameObject check02Before;
	public GameObject check03Before;
	public GameObject check04Before;

	/// <summary>
	/// reference to player
	/// </summary>

	public PlayerController player;


	/// <summary>
	/// CARGAR VALORES
	/// </summary>

	void SaveLoadPlayerPrefs()
	{
		// Defaults to 0 when nothing has been saved for this level.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl35_HiScore", 0);

		// A missing key reads as 0, so each goal starts unmet on a fresh save.
		levelCompleted = PlayerPrefs.GetInt ("lvl35_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt ("lvl35_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt ("lvl35_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl35_PointsPerTrick") == 0? false: true;
	}

	void Awake () 
	{
		//// Condiciones a cumplir para superar el nivel!
		_1.text = "Complete the level";
		_2.text = "Score 4100 points";
		_3.text = "Driver to Superman";
		_4.text = "Score 1200 in one trick";
	}


	// Use this for initialization
	void Start () 
	{
		// Must run before the check and star blocks, which read the loaded flags.
		SaveLoadPlayerPrefs ();

		///////////////////////// NOTIFICACIONES!!
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel"); /// notificacion para comprobar el fin del nivel
		// Trick06 sets trick01 and Trick04 sets trick02; either order counts.
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick06"); /// nofiticacion para detectar que estoy haciendo el Trick
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick04"); /// notificacion para detectar que estoy haciendo la animacion
		NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

		///////////////////////// DESACTIVAR VISUALMENTE LOS CHECKS Y ESTRELLAS

		check01.SetActive(false);
		check02.SetActive(false);
		check03.SetActive(false);
		check04.SetActive(false);
		check01Before.SetActive(false);
		check02Before.SetActive(false);
		check03Before.SetActive(false);
		check04Before.SetActive(false);

		/// stars..

		star01 = GameObject.Find ("lvl35_star01");
		star02 = GameObject.Find ("lvl35_star02");
		star03 = GameObject.Find ("lvl35_star03");
		star04 = GameObject.Find ("lvl35_star04");

		star01.SetActive (false);
		star02.SetActive (false);
		star03.SetActive (false);
		star04.SetActive (false);


		if (levelCompleted == true) {
			check01.SetActive (true); 
			check01Before.SetActive (true);
			star01.SetActive (true);
			// Set here from saved flags, and in EndLevel for stars earned this session.
			_star01 = 1;

		} else if (levelCompleted == false) {

			check01.SetActive (false);
			check01Before.SetActive (false);
			star01.SetActive (false);
		}

		if (pointsLevelChallenge == true) {
			check02.SetActive (true); 
			check02Before.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;

		} else if (pointsLevelChallenge == false) { 

			check02.SetActive (false);
			check02Before.SetActive (false);
			star02.SetActive (false);
		}

		if (trickCompleted == true) {
			check03.SetActive (true); 
			check03Before.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;

		} else if (trickCompleted == false) {

			check03.SetActive (false);
			check03Before.SetActive (false);
			star03.SetActive (false);
		}


		if (pointsPerTrick == true) {
			check04.SetActive (true); 
			check04Before.SetActive (true);
			star04.SetActive (true);
			_star04 = 1;

		} else if (pointsPerTrick == false) {

			check04.SetActive (false);
			check04Before.SetActive (false);
			star04.SetActive (false);
		}

	}

	// Update is called once per frame
	void Update () 
	{
		hiScoreText.text = "High Score: " + hiScoreCount.ToString ("0");
		// Range 0 to 4, one per saved goal.
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

		// Wipes saved progress for all levels, not just this one.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space")) { /// borra el guardado
			PlayerPrefs.DeleteAll ();
			print ("borrando todo..");
		}


		if (player != null) {
			// Either landing or the jump-off flag discards a partial combination, so both tricks
			// must occur in the same stretch before either.
			if (player.grounded == true || player.JumpOffTricksBoxOnYesFrontBack == true ) {
				trick02 = false;
				trick01 = false;
			}
		}
	}

	/// <summary>
	/// Funciones que se llaman en las notificaciones
	/// </summary>
	/// <param name="notification">Notification.</param>

	public void EndLevel(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		print ("estoy dentro de la notificacion Endlevel");

		/// tomamos en cuenta la puntuacion para establecer el hi-score

		if (ScoreManager.scoreCount > hiScoreCount) {

			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat ("lvl35_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}

		/// LEVEL CHALLENGE!!

		if (ScoreManager.scoreCount >= 4100f) {
			pointsLevelChallenge = true;
			check02.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;

			PlayerPrefs.SetInt ("lvl35_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
			Debug.Log ("obtengo puntuacion mínima del challenge");

		} else if (pointsLevelChallenge == false) {

			check02.SetActive (false);
			star02.SetActive (false);
		}

		/// LEVEL COMPLETED!!

		levelCompleted = true;
		check01.SetActive (true);
		star01.SetActive (true);
		_star01 = 1;
		PlayerPrefs.SetInt ("lvl35_finishLevel", levelCompleted ? 1 : 0);

		if (trickCompleted == true) {
			check03.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			// The trick goal is persisted only when EndLevel runs.
			PlayerPrefs.SetInt ("lvl35_trickCompleted", trickCompleted ? 1 : 0);

		} else if (trickCompleted == false) {

			check03.SetActive (false);
			star03.SetActive (false);

		}

		//// MINIMA PUNTUACION EN EL AIR ()

		if (pointsPerTrick == true) {
			check04.SetActive (true);
			star04.SetActive (true);
			_star04 = 1;
			Debug.Log ("se activa la minima puntuacion en el aire");
			PlayerPrefs.SetInt("lvl35_PointsPerTrick", pointsPerTrick? 1:0);

		} else if (pointsPerTrick == false) {

			check04.SetActive (false);
			star04.SetActive (false);
		}

	}


	/// <summary>
	/// aqui empezamos a guardar los scripts de Box on tails para completar el primero
	/// </summary>
	/// <param name="notification">Notification.</param>

	public void Trick06(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		trick01 = true;
		Debug.Log ("Estoy haciendo trick gracias a la notificacion");

	}

	/// notificacion para detectar que la animacion
	/// </summary>
	/// <param name="notification">Notification.</param>

	public void Trick04(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		trick02 = true;
	}

	public void PointsPerTricks(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		// trickCompleted is decided here, not in Update, so the combination counts only if both
		// flags are still set when PointsPerTricks arrives.
		pointsPerTrick = ((float)notification.data >= 1200f)? true : pointsPerTrick ;
		trickCompleted = (trick01 == true && trick02 == true)? true : trickCompleted;
	}

}
