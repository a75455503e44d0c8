using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Goals for level 28. Progress uses lvl28_ keys, loaded in Start and saved in EndLevel.
/// </summary>
public class Lvl28Goals : MonoBehaviour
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
	/// These are 0 or 1, set in Start from the saved flags and in EndLevel for goals met this run,
	/// so their sum is 0 to 4.
	/// </summary>
	private int _star01, _star02, _star03, _star04;

	public Text _1, _2, _3, _4;

    public GameObject check01Before, check02Before, check03Before, check04Before;

    /// <summary>
    /// Spin reads this without a null check, so it must be assigned before any Spin notification.
    /// </summary>
    public PlayerController player;

    //******************************************GUARDAR LA PUNTUACION DEL PLAYER*******************************************
    void SaveLoadPlayerPrefs()
    {
        // An absent key yields 0, so a new player begins with a zero high score and no goals.
        hiScoreCount = PlayerPrefs.GetFloat("lvl28_HiScore", 0);//0 por defecto
        levelCompleted = PlayerPrefs.GetInt("lvl28_finishLevel") != 0;//si
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl28_pointsLevelChallenge") != 0;//si
        trickCompleted = PlayerPrefs.GetInt("lvl28_trickCompleted") != 0;//Truco completado
        pointsPerTrick = PlayerPrefs.GetInt("lvl28_PointsPerTrick") != 0;
    }

	
	void Awake()
	{
		// The numbers in these texts are not linked to the code. 3400 must match EndLevel and 1650
		// must match PointsPerTricks.
		_1.text = "Complete the level";
		_2.text = "Score 3400 points";
		_3.text = "Spin 900 º";
		_4.text = "Score 1650 in one trick";
	}

    void Start()
    {
        // The flags must be loaded before the show-or-hide branches below run.
        SaveLoadPlayerPrefs();

        //AÑADIMOS LOS OBSERVADORES
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // The trick goal depends on player.count at the moment this notification arrives.
        NotificationCenter.DefaultCenter().AddObserver(this, "Spin"); //Cuando  hace el truco con la notificacion  
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        #region //BUSCAMOS LOS CHECKS DE LA LISTA-----------------------------------------------------
        //Desactivamos todos los checks y las estrellas para la escena activa
        check01.SetActive(false);//Complete the level
        check02.SetActive(false);//Score points
        check03.SetActive(false);//Spin 900
        check04.SetActive(false);//Points


        #region //(Hacemos una Referencia al check en la lista para el comando Before) 
        //Recordamos lo que pasó la última vez que jugamos
        check01Before.SetActive(false);//Complete the level
        check02Before.SetActive(false);//Score points
        check03Before.SetActive(false);//Spin 900
        check04Before.SetActive(false);//Points
        #endregion
        #endregion

        #region //(Buscamos  la estrella relacionada)--------------------------------------------------
		// Find returns only active objects, and null when the name is absent. The stars must be
		// active under these exact names at Start, or SetActive throws.
		star01 = GameObject.Find ("lvl28_star01");//Buscamos por nombre
		star02 = GameObject.Find ("lvl28_star02");
		star03 = GameObject.Find ("lvl28_star03");
		star04 = GameObject.Find ("lvl28_star04");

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
		// Recomputed each frame. Other scenes read the static field.
		totalStarsPerLevel = (_star01 + _star02 + _star03 + _star04);//Detecta y envía el número de estrellas obtenidas en este nivel

        #region //DELETE DATA SAVE
        // DeleteAll removes every saved key, including other levels. Values already in fields stay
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
            // Only a strictly higher score is stored. An equal score writes nothing.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl28_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");

        }
        #endregion

        #region //(ENDLEVEL 6(PUNTAJE * NUMOBJETOS) w/PLUGIN) OBTIENE PUNTUACION MINIMA DEL CHALLENGE
        //Cuando obtiene la puntuación mínima Active & guardo el estado del dato
        if (ScoreManager.scoreCount >= 3400)
        {
            //guarda la preferencia
            pointsLevelChallenge = true;//completado

            // The raw float must be at least 3400. 3399.5 shows as 3400 in the text yet lands in
            // the else branch.
            check02.SetActive(true);//activa el check de la lista
            star02.SetActive(true);
            _star02 = 1;

            PlayerPrefs.SetInt("lvl28_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // Hidden only while never earned. A saved pass keeps its check after a lower run.
            check02.SetActive(false);
            star02.SetActive(false);
        }
        #endregion

        #region//// (ENDLEVEL 2( COMPLETAR NIVEL)) COMPLETA EL NIVEL//////
        // Getting EndLevel is itself what completes the level, so there is no condition.
        levelCompleted = true;//completado
        check01.SetActive(true);//El check cambia a completado
        star01.SetActive(true);
        _star01 = 1;

        PlayerPrefs.SetInt("lvl28_finishLevel", levelCompleted ? 1 : 0);
        #endregion

        #region//(ENDLEVEL 3 (HACER TRUCO)) realiza el truco
        if (trickCompleted == true)
        {
            // Written only when true, so a stored 1 is never reset here.
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            //guarda
            PlayerPrefs.SetInt("lvl28_trickCompleted", trickCompleted ? 1 : 0);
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
            // Saved only when true. A later run under 1650 does not clear it.
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            //guarda
            PlayerPrefs.SetInt("lvl28_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
        #endregion

    }
    #endregion

    #region //--------------OBSERVADOR SPIN(TRICK05);----------------------------------
    public void Spin(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // count must be at least 10 and below 11 when Spin arrives. A count of 11 or more, or
        // below 10, leaves the flag unchanged. |= keeps an earlier success.
        trickCompleted |= player.count >= 10 && player.count < 11;
    }
    #endregion

    #region //--------------OBSERVADOR POINTSPERTRICK(PUNTOS EN EL AIRE) ----------------------------------
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // Latches true the first time a jump's tricks score at least 1650 when this arrives.
        pointsPerTrick |= (float)notification.data >= 1650;
    }
    #endregion
}
