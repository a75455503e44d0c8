/*
 * Tracks two goals for this level, finishing it and doing any trick, as checks on the board and
 * stars in the completed HUD. Start restores saved progress by hiding every marker and re-showing
 * the earned ones. DoingTrick marks the trick during play, and EndLevel persists a higher score,
 * the finish flag and, if earned, the trick flag. Update exposes the earned star total through a
 * static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl05Goals : MonoBehaviour {

    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted;
    public bool trickCompleted;
    public GameObject check01;
    public GameObject check03;

    public GameObject star01;
    public GameObject star02;
    public static int totalStarsPerLevel;
    private int _star01;
    private int _star02;


	public Text _1;
	public Text _2;

	public GameObject check01Before;
	public GameObject check03Before;



	void SaveLoadPlayerPrefs(){

        // The high score defaults to 0, and missing flag keys read as 0, meaning not completed.
        hiScoreCount = PlayerPrefs.GetFloat("lvl05_HiScore", 0);
        levelCompleted = PlayerPrefs.GetInt("lvl05_finishLevel") != 0;
        trickCompleted = PlayerPrefs.GetInt("lvl05_trickCompleted") != 0;
    }



    void Awake()
    {
		_1.text = "Complete the level";
		_2.text = "Do your first Trick";
    }



    void Start(){

        SaveLoadPlayerPrefs();

        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "DoingTrick");
		

        ////INICIALIZO
        check01.SetActive(false);
        check03.SetActive(false);
		check01Before.SetActive(false);
		check03Before.SetActive(false);


        // GameObject.Find only sees active objects, so these stars must be active when Start runs.
        star01 = GameObject.Find("lvl05_star01");
        star02 = GameObject.Find("lvl05_star02");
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


		// The trick goal uses check03 and check03Before on the board and star02 in the HUD.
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
		//SUMO DE TODAS LAS ESTRELLAS APRA PASARLA AL SCRIPT DE MENU DE NOVELES Y SE ENVIE AL PANEL DE CADA NIVEL REQUERIDO
        totalStarsPerLevel = _star01 + _star02;




		/////////////////BORRAR TODO EN PLAYERPREFS!!!
		if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            // In development builds, releasing Space deletes every saved key, including other
            // levels' progress.
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
	}



    //////////////////////TODO ESTO ES MIO PARA CUMPLIR OBJETIVOS DE LVL (  HISCORE, ETC).//////////////

    public void EndLevel(Notification notification)
    {
        print("estoy dentro de la notificacion Endlevel");

        // Saves only a strictly higher score; for example, 150 over a saved 120 is stored.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl05_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        levelCompleted = true;
        check01.SetActive(true);



        star01.SetActive(true);
        _star01 = 1;




        //Guardo en PLAYERPREFS
        PlayerPrefs.SetInt("lvl05_finishLevel", levelCompleted ? 1 : 0);




        // The trick flag reaches PlayerPrefs only here, so a trick in a run that never finishes is
        // not persisted.
        if(trickCompleted)
        {
            check03.SetActive(true);
			star02.SetActive(true);
			_star02 = 1;
			
            Debug.Log("se activa el check trick completed");
            //Guardo en PLAYERPREFS
            PlayerPrefs.SetInt("lvl05_trickCompleted", trickCompleted ? 1 : 0);

        }
        else if(!trickCompleted)
        {
            check03.SetActive(false);
			star02.SetActive(false);
        }


      

    }

    public void DoingTrick(Notification notification)
    {
        // Any DoingTrick notification completes the goal; neither its sender nor its data is
        // examined.
        trickCompleted = true;
        Debug.Log("Estoy haciendo DoingTrick gracias a la notificacion");
    }




}
