/*
 * Tracks two goals for this level, finishing it and a spin, shown as checks on the board and stars
 * in the completed HUD. Start loads the saved flags, hides all markers, then re-shows the earned
 * ones. Spin sets trickCompleted when player.count qualifies, and EndLevel saves a higher score,
 * the finish flag and, if earned, the trick flag. Update publishes the star total through a static
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl04Goals : MonoBehaviour {

    public static float hiScoreCount;
    public Text hiScoreText;

	public Text _1;
	public Text _2;

    public bool levelCompleted;
    public bool trickCompleted;
    public GameObject check01;
    public GameObject check03;

    public GameObject check01Before;
	public GameObject check03Before;

    public GameObject star01;
    public GameObject star02;
    public static int totalStarsPerLevel;
    private int _star01;
    private int _star02;

    public PlayerController player;


	/// <summary>
	/// Missing keys read as 0, so on a first run both goals start incomplete and the high score is
	/// 0.
	/// </summary>
	void SaveLoadPlayerPrefs(){

        hiScoreCount = PlayerPrefs.GetFloat("lvl04_HiScore", 0);
        levelCompleted = PlayerPrefs.GetInt("lvl04_finishLevel") != 0;
        trickCompleted = PlayerPrefs.GetInt("lvl04_trickCompleted") != 0;
    }



    void Awake()
    {
		_1.text = "Complete the level";
		_2.text = "Spin 360 º";
    }



    void Start(){

        SaveLoadPlayerPrefs();

        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin");


        ////INICIALIZO
        check01.SetActive(false);
        check03.SetActive(false);
		check01Before.SetActive(false);
		check03Before.SetActive(false);


        // The stars are found by name and must be active at that moment, since GameObject.Find
        // skips inactive objects.
        star01 = GameObject.Find("lvl04_star01");
        star02 = GameObject.Find("lvl04_star02");
		star01.SetActive(false);
		star02.SetActive(false);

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


		// The trick goal is drawn with check03 and check03Before on the board and star02 in the
		// HUD.
		if(trickCompleted)
		{
			check03.SetActive(true);
			check03Before.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
		}
		else if(!trickCompleted)
		{
			check03.SetActive(false);
			check03Before.SetActive(false);
			star02.SetActive(false);
		}
	}

		


	void Update(){

        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
        // Sum of earned stars: 0, 1 or 2.
        totalStarsPerLevel = _star01 + _star02;




		/////////////////BORRAR TODO EN PLAYERPREFS!!!
		if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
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

        // Only a strictly higher score replaces the saved one; for example, 80 against a saved 95
        // changes nothing.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl04_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        levelCompleted = true;
        check01.SetActive(true);



        star01.SetActive(true);
        _star01 = 1;




        //Guardo en PLAYERPREFS
        PlayerPrefs.SetInt("lvl04_finishLevel", levelCompleted ? 1 : 0);




        // The trick is saved only when the level ends, so a qualifying spin in an unfinished run
        // is not kept.
        if(trickCompleted)
        {
            check03.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
			
            Debug.Log("se activa el check trick completed");
            //Guardo en PLAYERPREFS
            PlayerPrefs.SetInt("lvl04_trickCompleted", trickCompleted ? 1 : 0);

        }
        else if(!trickCompleted)
        {
            check03.SetActive(false);
			star02.SetActive(false);
        }
    }

    public void Spin(Notification notification)
    {
        if(notification == null){
            throw new System.ArgumentNullException("notification");
        }

        // Accepts counts from 4 up to, but not including, 5; for example, 4 passes and 5 fails.
        // Once set, the flag stays true for the rest of the session.
        if(player.count >= 4 && player.count < 5)
        {
            trickCompleted = true;
        }
    }


}
