/*
 * Tracks the four challenges of level 19: finishing, a 2500-point total, a spin with count 6 and a
 * 1300-point single trick. Start loads each flag from PlayerPrefs and shows its check, pre-game
 * marker and star. During play the Spin and PointsPerTricks notifications only set flags. EndLevel
 * then shows the matching stars and writes the flags back, and Update redraws the high score and
 * sums the four star counters into the static total.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl19Goals : MonoBehaviour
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
	
	/// <summary>
	/// Read only by Spin, for the count it checks.
	/// </summary>
	public PlayerController player;
	
	
	
	
	
	void SaveLoadPlayerPrefs()
	{
		// Missing keys read as 0, so a level never played starts with all flags false.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl19_HiScore", 0);
		
		levelCompleted = (PlayerPrefs.GetInt ("lvl19_finishLevel") != 0);
		pointsLevelChallenge = (PlayerPrefs.GetInt ("lvl19_pointsLevelChallenge") != 0);
		trickCompleted = (PlayerPrefs.GetInt ("lvl19_trickCompleted") != 0);
		pointsPerTrick = (PlayerPrefs.GetInt ("lvl19_PointsPerTrick") != 0);
	}
	
	void Awake ()
	{
		_1.text = "Complete the level";
		_2.text = "Score 2500 points";
		_3.text = "Spin 540 º";
		_4.text = "Score 1300 in one trick";
		
	}
	
	void Start () 
	{
		SaveLoadPlayerPrefs();
		
		// Each name matches a public method below that takes a Notification.
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Spin");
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
		star01 = GameObject.Find ("lvl19_star01");
		star02 = GameObject.Find ("lvl19_star02");
		star03 = GameObject.Find ("lvl19_star03");
		star04 = GameObject.Find ("lvl19_star04");
		
		
		
		star01.SetActive(false);
		star02.SetActive(false);
		star03.SetActive(false);
		star04.SetActive(false);
		
		
		
		if(levelCompleted == true) 
		{ 
			check01.SetActive(true);
			check01Before.SetActive(true);
			
			
			star01.SetActive(true);
			// The counters are set here from saved state, and in EndLevel for stars won during this
			// run.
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
		// The record is rewritten only on a strictly greater score. It lives in the static field
		// across scene loads, but each Start reloads it from PlayerPrefs.
		if(ScoreManager.scoreCount > hiScoreCount)
		{
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat("lvl19_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}
		
		// A score of 2500 passes and 2499 fails. If an earlier run met it, the else branch is
		// skipped and the star shown by Start stays.
		if(ScoreManager.scoreCount >= 2500)
		{
			pointsLevelChallenge = true;
			check02.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
			PlayerPrefs.SetInt("lvl19_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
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
		PlayerPrefs.SetInt("lvl19_finishLevel", levelCompleted ? 1 : 0);
		
		
		// Spin and PointsPerTricks only flip these flags in memory, and this is the one place they
		// are saved. The pre-game markers are left as Start set them.
		if(trickCompleted == true)
		{
			check03.SetActive(true);
			star03.SetActive(true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt("lvl19_trickCompleted", trickCompleted ? 1 : 0);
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
			PlayerPrefs.SetInt("lvl19_PointsPerTrick", pointsPerTrick ? 1 : 0);
		}
		
		else if (pointsPerTrick == false)
		{
			check04.SetActive(false);
			star04.SetActive(false);
		}
	}
	
	void Update () 
	{
		hiScoreText.text = "High Score: " + hiScoreCount.ToString("0"); 
		
		totalStarsPerLevel = _star01 + _star02 + _star03 + _star04;
		
		// In a development build, releasing the Space button clears every PlayerPrefs key, other
		// levels included. The values already loaded here stay until the next Start.
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space"))
		{
			PlayerPrefs.DeleteAll();
			print ("borrando todo..");
		}
		
		
	}
	public void Spin (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		// Only a count from 6 up to but not including 7 completes the spin challenge, and nothing
		// clears it again during the run.
		if (player.count >= 6 && player.count < 7) 
		{
			
			trickCompleted = true;
			
		}
	}
	
	/// <summary>
	/// notification.data must hold a boxed float. Any other boxed type, an int included, makes the
	/// cast throw InvalidCastException.
	/// </summary>
	public void PointsPerTricks (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		// The check uses the points of this jump's tricks that the notification carries, and 1300
		// itself passes. Once true, the flag stays true for the run.
		if((float)notification.data >= 1300)
		{
			pointsPerTrick = true;
		}
	}
}
