/*
 * Records whether level 1 has been finished and its high score. Start loads both from PlayerPrefs
 * and shows the check and star if the level was finished before. The EndLevel notification saves a
 * higher score and the finished flag, and Update redraws the score and publishes the star count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl01Goals : MonoBehaviour
{
	public static Lvl01Goals lvl01Goals; 
	
	public static float hiScoreCount;
	public Text hiScoreText;
	
	public bool levelCompleted;
	
	
	public GameObject check01;
	
	public GameObject star01;
	
	public static int totalStarsPerLevel;
	
	int _star01;

	public Text _1;
	
	public GameObject check01Before;
	
	void SaveLoadPlayerPrefs()
	{
		hiScoreCount = PlayerPrefs.GetFloat ("lvl01_HiScore", 0);
		
		// A missing key reads as 0, so a fresh save means the level is unfinished.
		levelCompleted = (PlayerPrefs.GetInt ("lvl01_finishLevel") != 0);
	}
	
	void Awake ()
    {
        _1.text = "Complete the level";
		
    }
	
    void Start () 
	{
        SaveLoadPlayerPrefs();

        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        check01.SetActive(false);
        
		check01Before.SetActive(false);
		
        // GameObject.Find returns only active objects, so the star must be active in the scene
        // when Start runs. This replaces the Inspector value.
        star01 = GameObject.Find ("lvl01_star01");
       
		
		
		star01.SetActive(false);
     
		
		
		if(levelCompleted == true) 
		{ 
			check01.SetActive(true);
			check01Before.SetActive(true);
			
			
			star01.SetActive(true);
			_star01 =1;
			
		}
		
		else if(levelCompleted == false)
		{

			check01.SetActive(false);
			check01Before.SetActive(false);
			star01.SetActive(false);
		}
	}
	
	public void EndLevel(Notification notification)
	{
		if (notification == null)
			throw new System.ArgumentNullException("notification");
		
		print ("estoy dentro de la notificacion Endlevel");
		// Only a strictly higher score is saved; equalling the record writes nothing.
		if(ScoreManager.scoreCount > hiScoreCount)
		{
			hiScoreCount = ScoreManager.scoreCount;
			PlayerPrefs.SetFloat("lvl01_HiScore", hiScoreCount);
			print ("guardo el highscore en el archivo");
		}
		
		levelCompleted = true;
		check01.SetActive(true);
		star01.SetActive(true);
		_star01 = 1;
		PlayerPrefs.SetInt("lvl01_finishLevel", levelCompleted ? 1 : 0);

	
		
	}

    void Update () 
	{
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0"); 
		totalStarsPerLevel = _star01;
		
		if (Debug.isDebugBuild && Input.GetButtonUp ("Space"))
		{
			PlayerPrefs.DeleteAll();
			print ("borrando todo..");
		}
    }
    
}
