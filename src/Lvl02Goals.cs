using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level 2 goals. There is one goal, finishing the level, shown as check01 and star01. It is saved
/// under "lvl02_" keys in PlayerPrefs along with the high score.
/// </summary>
public class Lvl02Goals : MonoBehaviour {

    public static float hiScoreCount;
    public Text hiScoreText;

    public bool levelCompleted;
    public GameObject check01;

    public GameObject star01;
    public static int totalStarsPerLevel;
    private int _star01;

	public Text _1;

	public GameObject check01Before;


	void SaveLoadPlayerPrefs(){

        // A missing key reads as 0, so on a fresh install there is no high score and the level is
        // not finished.
        hiScoreCount = PlayerPrefs.GetFloat("lvl02_HiScore", 0);
        levelCompleted = PlayerPrefs.GetInt("lvl02_finishLevel") != 0;
    }

    void Awake()
    {
		_1.text = "Complete the level";
    }

  

    void Start(){

        SaveLoadPlayerPrefs();

        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");

        ////INICIALIZO
        check01.SetActive(false);
		check01Before.SetActive(false);


        // Looked up by name, so the scene must contain an active object called "lvl02_star01" when
        // Start runs. GameObject.Find skips inactive objects.
        star01 = GameObject.Find("lvl02_star01");
		star01.SetActive(false);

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

	}

		


	void Update(){


        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
		//SUMO DE TODAS LAS ESTRELLAS APRA PASARLA AL SCRIPT DE MENU DE NOVELES Y SE ENVIE AL PANEL DE CADA NIVEL REQUERIDO
		totalStarsPerLevel = _star01;

		//////////////////////////////BORRANDO TODO EN EL PLAYER PREFS/////////////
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

        // Strictly greater, so a tie keeps the stored score and skips the write.
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl02_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");
        }

        levelCompleted = true;
        check01.SetActive(true);
        star01.SetActive(true);
        _star01 = 1;
        //Guardo en PLAYERPREFS
        PlayerPrefs.SetInt("lvl02_finishLevel", levelCompleted ? 1 : 0);



    }



}
