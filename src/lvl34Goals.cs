using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the four goals of this level; progress lives in PlayerPrefs under keys prefixed "lvl34_",
/// so renaming a key orphans saved data.
/// </summary>
public class Lvl34Goals : MonoBehaviour 
{
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads until Start
	/// reloads it from PlayerPrefs.
	/// </summary>
	public static float hiScoreCount; /// hi-score

	public Text hiScoreText; /// texto de pantalla donde muestra el hi-score

	/// <summary>
	///  BOOLS
	/// </summary>

	public bool levelCompleted; // bool para terminar el nivel
	public bool pointsLevelChallenge; // bool para hacer la puntuacion deseada
	public bool trickCompleted; // bool para hacer el trick deseado
	public bool pointsPerTrick; // bool para hacer la puntuacion mínima en un trick

	/// <summary>
	/// Set by SpinBox; reset together with trick02 every frame the player is grounded, so both must
	/// be raised within one airborne stretch.
	/// </summary>
	public bool trick01; // bool para comprobar que detecto la notificacion
	public bool trick02;

	public GameObject check01; // checks de los goals
	public GameObject check02;
	public GameObject check03;
	public GameObject check04;
	public GameObject star01; // estrellas de los goals
	public GameObject star02;
	public GameObject star03;
	public GameObject star04;

	/// <summary>
	/// Recomputed every frame in Update as the sum of the four 0/1 star values, so it ranges from 0
	/// to 4.
	/// </summary>
	public static int totalStarsPerLevel;
	/// <summary>
	/// Set to 1 in Start from saved flags and in EndLevel for a goal earned in this session.
	/// </summary>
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
		// Defaults to 0 when no high score has been saved, so any positive score at EndLevel
		// becomes the new high score.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl34_HiScore", 0);

		// A missing key reads as 0, so a goal counts as done only when its stored value is
		// nonzero.
		levelCompleted = PlayerPrefs.GetInt ("lvl34_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt ("lvl34_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt ("lvl34_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl34_PointsPerTrick") == 0? false: true;
	}
	void Awake () 
	{
		//// Condiciones a cumplir para superar el nivel!
		_1.text = "Complete the level";
		_2.text = "Score 4000 points";
		_3.text = "Spin 720-box to Tail";
		_4.text = "Score 1850 in one trick";
	}

	// Use this for initialization
	void Start () 
	{
		// Must run before the check and star blocks below, which read the loaded flags.
		SaveLoadPlayerPrefs ();

		///////////////////////// NOTIFICACIONES!!
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel"); /// notificacion para comprobar el fin del nivel
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick01"); /// nofiticacion para detectar que estoy haciendo el Trick
		NotificationCenter.DefaultCenter().AddObserver(this, "SpinBox"); /// notificacion para detectar que estoy haciendo la animacion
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
		star01 = GameObject.Find ("lvl34_star01");
		star02 = GameObject.Find ("lvl34_star02");
		star03 = GameObject.Find ("lvl34_star03");
		star04 = GameObject.Find ("lvl34_star04");

		star01.SetActive (false);
		star02.SetActive (false);
		star03.SetActive (false);
		star04.SetActive (false);


		if (levelCompleted == true) {
			check01.SetActive (true); 
			check01Before.SetActive (true);
			star01.SetActive (true);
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
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

		// Clears every saved key for every level, not only this one.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space")) { /// borra el guardado
			PlayerPrefs.DeleteAll ();
			print ("borrando todo..");
		}


		////** Reiniciar los valores del trick en TAIL cuando cae al suelo

		if (player != null) {
			// Landing cancels a half-done combination, so the two trick parts count only if both
			// happen before touching the ground.
			if (player.grounded == true) {
				
				trick02 = false;
				trick01 = false;
				print ("REINICIAMOS TRICKS 01 02");
			}
		}

		/// <summary>
		///  TRICK COMPLETED
		/// </summary>

		if (trick01 == true && trick02 == true) {
			trickCompleted = true;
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
			PlayerPrefs.SetFloat ("lvl34_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}

		/// LEVEL CHALLENGE!!

		if (ScoreManager.scoreCount >= 4000f) {
			pointsLevelChallenge = true;
			check02.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;

			PlayerPrefs.SetInt ("lvl34_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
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
		PlayerPrefs.SetInt ("lvl34_finishLevel", levelCompleted ? 1 : 0);

		// trickCompleted and pointsPerTrick are saved only here, so a trick done mid-level is lost
		// if EndLevel is never called.
		if (trickCompleted == true) {
			check03.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt ("lvl34_trickCompleted", trickCompleted ? 1 : 0);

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
			PlayerPrefs.SetInt("lvl34_PointsPerTrick", pointsPerTrick? 1:0);

		} else if (pointsPerTrick == false) {

			check04.SetActive (false);
			star04.SetActive (false);
		}

	}

	/// <summary>
	/// aqui empezamos a guardar los scripts de Box on tails para completar el primero
	/// </summary>
	/// <param name="notification">Notification.</param>


	public void Trick01(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		trick02 = true;
		Debug.Log ("Estoy haciendo trick gracias a la notificacion");

	}

	/// notificacion para detectar que la animacion
	/// </summary>
	/// <param name="notification">Notification.</param>

	public void SpinBox(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		// Only a countBox of 8 up to but not including 9 raises trick01; once true it stays true
		// until landing resets it.
		trick01 = (player.countBox >= 8 && player.countBox <9)? true : trick01;
	}

	public void PointsPerTricks(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		// Keeps an earlier true value, so a later lower score never clears the goal.
		pointsPerTrick = ((float)notification.data >= 1850f)? true : pointsPerTrick;

	}

}
