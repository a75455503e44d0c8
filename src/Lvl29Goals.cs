using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Goals for level 29. Flags load from lvl29_ keys in Start and are saved in EndLevel only.
/// </summary>
public class Lvl29Goals : MonoBehaviour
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
    private bool trick01;//debe hacer el FrontFlip primero
    private bool trick02;//después el superman 
    public GameObject check01, check02, check03, check04;
    public GameObject star01, star02, star03, star04;

    /***:Extra:Variables para enviar la puntuacion al menú de selección de nivel*/
    public static int totalStarsPerLevel;
    /// <summary>
    /// Each holds 0 or 1, set in Start from saved flags and in EndLevel for goals met this run,
    /// so the total is 0 to 4.
    /// </summary>
    private int _star01, _star02, _star03, _star04;

    public Text _1, _2, _3, _4;

    public GameObject check01Before, check02Before, check03Before, check04Before;

    public PlayerController player;


    //******************************************GUARDAR LA PUNTUACION DEL PLAYER*******************************************
    void SaveLoadPlayerPrefs()
    {
        // Missing keys read as 0, so a first play has a zero high score and no goals met.
        hiScoreCount = PlayerPrefs.GetFloat("lvl29_HiScore", 0);//0 por defecto
        levelCompleted = PlayerPrefs.GetInt("lvl29_finishLevel") != 0;//si
        pointsLevelChallenge = PlayerPrefs.GetInt("lvl29_pointsLevelChallenge") != 0;//si
        trickCompleted = PlayerPrefs.GetInt("lvl29_trickCompleted") != 0;//Truco completado
        pointsPerTrick = PlayerPrefs.GetInt("lvl29_PointsPerTrick") != 0;
    }

    //*******************************************************************************************************

    void Awake()
    {
        // These texts are not tied to the code. 3500 must match EndLevel and 1000 must match
        // PointsPerTricks.
        _1.text = "Complete the level";
        _2.text = "Score 3500 points";
        _3.text = "FrontFlip to Superman";
        _4.text = "Score 1000 in one trick";
    }

    void Start()
    {
        // The flags must be loaded before the branches below use them.
        SaveLoadPlayerPrefs();

        //AÑADIMOS LOS OBSERVADORES
        NotificationCenter.DefaultCenter().AddObserver(this, "EndLevel");
        // FrontFlip arms trick01, then Trick04 arms trick02. The combo is judged only when
        // PointsPerTricks arrives.
        NotificationCenter.DefaultCenter().AddObserver(this, "Trick04");
        NotificationCenter.DefaultCenter().AddObserver(this, "FrontFlip"); //Cuando  hace el truco con la notificacion  
        NotificationCenter.DefaultCenter().AddObserver(this, "PointsPerTricks");

        #region //BUSCAMOS LOS CHECKS DE LA LISTA-----------------------------------------------------
        //Desactivamos todos los checks y las estrellas para la escena activa
        check01.SetActive(false);//Complete the level
        check02.SetActive(false);//Score points
        check03.SetActive(false);//FrontFlip to Superman
        check04.SetActive(false);//Points


        #region //(Hacemos una Referencia al check en la lista para el comando Before) 
        //Recordamos lo que pasó la última vez que jugamos
        check01Before.SetActive(false);//Complete the level
        check02Before.SetActive(false);//Score points
        check03Before.SetActive(false);//FrontFlip to Superman
        check04Before.SetActive(false);//Points
        #endregion
        #endregion

        #region //(Buscamos  la estrella relacionada)--------------------------------------------------
        // Find returns only active objects, and null when none matches. These stars must be active
        // under these names at Start, or SetActive throws. Inspector values are replaced.
        star01 = GameObject.Find("lvl29_star01");//Buscamos por nombre
        star02 = GameObject.Find("lvl29_star02");
        star03 = GameObject.Find("lvl29_star03");
        star04 = GameObject.Find("lvl29_star04");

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
        // Recomputed each frame and exposed through the static field for other scenes.
        totalStarsPerLevel = (_star01 + _star02 + _star03 + _star04);//Detecta y envía el número de estrellas obtenidas en este nivel

        #region //DELETE DATA SAVE
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            // Clears saved data for every level, not only lvl29_. Loaded fields keep their values
            // until the next Start.
            PlayerPrefs.DeleteAll(); //borra toda la data que se haya salvado anteriormente
            print("borrando todo..");
        }
        #endregion
        #endregion


        if (player != null)
        {
            // Clearing here means FrontFlip and Trick04 count only if both arrive while grounded
            // and JumpOffTricksBoxOnYesFrontBack remain false.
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
            // Only a strictly higher score is saved. A tie does not write.
            hiScoreCount = ScoreManager.scoreCount;
            PlayerPrefs.SetFloat("lvl29_HiScore", hiScoreCount);
            print("guardo el highscore en el archivo");

        }
        #endregion

        #region //(ENDLEVEL 6(PUNTAJE * NUMOBJETOS) w/PLUGIN) OBTIENE PUNTUACION MINIMA DEL CHALLENGE
        //Cuando obtiene la puntuación mínima Active & guardo el estado del dato
        if (ScoreManager.scoreCount >= 3500)
        {
            //guarda la preferencia
            pointsLevelChallenge = true;//completado

            // The raw float must be at least 3500. 3499.6 shows as 3500 in the text but takes the
            // else branch.
            check02.SetActive(true);//activa el check de la lista
            star02.SetActive(true);
            _star02 = 1;

            PlayerPrefs.SetInt("lvl29_pointsLevelChallenge", pointsLevelChallenge ? 1 : 0);
            Debug.Log("obtengo puntuacion mínima del challenge");
        }
        else if (pointsLevelChallenge == false)
        {
            // Hides the goal only if it was never earned. A saved pass survives a lower score.
            check02.SetActive(false);
            star02.SetActive(false);
        }
        #endregion

        #region//// (ENDLEVEL 2( COMPLETAR NIVEL)) COMPLETA EL NIVEL//////
        // EndLevel arriving is the completion rule, so this has no condition.
        levelCompleted = true;//completado
        check01.SetActive(true);//El check cambia a completado
        star01.SetActive(true);
        _star01 = 1;

        PlayerPrefs.SetInt("lvl29_finishLevel", levelCompleted ? 1 : 0);
        #endregion

        #region//(ENDLEVEL 3 (HACER TRUCO)) realiza el truco
        if (trickCompleted == true)
        {
            // Written only while true, so a saved 1 is never set back to 0.
            check03.SetActive(true);
            star03.SetActive(true);
            _star03 = 1;
            Debug.Log("se activa el check trick completed");
            //guarda
            PlayerPrefs.SetInt("lvl29_trickCompleted", trickCompleted ? 1 : 0);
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
            // Saved only when true. A run scoring under 1000 later keeps the goal.
            check04.SetActive(true);
            star04.SetActive(true);
            _star04 = 1;
            Debug.Log("se activa la minima puntuacion en el aire");
            //guarda
            PlayerPrefs.SetInt("lvl29_PointsPerTrick", pointsPerTrick ? 1 : 0);
        }
        else if (pointsPerTrick == false)
        {
            check04.SetActive(false);
            star04.SetActive(false);
        }
        #endregion

    }
    #endregion

    #region //--------------OBSERVADOR TRICK04 ----------------------------------
    public void Trick04(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // This is the second half of the combo and counts only after the FrontFlip. trickCompleted
        // is set in PointsPerTricks.
        trick02 = trick01;
        Debug.Log("Estoy haciendo trick gracias a la notificacion");
    }
    #endregion

    #region //--------------OBSERVADOR FRONTFLIP; TRICK05) ----------------------------------
    public void FrontFlip(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        trick01 = true;
    }
    #endregion

    #region //--------------OBSERVADOR POINTSPERTRICK(PUNTOS EN EL AIRE) ----------------------------------
    public void PointsPerTricks(Notification notification)
    {
        if (notification == null)
        {
            throw new System.ArgumentNullException("notification");
        }

        // Both |= lines latch. Once a jump's tricks score at least 1000, or both trick flags are set
        // when this arrives, later calls cannot clear the goal. The combo must be complete before
        // this notification and before Update resets the flags.
        pointsPerTrick |= (float)notification.data >= 1000;
        trickCompleted |= trick01 && trick02;
    }
    #endregion

}
