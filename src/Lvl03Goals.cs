/*
 * Tracks two goals for this level, finishing it and doing a backflip, and shows them as checks and
 * stars. Start reads the saved flags, hides every marker, then re-shows those already earned.
 * During play BackFlip sets trickCompleted, and EndLevel saves the high score, the finish flag
 * and, if earned, the trick flag. Update publishes the earned star count through a static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl03Goals : MonoBehaviour {

    /// <summary>
    /// Static, so one value is shared by every instance; Start overwrites it from the saved value.
    /// </summary>
    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted;
    public bool trickCompleted;
    public GameObject check01;
    public GameObject check03;

    public GameObject star01;
    public GameObject star03;
    public static int totalStarsPerLevel;
    private int _star01;
    private int _star03;

	public Text _1;
	public Text _2;

	public GameObject check01Before;
	public GameObject check03Before;


	void SaveLoadPlayerPrefs(){

        hiScoreCount = PlayerPrefs.GetFloat("lvl03_HiScore", 0);
        // A missing key reads as 0, so a fresh install starts with both goals incomplete.
        levelCompleted = PlayerPrefs.GetInt("lvl03_finishLevel") != 0;
        trickCompleted = PlayerPrefs.GetInt("lvl03_trickCompleted") != 0;
    }
  


    void Awake()
    {
		_1.text = "Complete the level";
		_2.text = "Do a Backflip";
    }
    



    void Start(){

        SaveLoadPlayerPrefs();

        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackFlip");
		

        ////INICIALIZO
        check01.SetActive(false);
        check03.SetActive(false);
		check01Before.SetActive(false);
		check03Before.SetActive(false);


        // The stars are looked up by name, and GameObject.Find only returns active objects, so
        // both must be active when Start runs.
        star01 = GameObject.Find("lvl03_star01");
        star03 = GameObject.Find("lvl03_star03");
		star01.SetActive(false);
		star03.SetActive(false);

		//Check En la cartelera  y Estrella en el completed HUD

		if(levelCompleted)
        {
            check01.SetActive(true);
			check01Before.SetActive (true);
			star01.SetActive(true);
			_star01 = 1;
        }
		else if(!levelCompleted)
		{
			check01.SetActive(false);
			check01Before.SetActive(false);
			star01.SetActive(false);
		}


		if(trickCompleted)
		{
			check03.SetActive(true);
			check03Before.SetActive(true);
			star03.SetActive(true);
			_star03 = 1;
		}
		else if(!trickCompleted)
		{
			check03.SetActive(false);
			check03Before.SetActive(false);
			star03.SetActive(false);
		}
	}

		


	void Update(){

        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
        // Sum of earned stars: 0, 1 or 2.
        totalStarsPerLevel = _star01 + _star03;




		/////////////////BORRAR TODO EN PLAYERPREFS!!!
		if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            // In development builds, releasing Space wipes every saved key, including those of
            // other levels.
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
	}



    //////////////////////TODO ESTO ES MIO PARA CUMPLIR OBJETIVOS DE LVL (  HISCORE, ETC).//////////////

    public void EndLevel(Notification notification)
    {
        if(notification == null){
            throw new System.ArgumentNullException("notification");
        }

        print("estoy dentro de la notificacion Endlevel");

        // Saves only a strictly higher score; for example, 120 over a saved 100 is stored, while
        // an equal 100 is not.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl03_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        levelCompleted = true;
        check01.SetActive(true);



        star01.SetActive(true);
        _star01 = 1;




        //Guardo en PLAYERPREFS
        PlayerPrefs.SetInt("lvl03_finishLevel", levelCompleted ? 1 : 0);




        // The trick flag is only saved here, so a backflip in a run that never reaches EndLevel is
        // not kept.
        if(trickCompleted)
        {
            check03.SetActive(true);
			star03.SetActive(true);
			_star03 = 1;
			
            Debug.Log("se activa el check trick completed");
            //Guardo en PLAYERPREFS
            PlayerPrefs.SetInt("lvl03_trickCompleted", trickCompleted ? 1 : 0);

        }
        else if(!trickCompleted)
        {
            check03.SetActive(false);
			star03.SetActive(false);
        }

    }


    public void BackFlip(Notification notification)
    {
        if(notification == null){
            throw new System.ArgumentException("notification");
        }

        // Only sets the in-memory flag; nothing is saved or shown until EndLevel.
        trickCompleted = true;

    }






}
