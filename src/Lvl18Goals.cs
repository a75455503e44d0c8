/*
 * Tracks the four challenges of level 18: finishing, a 2200-point total, a trick pair and a
 * 1200-point single trick. Start loads each flag from PlayerPrefs and shows the matching check,
 * pre-game marker and star. Notifications drive the rest: Trick01, Spin and PointsPerTricks set
 * the trick flags during play, and EndLevel turns them into shown stars and writes them back.
 * Update shows the high score and sums the star counters into the static total. It also clears the
 * trick pair whenever the player is grounded.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl18Goals : MonoBehaviour
{
	public static float hiScoreCount;
	public Text hiScoreText;
	
	public bool levelCompleted;
	public bool pointsLevelChallenge;	
	public bool trickCompleted;
	public bool pointsPerTrick;
	
	/// <summary>
	/// These are the two halves of the trick challenge for the current airborne stretch, and Update
	/// clears both on landing.
	/// </summary>
	public bool trick01;
	public bool trick02;
	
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
	/// Each counter is 0 or 1. Update adds them into totalStarsPerLevel, so the total runs from 0
	/// to 4.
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
	
	
	public PlayerController player;
	
	
	
	
	
	void SaveLoadPlayerPrefs()
	{
		// Missing keys read as 0, which leaves every flag false and the high score at 0.
		hiScoreCount = PlayerPrefs.GetFloat ("lvl18_HiScore", 0);
		
		levelCompleted = (PlayerPrefs.GetInt ("lvl18_finishLevel") != 0);
		pointsLevelChallenge = (PlayerPrefs.GetInt ("lvl18_pointsLevelChallenge") != 0);
		trickCompleted = (PlayerPrefs.GetInt ("lvl18_trickCompleted") != 0);
		pointsPerTrick = (PlayerPrefs.GetInt ("lvl18_PointsPerTrick") != 0);
	}
	
	void Awake ()
	{
		_1.text = "Complete the level";
		_2.text = "Score 2200 points";
		_3.text = "Do a Tail to 360";
		_4.text = "Score 1200 in one trick";
		
	}
	
	void Start () 
	{
		SaveLoadPlayerPrefs();
		
		// Each name matches a public method below that takes a Notification.
		NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Trick01");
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
		star01 = GameObject.Find ("lvl18_star01");
		star02 = GameObject.Find ("lvl18_star02");
		star03 = GameObject.Find ("lvl18_star03");
		star04 = GameObject.Find ("lvl18_star04");
		
		
		
		star01.SetActive(false);
		star02.SetActive(false);
		star03.SetActive(false);
		star04.SetActive(false);
		
		
		
		if(levelCompleted == true) 
		{ 
			check01.SetActive(true);
			check01Before.SetActive(true);
			
			
			star01.SetActive(true);
			// The star counters are set here from saved flags, and in EndLevel for a challenge met
			// during this run.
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
		if(ScoreManager.scoreCount > hiScoreCount)
		{
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat("lvl18_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}
		
		// A score of 2200 itself passes. If a run misses it after an earlier success, the else
		// branch is skipped and the star that Start showed stays.
		if(ScoreManager.scoreCount >= 2200)
		{
			pointsLevelChallenge = true;
			check02.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
			PlayerPrefs.SetInt("lvl18_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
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
		PlayerPrefs.SetInt("lvl18_finishLevel", levelCompleted ? 1 : 0);

	
		// The trick flags are set only by the handlers below during play and are written to
		// PlayerPrefs only here. A run that never sends EndLevel therefore saves none of them. The
		// pre-game markers keep the state Start gave them.
		if(trickCompleted == true)
		{
			check03.SetActive(true);
			star03.SetActive(true);
			_star03 = 1;
			Debug.Log ("se activa el check trick completed");
			PlayerPrefs.SetInt("lvl18_trickCompleted", trickCompleted ? 1 : 0);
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
			PlayerPrefs.SetInt("lvl18_PointsPerTrick", pointsPerTrick ? 1 : 0);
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
		
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space"))
		{
			PlayerPrefs.DeleteAll();
			print ("borrando todo..");
		}
		
		if(player != null)
		{
			// Landing, or JumpOffTricksBoxOnYesFrontBack being set, ends the stretch in which both
			// tricks must happen.
			if(player.grounded == true || player.JumpOffTricksBoxOnYesFrontBack == true)
			{
				trick02 = false;
				trick01 = false;
				
				print("REINICIAMOS TRICKS 01 02");
				
			}
		}
	}
	
	public void Trick01(Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		trick01 = true;
		
		Debug.Log ("Estoy haciendo trick gracias a la notificacion");
		
	}
	
	public void Spin (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		// Only a count from 4 up to but not including 5 marks the spin half.
		if (player.count >= 4 && player.count < 5) 
		{
			trick02 = true;
			
		}
	}
	
	public void PointsPerTricks (Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		// data must hold a boxed float, or the cast throws InvalidCastException. A value of
		// exactly 1200 passes.
		if((float)notification.data >= 1200)
		{
			pointsPerTrick = true;
		}
		
		// Both halves must already be set when this arrives. So Trick01 and a qualifying Spin have
		// to happen before the next Update that sees the player grounded.
		if(trick01 == true && trick02 == true)
		{
			trickCompleted = true;
		}
		
	}
}
