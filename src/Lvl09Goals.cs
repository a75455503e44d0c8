/*
 * Tracks and shows the four goals of level 09: finish the level, score 1000 points, do a Nose and
 * score 500 in one trick. Start loads the saved goal flags from PlayerPrefs and sets each check
 * mark and star to match. Notification handlers set the trick flags during play, and EndLevel
 * checks the final score, saves the met goals and the high score, and turns on their marks. Update
 * shows the high score each frame and sums the star fields into the shared static total.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl09Goals : MonoBehaviour {

	/// <summary>
	/// Static, so the value is shared by every instance; Start loads it and EndLevel only ever
	/// raises it.
	/// </summary>
	public static float hiScoreCount;
	public Text hiScoreText;

	public bool levelCompleted;
	public bool pointsLevelChallenge;
	public bool trickCompleted;
	public bool pointsPerTrick;

	// Check marks
	public GameObject check01;
	public GameObject check02;
	public GameObject check03;
	public GameObject check04;
	// Los stars objects para que brillen cuando cumemos los retos
	public GameObject star01;
	public GameObject star02;
	public GameObject star03;
	public GameObject star04;

	public static int totalStarsPerLevel;
	/// <summary>
	/// Each is 0 or 1 and is never reset to 0 by this component, so a star earned once stays
	/// counted.
	/// </summary>
	int _star01;
	int _star02;
	int _star03;
	int _star04;

	// texto de los objetivos 
	public Text _1;
	public Text _2;
	public Text _3;
	public Text _4;

	// visto bueno de cada uno de los objetivos
	public GameObject check01Before;
	public GameObject check02Before;
	public GameObject check03Before;
	public GameObject check04Before;

	/// <summary>
	/// Despite the name, this only reads. A missing key reads as 0, so a new player starts with
	/// every goal false and a high score of 0.
	/// </summary>
	void SaveLoadPlayerPrefs(){
		hiScoreCount = PlayerPrefs.GetFloat("lvl09_HiScore", 0) ;
		levelCompleted = PlayerPrefs.GetInt ("lvl09_finishLevel") != 0 ? true : false;
		pointsLevelChallenge = PlayerPrefs.GetInt ("lvl09_pointsLevelChallenge") != 0 ? true : false;
		trickCompleted = PlayerPrefs.GetInt ("lvl09_trickCompleted") != 0 ? true : false;
		pointsPerTrick = PlayerPrefs.GetInt ("lvl09_PointsPerTrick") != 0 ? true : false;
	}
	/// <summary>
	/// Awake runs before Start, so the goal texts are set before any goal state is shown.
	/// </summary>
	void Awake(){ 
		// texto de objetivos //
		_1.text = "Complete the level";
		_2.text = "Score 1000 points";
		_3.text = "Do a Nose";
		_4.text = "Score 500 in one trick";
	}
	void Start () {
		
		// This must come before the branches below, which read the loaded flags.
		SaveLoadPlayerPrefs ();

		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick02");
		NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");


		check01.SetActive (false);
		check02.SetActive (false);
		check03.SetActive (false);
		check04.SetActive (false);

		//vistos buenos de cada objetivo
		check01Before.SetActive(false);
		check02Before.SetActive(false);
		check03Before.SetActive(false);
		check04Before.SetActive(false);

		// GameObject.Find only returns active objects, so the four stars must be active in the
		// scene when Start runs.
		star01 = GameObject.Find ("lvl09_star01");
		star02 = GameObject.Find ("lvl09_star02");
		star03 = GameObject.Find ("lvl09_star03");
		star04 = GameObject.Find ("lvl09_star04");

		star01.SetActive (false);
		star02.SetActive (false);
		star03.SetActive (false);
		star04.SetActive (false);

		if (levelCompleted == true) {
			//show green mark on welcome screen
			check01.SetActive (true);
			check01Before.SetActive (true);
			//show achievement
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
	
	void Update () {
		hiScoreText.text = "High Score: "+hiScoreCount.ToString("0");

		// The star fields are set in Start from saved goals and in EndLevel for goals met this run
		// (total 0 to 4).
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;

		// Deletes every saved key, not only this level's, but the values already in memory stay
		// until they are loaded again.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space")) {
			PlayerPrefs.DeleteAll ();
			print ("borrando todo..");
		}
	}

	public void EndLevel (Notification notification){ 
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		print("estoy dentro de la notificacion Endlevel");
		// The high score only goes up: a score of 1200 over a saved 800 stores 1200, while 600
		// leaves 800.
		if (ScoreManager.scoreCount > hiScoreCount) {
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat("lvl09_HiScore", hiScoreCount);
			print("guardo el highscore en el archivo");
		}

		// A score of 999 misses the goal, but a goal met on an earlier run keeps its star, since
		// the else branch only hides it while the flag is false.
		if (ScoreManager.scoreCount >= 1000) {
			pointsLevelChallenge = true;
			check02.SetActive (true);
			star02.SetActive (true);
			_star02 = 1;
			PlayerPrefs.SetInt("lvl09_pointsLevelChallenge", pointsLevelChallenge?1:0);
			Debug.Log ("obtengo puntuacion mínima del challenge");	
		} else if (pointsLevelChallenge == false) {
			check02.SetActive (false);
			star02.SetActive (false);
		}
				
		// Every call counts as finishing the level.
		levelCompleted = true;
		check01.SetActive (true);
		star01.SetActive (true);
		_star01 = 1;
		PlayerPrefs.SetInt("lvl09_finishLevel", levelCompleted?1:0);

		// The trick flag is saved only here, so a Nose done on a run that never reaches EndLevel
		// is lost.
		if (trickCompleted == true) {
			check03.SetActive (true);
			star03.SetActive (true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt("lvl09_trickCompleted", trickCompleted?1:0);
		} else if (trickCompleted == false) {
			check03.SetActive (false);
			star03.SetActive (false);
		}

		if (pointsPerTrick == true) {
			check04.SetActive (true);
			star04.SetActive (true);			
			_star04 = 1;
			Debug.Log ("se activa la minima puntuacion en el aire");
			PlayerPrefs.SetInt("lvl09_PointsPerTrick", pointsPerTrick?1:0);
		} else if (pointsPerTrick == false) {
			check04.SetActive (false);
			star04.SetActive (false);
		}			
	}

	public void Trick02 (Notification notification){
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		// Only sets the flag in memory; EndLevel shows and saves it.
		trickCompleted=true;
		Debug.Log ("Estoy haciendo trick gracias a la notificacion");
	}

	public void PointsPerTricks (Notification notification){
		if (notification == null) {
			throw new System.ArgumentNullException ("notification");
		}
		// The |= keeps the flag once it is true: tricks worth 450 and then 520 set it on the
		// second. notification.data must hold a boxed float, or the cast throws.
		pointsPerTrick |= (float)notification.data >= 500;
	}
}
