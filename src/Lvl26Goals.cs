using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Goals for level 26. Flags are loaded from PlayerPrefs in Start and written back only in
/// EndLevel. Every key carries the lvl26_ prefix, so the four level scripts keep separate progress.
/// </summary>
public class Lvl26Goals : MonoBehaviour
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
    private bool trick01;//primer truco (Trick03)
    private bool trick02;//segundo truco (Trick08)
    public GameObject check01, check02, check03, check04;
    public GameObject star01, star02, star03, star04;

	/***:Extra:Variables para enviar la puntuacion al menú de selección de nivel*/
	public static int totalStarsPerLevel;
	/// <summary>
	/// Each is 0 or 1, set in Start from the saved flags and in EndLevel for goals met this run. The sum in Update therefore
	/// ranges from 0 to 4.
	/// </summary>
	private int _star01, _star02, _star03, _star04;

	public Text _1, _2, _3, _4;

    public GameObject check01Before, check02Before, check03Before, check04Before;


    public PlayerController player;


    //******************************************GUARDAR LA PUNTUACION DEL PLAYER*******************************************
    void SaveLoadPlayerPrefs()
    {
        // A missing key reads as 0. A fresh install therefore starts with a zero high score and
        // all four goals unmet.
        hiScoreCount = PlayerPrefs.GetFloat("lvl26_HiScore", 0);//0 por defecto
        levelCompleted = PlayerPrefs.GetInt("lvl26_finishLevel") != 0;//si
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl26_pointsLevelChallenge") != 0;//si
        trickCompleted = PlayerPrefs.GetInt("lvl26_trickCompleted") != 0;//Truco completado
        pointsPerTrick = PlayerPrefs.GetInt("lvl26_PointsPerTrick") != 0;
    }

	//*******************************************************************************************************

	void Awake()
	{
		// These texts are not derived from the thresholds. 3200 must match EndLevel and 1450 must
		// match PointsPerTricks.
		_1.text = "Complete the level";
		_2.text = "Score 3200 points";
		_3.text = "Do a Safety to Eagle";
		_4.text = "Score 1450 in one trick";
	}

    void Start()
    {
        // This must run before the branches below, which show checks and stars from the loaded
        // flags.
        SaveLoadPlayerPrefs();

        //AÑADIMOS LOS OBSERVADORES
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick03"); //Cuando  hace el truco con la notificacion  
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick08"); //Cuando  hace el truco con la notificacion  
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        #region //BUSCAMOS LOS CHECKS DE LA LISTA-----------------------------------------------------
        //Desactivamos todos los checks y las estrellas para la escena activa
        check01.SetActive(false);//Complete the level
        check02.SetActive(false);//Score points
        check03.SetActive(false);//Do Safty To Eagle
        check04.SetActive(false);//Points


        #region //(Hacemos una Referencia al check en la lista para el comando Before) 
        //Recordamos lo que pasó la última vez que jugamos
        check01Before.SetActive(false);//Complete the level
        check02Before.SetActive(false);//Score points
        check03Before.SetActive(false);//Do Safty To Eagle
        check04Before.SetActive(false);//Points
        #endregion
        #endregion

        #region //(Buscamos  la estrella relacionada)--------------------------------------------------
        // GameObject.Find returns only active objects, and null when nothing matches. The stars
        // must be active and named exactly this when Start runs, or SetActive throws. Any value
        // set in the inspector is overwritten here.
        star01 = GameObject.Find("lvl26_star01");//Buscamos por nombre
        star02 = GameObject.Find("lvl26_star02");
        star03 = GameObject.Find("lvl26_star03");
        star04 = GameObject.Find("lvl26_star04");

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
		// This is recomputed every frame. The static field is what other scenes read.
		totalStarsPerLevel = (_star01 + _star02 + _star03 + _star04);//Detecta y envía el número de estrellas obtenidas en este nivel

        #region //DELETE DATA SAVE
        // DeleteAll clears the keys of every level, not only lvl26_. Fields already loaded keep
        // their values until the next Start.
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll(); //borra toda la data que se haya salvado anteriormente
            print("borrando todo..");
        }
        #endregion
        #endregion


        if (player != null)
        {
            // Clearing both flags here means Trick03 and Trick08 count only if both arrive while
            // grounded and JumpOffTricksBoxOnYesFrontBack stay false. Their order is not checked.
            if (player.grounded || player.JumpOffTricksBoxOnYesFrontBack)
            {
                trick02 = false;
                trick01 = false;
            }
        }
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
            // Only a strictly higher score is saved. Equalling the record writes nothing.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl26_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");

        }
        #endregion

        #region //(ENDLEVEL 6(PUNTAJE * NUMOBJETOS) w/PLUGIN) OBTIENE PUNTUACION MINIMA DEL CHALLENGE
        //Cuando obtiene la puntuación mínima Active & guardo el estado del dato
        if (ScoreManager.scoreCount >= 3200)
        {
            //guarda la preferencia
            pointsLevelChallenge = true;//completado

            // This is reached only when the raw float is at least 3200. A 3199.6 run shows as 3200
            // in the high score text but takes the else branch.
            check02.SetActive(true);//activa el check de la lista
            star02.SetActive(true);
            _star02 = 1;

            PlayerPrefs.SetInt("lvl26_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // The goal is hidden only if it was never earned. A saved pass keeps its check and
            // star after a lower run.
            check02.SetActive(false);
            star02.SetActive(false);
        }
        #endregion

        #region//// (ENDLEVEL 2( COMPLETAR NIVEL)) COMPLETA EL NIVEL//////
        // This is set without a condition, because receiving EndLevel is itself the completion
        // rule.
        levelCompleted = true;//completado
        check01.SetActive(true);//El check cambia a completado
        star01.SetActive(true);
        _star01 = 1;

        PlayerPrefs.SetInt("lvl26_finishLevel", levelCompleted ? 1 : 0);
        #endregion

        #region//(ENDLEVEL 3 (HACER TRUCO)) realiza el truco
        if (trickCompleted == true)
        {
            // The key is written only while the flag is true, so a saved 1 is never turned back to
            // 0.
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            //guarda
            PlayerPrefs.SetInt("lvl26_trickCompleted", trickCompleted ? 1 : 0);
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
            // The key is saved only when true, so a lower run never clears an earned goal.
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            //guarda
            PlayerPrefs.SetInt("lvl26_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
        #endregion

    }
    #endregion

    #region //--------------OBSERVADOR TRICK03 ----------------------------------
    public void Trick03(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // This only arms the first half. trickCompleted is decided in PointsPerTricks.
        trick01 = true;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }
    #endregion

    #region //--------------OBSERVADOR TRICK08 ----------------------------------
    public void Trick08(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        trick02 = true;
    }
    #endregion

    #region //--------------OBSERVADOR POINTSPERTRICK(PUNTOS EN EL AIRE) ----------------------------------
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // |= latches: once a jump's tricks score at least 1450 when this arrives, later lower
        // values do not undo it. The combo is checked only here, so both trick flags must be set
        // before this notification and before Update clears them.
        pointsPerTrick |= (float)notification.data >= 1450;
        trickCompleted |= trick01 && trick02;
    }
    #endregion
}
