using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Goals for level 27. Flags load from PlayerPrefs in Start and are written only in EndLevel. The
/// lvl27_ prefix keeps them apart from other levels.
/// </summary>
public class Lvl27Goals : MonoBehaviour
{
    //*********************************POINTS LEVEL CHALLENGE**************************************
    public static float hiScoreCount;//para pasarla a otra scena
    public Text hiScoreText;

    //*************************************LEVEL GOALS*************************************
    public bool levelCompleted; //cuando termina el nivel
    public bool pointsLevelChallenge; //si llega a los puntos mínimos del nivel.
    public bool trickCompleted;//se hace el truco en cada nivel
    public bool pointsPerTrick; //si llega a la puntuación mínima.

    //*************************NIVELES DE ESTRELLAS*************************
    public GameObject check01, check02, check03, check04;
    public GameObject star01, star02, star03, star04;

	/***:Extra:Variables para enviar la puntuacion al menú de selección de nivel*/
	public static int totalStarsPerLevel;
	/// <summary>
	/// Each is 0 or 1, assigned in Start from saved flags and in EndLevel for goals met this run,
	/// so the total ranges from 0 to 4.
	/// </summary>
	private int _star01, _star02, _star03, _star04;

	public Text _1, _2, _3, _4;

    public GameObject check01Before, check02Before, check03Before, check04Before;

    //******************************************GUARDAR LA PUNTUACION DEL PLAYER*******************************************
    void SaveLoadPlayerPrefs()
    {
        // Missing keys read as 0. A first play shows a zero high score and no goals met.
        hiScoreCount = PlayerPrefs.GetFloat("lvl27_HiScore", 0);//0 por defecto
        levelCompleted = PlayerPrefs.GetInt("lvl27_finishLevel") != 0;//si
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl27_pointsLevelChallenge") != 0;//si
        trickCompleted = PlayerPrefs.GetInt("lvl27_trickCompleted") != 0;//Truco completado
        pointsPerTrick = PlayerPrefs.GetInt("lvl27_PointsPerTrick") != 0;
    }

void Awake()
{
	// The texts are independent of the code thresholds. 3300 must match EndLevel and 1600 must
	// match PointsPerTricks.
	_1.text = "Complete the level";
	_2.text = "Score 3300 points";
	_3.text = "Do a Nose Slide";
	_4.text = "Score 1600 in one trick";
}

    void Start()
    {
        // This loads before the branches below read the flags.
        SaveLoadPlayerPrefs();

        //AÑADIMOS LOS OBSERVADORES
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // Unlike level 26, one notification completes the trick goal directly, with no combo flags
        // to reset.
        NotificationCenter.DefaultCenter().AddObserver(this, "TrickBoxForward"); //Cuando  hace el truco con la notificacion  
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        #region //BUSCAMOS LOS CHECKS DE LA LISTA-----------------------------------------------------
        //Desactivamos todos los checks y las estrellas para la escena activa
        check01.SetActive(false);//Complete the level
        check02.SetActive(false);//Score points
        check03.SetActive(false);//Do a Nose Slide
        check04.SetActive(false);//Points


        #region //(Hacemos una Referencia al check en la lista para el comando Before) 
        //Recordamos lo que pasó la última vez que jugamos
        check01Before.SetActive(false);//Complete the level
        check02Before.SetActive(false);//Score points
        check03Before.SetActive(false);//Do a Nose Slide
        check04Before.SetActive(false);//Points
        #endregion
        #endregion

        #region //(Buscamos  la estrella relacionada)--------------------------------------------------
		// Find sees only active objects and returns null on no match. These stars must exist, be
		// active and carry these names when Start runs, or SetActive throws.
		star01 = GameObject.Find ("lvl27_star01");//Buscamos por nombre
		star02 = GameObject.Find ("lvl27_star02");
		star03 = GameObject.Find ("lvl27_star03");
		star04 = GameObject.Find ("lvl27_star04");

        star01.SetActive(false);//Desactivamos las estrellas
        star02.SetActive(false);
        star03.SetActive(false);
        star04.SetActive(false);
        #endregion
        #region //Creamos el comando Before------------------------------------------

        if (levelCompleted == true)
        {
            //Activamos el check para la escena activa
            check01.SetActive(true);// completa el nivel
            check01Before.SetActive(true);//Complete the level
            star01.SetActive(true);
			_star01 = 1;//Activamos la primera estrella
        }
        else if (levelCompleted == false)
        {
            check01.SetActive(false);
            check01Before.SetActive(false);
            star01.SetActive(false);
        }

        if (pointsLevelChallenge == true)
        {
            check02.SetActive(true);//Score points
            check02Before.SetActive(true);//Score points
            star02.SetActive(true);//Activamos LA segunda estrella
			_star02 = 1;
        }
        else if (pointsLevelChallenge == false)
        {
            check02.SetActive(false);
            check02Before.SetActive(false);
            star02.SetActive(false);
        }

        if (trickCompleted == true)//hace el truco
        {
            check03.SetActive(true);//Trick check
            check03Before.SetActive(true);//Trick check
            star03.SetActive(true);//Activamos LA tercera estrella
			_star03 = 1;
        }
        else if (trickCompleted == false)
        {
            check03.SetActive(false);
            check03Before.SetActive(false);
            star03.SetActive(false);
        }
        if (pointsPerTrick == true)
        {
            check04.SetActive(true);//activa el siguiente check de la lista
            check04Before.SetActive(true);
            star04.SetActive(true);

			_star04 = 1;
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            check04Before.SetActive(false);
            star04.SetActive(false);
        }

        #endregion
    }

    void Update()
    {
        #region //ACTUALIZAMOS LOS GRIDS-----------------
        //Actualizamos los grids para la lista de checks
        hiScoreText.text = "High Score: " + hiScoreCount.ToString("0");
		// Every frame this publishes the count through the static field for other scenes.
		totalStarsPerLevel = (_star01 + _star02 + _star03 + _star04);//Detecta y envía el número de estrellas obtenidas en este nivel

        #region //DELETE DATA SAVE
        // This wipes all saved PlayerPrefs, including other levels. Loaded fields stay as they are
        // until the next Start.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll(); //borra toda la data que se haya salvado anteriormente
            print("borrando todo..");
        }
        #endregion
        #endregion
    }


    #region//--------------OBSERVADOR ENDLEVEL----------------------------------
    public void EndLevel(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        print("estoy dentro de la notificacion Endlevel");

        #region //guarda el highscore-----
        //hiscore principal
        if (ScoreManager.scoreCount > hiScoreCount)
        {
            // Only a strictly greater score replaces the record. A tie writes nothing.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl27_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");

        }
        #endregion

        #region //(ENDLEVEL 6(PUNTAJE * NUMOBJETOS) w/PLUGIN) OBTIENE PUNTUACION MINIMA DEL CHALLENGE
        //Cuando obtiene la puntuación mínima Active & guardo el estado del dato
        if (ScoreManager.scoreCount >= 3300)
        {
            //guarda la preferencia
            pointsLevelChallenge = true;//completado

            // This needs the raw score to be at least 3300. A 3299.7 run displays as 3300 after
            // ToString("0") and still fails.
            check02.SetActive(true);//activa el check de la lista
            star02.SetActive(true);
            _star02 = 1;

            PlayerPrefs.SetInt("lvl27_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // This runs only when the goal was never earned, so a saved pass survives a lower
            // score.
            check02.SetActive(false);
            star02.SetActive(false);
        }
        #endregion

        #region//// (ENDLEVEL 2( COMPLETAR NIVEL)) COMPLETA EL NIVEL//////
        // Reaching EndLevel is the completion condition, so this is set with no check.
        levelCompleted = true;//completado
        check01.SetActive(true);//El check cambia a completado
        star01.SetActive(true);
        _star01 = 1;

        PlayerPrefs.SetInt("lvl27_finishLevel", levelCompleted ? 1 : 0);
        #endregion

        #region//(ENDLEVEL 3 (HACER TRUCO)) realiza el truco
        if (trickCompleted == true)
        {
            // Saved only while true, so an earned trick is never written back as 0.
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            //guarda
            PlayerPrefs.SetInt("lvl27_trickCompleted", trickCompleted ? 1 : 0);
        }
        else if (trickCompleted == false)
        {
            check03.SetActive(false);
            star03.SetActive(false);
        }
        #endregion

        #region//(ENDLEVEL 4 (PUNTUACION MINIMA ) GUARDANDO EN EL AIRE)
        if (pointsPerTrick == true)
        {
            // Saved only when true, so a later run below 1600 keeps the goal.
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            //guarda
            PlayerPrefs.SetInt("lvl27_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
        #endregion

    }
    #endregion

    #region //--------------OBSERVADOR TRICKBOXFORWARD ----------------------------------
    public void TrickBoxForward(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // Setting this directly means any single TrickBoxForward notification earns the goal.
        trickCompleted = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }
    #endregion

    #region //--------------OBSERVADOR POINTSPERTRICK(PUNTOS EN EL AIRE) ----------------------------------
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // |= latches: the first time a jump's tricks score at least 1600 at this notification, the
        // flag stays true for the rest of the run.
        pointsPerTrick |= (float)notification.data >= 1600;
    }
    #endregion
}
