using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Goal tracker for this level with keys prefixed "lvl36_", a 4200-point target and a 1900-point
/// single-trick target.
/// </summary>
public class Lvl36Goals : MonoBehaviour 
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
	/// Latches true on any frame with box contact and clears on landing, so Spin can tell whether
	/// the box was touched during the current jump.
	/// </summary>
	bool playerContactBoxOn;

	/// <summary>
	/// CARGAR VALORES
	/// </summary>

	void SaveLoadPlayerPrefs()
	{
		// Defaults to 0 when this level has no saved high score.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl36_HiScore", 0);

		// A missing key reads as 0, so the goal starts unmet.
		levelCompleted = PlayerPrefs.GetInt ("lvl36_finishLevel") == 0 ? false : true;
		pointsLevelChallenge = PlayerPrefs.GetInt ("lvl36_pointsLevelChallenge") == 0 ? false : true;
		trickCompleted = PlayerPrefs.GetInt ("lvl36_trickCompleted") == 0 ? false : true;
		pointsPerTrick = PlayerPrefs.GetInt("lvl36_PointsPerTrick") == 0? false: true;
	}

	void Awake () 
	{
		//// Condiciones a cumplir para superar el nivel!
		_1.text = "Complete the level";
		_2.text = "Score 4200 points";
		_3.text = "Downsoul BS 180 out";
		_4.text = "Score 1900 in one trick";
	}

	// Use this for initialization
	void Start () 
	{
		SaveLoadPlayerPrefs ();

		///////////////////////// NOTIFICACIONES!!
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel"); /// notificacion para comprobar el fin del nivel
		NotificationCenter.DefaultCenter().AddObserver(this, "TrickBoxDown"); /// nofiticacion para detectar que estoy haciendo el Trick
		NotificationCenter.DefaultCenter().AddObserver(this, "Spin"); /// notificacion para detectar que estoy haciendo la animacion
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
		star01 = GameObject.Find ("lvl36_star01");
		star02 = GameObject.Find ("lvl36_star02");
		star03 = GameObject.Find ("lvl36_star03");
		star04 = GameObject.Find ("lvl36_star04");

		star01.SetActive (false);
		star02.SetActive (false);
		star03.SetActive (false);
		star04.SetActive (false);


		if (levelCompleted == true) {
			check01.SetActive (true); 
			check01Before.SetActive (true);
			star01.SetActive (true);
			// Set here from saved flags, and in EndLevel for this session's goals.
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

		// Deletes saved progress for every level.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space")) { /// borra el guardado
			PlayerPrefs.DeleteAll ();
			print ("borrando todo..");
		}
			////** Reiniciar los valores del trick en TAIL cuando cae al suelo

		if (player != null) {
			// Landing clears both trick parts, so they must be done within one jump.
			if (player.grounded == true) {
				
				trick02 = false;
				trick01 = false;
			}

			// When contact and grounding happen in the same frame, the grounded check below runs
			// last and wins, leaving the latch false.
			if (player.contactBox == true) {
				playerContactBoxOn = true;
			}

			if (player.grounded == true) {
				playerContactBoxOn = false;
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
			PlayerPrefs.SetFloat ("lvl36_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}

		/// LEVEL CHALLENGE!!

		if (ScoreManager.scoreCount >= 4200f) {
			pointsLevelChallenge = true;
			check02.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;

			PlayerPrefs.SetInt ("lvl36_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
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
		PlayerPrefs.SetInt ("lvl36_finishLevel", levelCompleted ? 1 : 0);

		// The trick goal is written to PlayerPrefs only when EndLevel runs.
		if (trickCompleted == true) {
			check03.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt ("lvl36_trickCompleted", trickCompleted ? 1 : 0);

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
			PlayerPrefs.SetInt("lvl36_PointsPerTrick", pointsPerTrick? 1:0);

		} else if (pointsPerTrick == false) {

			check04.SetActive (false);
			star04.SetActive (false);
		}


	}

	/// <summary>
	/// aqui empezamos a guardar los scripts de Box on tails para completar el primero
	/// </summary>
	/// <param name="notification">Notification.</param>

	public void TrickBoxDown(Notification notification)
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

	public void Spin(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		// Requires box contact earlier in this jump and a count of 2 up to but not including 3,
		// for example count 2.5 passes and 3 fails; an earlier true value is kept.
		trick02 = (playerContactBoxOn == true && (player.count >= 2 && player.count <3)) ? true : trick02;
	}

	public void PointsPerTricks(Notification notification)
	{
		if (notification == null) {
			throw new ArgumentNullException ("notification");
		}

		pointsPerTrick = ((float)notification.data >= 1900f)? true : pointsPerTrick ;
		// Checked only when PointsPerTricks arrives, so both flags must survive until then without
		// a landing in between.
		trickCompleted = (trick01 == true && trick02 == true)? true : trickCompleted;
	}



}
