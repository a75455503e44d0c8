/*
 * Tracks the four challenges of level 20: finishing, a 2600-point total, a front flip and a
 * 1400-point single trick. Start restores each flag from PlayerPrefs and shows its check, pre-game
 * marker and star. The FrontFlip and PointsPerTricks notifications set flags during play. EndLevel
 * shows the matching stars and saves the flags, and Update refreshes the high-score text and the
 * static star total.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl20Goals : MonoBehaviour
{
	public static float hiScoreCount;
	public Text hiScoreText;
	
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
	
	public static int totalStarsPerLevel;
	
	/// <summary>
	/// Each counter is 0 or 1, so the sum Update publishes runs from 0 to 4.
	/// </summary>
	int _star01;
	int _star02;
	int _star03;
	int _star04;
	
	
	
	//challenges within game messages
	
	public Text _1;
	public Text _2;
	public Text _3;
	public Text _4;
	
	
	
	//challenges before game messages
	public GameObject check01Before;
	public GameObject check02Before;
	public GameObject check03Before;
	public GameObject check04Before;
	
	
	
	
	
	
	
	void SaveLoadPlayerPrefs()
	{
		// Missing keys read as 0, so a level never played starts with all flags false.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl20_HiScore", 0);
		
		levelCompleted = (PlayerPrefs.GetInt ("lvl20_finishLevel") != 0);
		pointsLevelChallenge = (PlayerPrefs.GetInt ("lvl20_pointsLevelChallenge") != 0);
		trickCompleted = (PlayerPrefs.GetInt ("lvl20_trickCompleted") != 0);
		pointsPerTrick = (PlayerPrefs.GetInt ("lvl20_PointsPerTrick") != 0);
	}
	
	void Awake ()
	{
		_1.text = "Complete the level";
		_2.text = "Score 2600 points";
		_3.text = "Do a Frontflip"; 
		_4.text = "Score 1400 in one trick";	
	}
	
	void Start () 
	{
		SaveLoadPlayerPrefs();
		
		// Each name matches a public method below that takes a Notification.
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "FrontFlip");
		NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");
		
		check01.SetActive(false);
		check02.SetActive(false);
		check03.SetActive(false);
		check04.SetActive(false);
		
		check01Before.SetActive(false);
		check02Before.SetActive(false);
		check03Before.SetActive(false);
		check04Before.SetActive(false);
		
		
		// GameObject.Find returns only active objects, so all four stars must be active in the
		// scene when this runs.
		star01 = GameObject.Find ("lvl20_star01");
		star02 = GameObject.Find ("lvl20_star02");
		star03 = GameObject.Find ("lvl20_star03");
		star04 = GameObject.Find ("lvl20_star04");
		
		
		
		star01.SetActive(false);
		star02.SetActive(false);
		star03.SetActive(false);
		star04.SetActive(false);
		
		
		
		if(levelCompleted == true) 
		{ 
			check01.SetActive(true);
			check01Before.SetActive(true);
			
			
			star01.SetActive(true);
			// Saved state feeds the counters here, and EndLevel adds stars earned this run.
			_star01 =1;
			
		}
		
		else if(levelCompleted == false)
		{
			
			check01.SetActive(false);
			check01Before.SetActive(false);
			star01.SetActive(false);
		}
		
		if(pointsLevelChallenge == true) 
		{
			check02.SetActive(true);
			check02Before.SetActive(true);
			
			star02.SetActive(true);
			_star02 = 1;
			
		}
		
		else if(pointsLevelChallenge == false)
		{
			
			check02.SetActive(false);
			check02Before.SetActive(false);
			star02.SetActive(false);
		}
		
		if(trickCompleted == true) 
		{
			check03.SetActive(true);
			check03Before.SetActive(true);
			
			star03.SetActive(true);
			_star03 = 1;
			
		}
		
		else if(trickCompleted == false)
		{
			
			check03.SetActive(false);
			check03Before.SetActive(false);
			star03.SetActive(false);
		}
		
		if(pointsPerTrick == true) 
		{
			check04.SetActive(true);
			check04Before.SetActive(true);
			
			star04.SetActive(true);
			_star04 = 1;
			
		}
		
		else if(pointsPerTrick == false)
		{
			
			check04.SetActive(false);
			check04Before.SetActive(false);
			star04.SetActive(false);
		}
	}
	
	public void EndLevel(Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		print ("estoy dentro de la notificacion Endlevel");
		// With a saved record of 1800, a score of 1800 writes nothing and 1801 replaces it.
		if(ScoreManager.scoreCount > hiScoreCount)
		{
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat("lvl20_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}
		
		// A score of 2600 passes. If it is missed after an earlier success, the else branch is
		// skipped and the star Start showed stays.
		if(ScoreManager.scoreCount >= 2600)
		{
			pointsLevelChallenge = true;
			check02.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
			PlayerPrefs.SetInt("lvl20_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
			Debug.Log ("obtengo puntuacion mínima del challenge");
		}
		
		else if (pointsLevelChallenge == false)
		{
			check02.SetActive(false);
			star02.SetActive(false);
		}
		
		levelCompleted = true;
		check01.SetActive(true);
		star01.SetActive(true);
		_star01 = 1;
		PlayerPrefs.SetInt("lvl20_finishLevel", levelCompleted ? 1 : 0);
		
		
		// FrontFlip and PointsPerTricks only set these flags in memory, and this is the one place
		// they are saved. The pre-game markers keep the state Start gave them.
		if(trickCompleted == true)
		{
			check03.SetActive(true);
			star03.SetActive(true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt("lvl20_trickCompleted", trickCompleted ? 1 : 0);
		}
		
		else if (trickCompleted == false)
		{
			check03.SetActive(false);
			star03.SetActive(false);
		}
		
		
		if(pointsPerTrick == true)
		{
			check04.SetActive(true);
			star04.SetActive(true);
			_star04 = 1;
			Debug.Log ("se activa la minima puntuacion en el aire");
			PlayerPrefs.SetInt("lvl20_PointsPerTrick", pointsPerTrick ? 1 : 0);
		}
		
		else if (pointsPerTrick == false)
		{
			check04.SetActive(false);
			star04.SetActive(false);
		}
	}
	
	void Update () 
	{
		// ToString("0") rounds to a whole number, so 1234.6 shows as 1235.
		hiScoreText.text = "High Score: " + hiScoreCount.ToString("0"); 
		
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;
		
		// In a development build this wipes every PlayerPrefs key, other levels included. The
		// loaded values stay in memory until the next Start.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space"))
		{
			PlayerPrefs.DeleteAll();
			print ("borrando todo..");
		}
	}
	
	/// <summary>
	/// Any non-null notification completes the challenge; nothing about the player is checked.
	/// </summary>
	public void FrontFlip (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentException("notification");
		
			trickCompleted = true;
		
	}
	
	/// <summary>
	/// notification.data must hold a boxed float. Any other boxed type, an int included, makes the
	/// cast throw InvalidCastException.
	/// </summary>
	public void PointsPerTricks (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		// The check uses the points of this jump's tricks that the notification carries, and 1400
		// passes. The flag is not reset during the run.
		if((float)notification.data >= 1400)
		{
			pointsPerTrick = true;
		}
	}
}
