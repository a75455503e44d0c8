/*
 * Switches which menu canvas is visible by turning canvas GameObjects on and off. Awake leaves
 * only the worlds canvas shown. Start attaches a handler to each button, and each handler shows
 * its own canvas and hides the others. The rate prompts open only when two things are true: the
 * per-world flag restored from PlayerPrefs, and giveMeFive.OpenPopUp. A prompt clears its flag
 * when it opens, but the flags are saved only by the rate canvas's return button. Entering and
 * leaving personalization run through timed coroutines that set PressPersonalization and
 * PressContinue, and Update copies both into the Animator every frame, so the animation runs
 * before the canvases swap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class CanvasManager : MonoBehaviour
{
    public GameObject Arrows;
    public GameObject CanvasWordls;
    public GameObject CanvasCredits;
    public GameObject CanvasRateMe;
    public GameObject CanvasTutorial;
    public GameObject CanvasAmateur;
    public GameObject CanvasRocky;
    public GameObject CanvasPro;
    public GameObject CanvasMaster;

    public GiveMeFive giveMeFive;

    /// <summary>
    /// Per-world gate for the rate prompt: true means the prompt may still open. Awake loads it
    /// from PlayerPrefs, and TaskOnClick_RateAmateur clears it when the prompt is shown; the other
    /// three flags work the same way.
    /// </summary>
    public bool openRateAmateur;
    public bool openRateRocky;
    public bool openRatePro;
    public bool openRateMaster;

    

    public GameObject CanvasPersonalization;
    /// <summary>
    /// Start overwrites any inspector value with this GameObject's own Animator, and Update uses it
    /// every frame, so that component has to be present.
    /// </summary>
    public Animator anim;

    /// <summary>
    /// Copied into the Animator bool of the same name every frame. It is true from the
    /// personalization click until WaitToShowPersonalization finishes its 1 second wait.
    /// </summary>
    public bool PressPersonalization;
    /// <summary>
    /// Copied into the Animator every frame. Both personalization return handlers set it true, and
    /// WaitToPressContinue clears it after the worlds canvas reappears.
    /// </summary>
    public bool PressContinue;
    /// <summary>
    /// Only its save object is used here, and ReturnBackPersonalization activates it.
    /// </summary>
    public GoForItPlay UnlockSave;

    /// <summary>
    /// Holds twelve arrow components, a left and a right one per part. Both personalization return
    /// handlers re-enable them.
    /// </summary>
    public HideShowArrow ShowArrowsAgain;

    public SaveLoadColors saveLoadColors;
    public PositionNumberColor LoadColors; //Call the script on the canvas to check and avoid bugs

    //world canvas
    public Button tutorial;
    public Button amateur;
    public Button personalization;

    public Button rocky;
    public Button pro;
    public Button master;
    public Button credits;

    public Button rateA;
    public Button rateR;
    public Button rateP;
    public Button rateM;

    //levels canvas
    public Button tutorialReturn;
    public Button AmateurReturn;

    public Button PersonalizationReturn;
    public Button PersonalizationReturn2;

    public Button rockyReturn;
    public Button proReturn;
    public Button masterReturn;

    public Button creditsReturn;
    public Button RateMeReturn;

    /// <summary>
    /// Each handler that opens a canvas sets this true, and Activated sets it false again on a
    /// later frame, so it stays true only briefly after a click.
    /// </summary>
    public bool LevelsLoads;


    /// <summary>
    /// A key that was never saved reads as 1, so the prompt stays allowed until a closed prompt
    /// saves 0. Awake calls this after setting all four flags true.
    /// </summary>
    void SaveLoadPlayerPrefs()
    {
        // Any stored value other than 0 counts as allowed. A stored 1 and a missing key both leave
        // the flag true.
        if (PlayerPrefs.GetInt("openRateAmateur", 1) == 0)
        {
            openRateAmateur = false;
        }
        else
        {
            openRateAmateur = true;
        }

        if (PlayerPrefs.GetInt("openRateRocky", 1) == 0)
        {
            openRateRocky = false;
        }
        else
        {
            openRateRocky = true;
        }

        if (PlayerPrefs.GetInt("openRatePro", 1) == 0)
        {
            openRatePro = false;
        }
        else
        {
            openRatePro = true;
        }

        if (PlayerPrefs.GetInt("openRateMaster", 1) == 0)
        {
            openRateMaster = false;
        }
        else
        {
            openRateMaster = true;
        }

    }


    
    /// <summary>
    /// Awake runs before any Start, so every canvas is already in its menu state before the buttons
    /// are wired. The arrows stay hidden until personalization opens.
    /// </summary>
    void Awake()
    {
        CanvasWordls.SetActive(true);
        CanvasCredits.SetActive(false);
        CanvasRateMe.SetActive(false);
        CanvasTutorial.SetActive(false);
        CanvasAmateur.SetActive(false);
        CanvasRocky.SetActive(false);
        CanvasPro.SetActive(false);
        CanvasMaster.SetActive(false);
        CanvasPersonalization.SetActive(false);
        Arrows.SetActive(false);

        // These start true on every launch; SaveLoadPlayerPrefs then applies the stored values.
        openRateAmateur = true;
        openRateRocky = true;
        openRatePro = true;
        openRateMaster = true;
        SaveLoadPlayerPrefs();
    }
    
    /// <summary>
    /// Start runs once per component, so each handler is added only once. AddListener stacks
    /// listeners, so wiring the same handler again would make it fire twice per click.
    /// </summary>
    void Start()
    {
        //world canvas
        Button btnT = tutorial.GetComponent<Button>();
        Button btnA = amateur.GetComponent<Button>();
        Button btnR = rocky.GetComponent<Button>();
        Button btnP = pro.GetComponent<Button>();
        Button btnM = master.GetComponent<Button>();
        Button btnC = credits.GetComponent<Button>();
        
        Button btnRA = rateA.GetComponent<Button>();
        Button btnRR = rateR.GetComponent<Button>();
        Button btnRP = rateP.GetComponent<Button>();
        Button btnRM = rateM.GetComponent<Button>();

        Button btnPC = personalization.GetComponent<Button>();

        // Assigned here rather than in Awake. Update first runs after Start, so anim is set before
        // the first SetBool.
        anim = gameObject.GetComponent<Animator>();


        btnT.onClick.AddListener(TaskOnClick_Tutorial);
        btnA.onClick.AddListener(TaskOnClick_Amateur);
        btnR.onClick.AddListener(TaskOnClick_Rocky);
        btnP.onClick.AddListener(TaskOnClick_Pro);
        btnM.onClick.AddListener(TaskOnClick_Master);
        btnC.onClick.AddListener(TaskOnClick_Credits);

        btnRA.onClick.AddListener(TaskOnClick_RateAmateur);
        btnRR.onClick.AddListener(TaskOnClick_RateRocky);
        btnRP.onClick.AddListener(TaskOnClick_RatePro);
        btnRM.onClick.AddListener(TaskOnClick_RateMaster);

        btnPC.onClick.AddListener(TaskOnClick_Personalization);

        //levels canvas
        Button btnRT = tutorialReturn.GetComponent<Button>();
        Button btnRA2 = AmateurReturn.GetComponent<Button>();
        Button btnRR2 = rockyReturn.GetComponent<Button>();
        Button btnRP2 = proReturn.GetComponent<Button>();
        Button btnRM2 = masterReturn.GetComponent<Button>();
        Button btnRC2 = creditsReturn.GetComponent<Button>();
        Button btnRM3 = RateMeReturn.GetComponent<Button>();

        btnRT.onClick.AddListener(ReturnBackTutorial);
        btnRA2.onClick.AddListener(ReturnBackAmateur);
        btnRR2.onClick.AddListener(ReturnBackRocky);
        btnRP2.onClick.AddListener(ReturnBackPro);
        btnRM2.onClick.AddListener(ReturnBackMaster);
        btnRC2.onClick.AddListener(ReturnBackCredits);
        btnRM3.onClick.AddListener(ReturnBackRateMe);

        // The two personalization return buttons go to different handlers. The first also clears
        // PressPersonalization and shows the save object; the second reloads the stored colors
        // instead.
        Button btnRPC = PersonalizationReturn.GetComponent<Button>();
        btnRPC.onClick.AddListener(ReturnBackPersonalization);

        Button btnRPC2 = PersonalizationReturn2.GetComponent<Button>();
        btnRPC2.onClick.AddListener(ReturnBackPersonalization2);

    }

    /// <summary>
    /// Copying the flags every frame means a flag set by any handler or coroutine reaches the
    /// Animator on the next Update.
    /// </summary>
    void Update()
    {
        anim.SetBool("PressPersonalization", PressPersonalization);
        anim.SetBool("PressContinue", PressContinue);
    }

    /// <summary>
    /// Hides the worlds canvas and shows the tutorial canvas. ReturnBackTutorial reverses this.
    /// </summary>
    void TaskOnClick_Tutorial()
    {
        this.CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(false);
        this.CanvasRateMe.SetActive(false);
        this.CanvasTutorial.SetActive(true);
        this.CanvasRocky.SetActive(false);
        this.CanvasPro.SetActive(false);
        this.CanvasMaster.SetActive(false);

        // Raises LevelsLoads, and the started Activated coroutine lowers it again.
        LevelsLoads = true;
        StartCoroutine(Activated());
    }

    /// <summary>
    /// Same pattern as the tutorial handler, with CanvasAmateur shown. ReturnBackAmateur reverses
    /// it.
    /// </summary>
    void TaskOnClick_Amateur()
    {
        CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(false);
        this.CanvasRateMe.SetActive(false);
        this.CanvasAmateur.SetActive(true);
        this.CanvasRocky.SetActive(false);
        this.CanvasPro.SetActive(false);
        this.CanvasMaster.SetActive(false);

        LevelsLoads = true;
        StartCoroutine(Activated());
    }

    /// <summary>
    /// Shows CanvasRocky in place of the worlds canvas. ReturnBackRocky reverses it.
    /// </summary>
    void TaskOnClick_Rocky()
    {
        this.CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(false);
        this.CanvasRateMe.SetActive(false);
        this.CanvasAmateur.SetActive(false);
        this.CanvasRocky.SetActive(true);
        this.CanvasPro.SetActive(false);
        this.CanvasMaster.SetActive(false);

        LevelsLoads = true;
        StartCoroutine(Activated());
    }

    /// <summary>
    /// Shows CanvasPro in place of the worlds canvas. ReturnBackPro reverses it.
    /// </summary>
    void TaskOnClick_Pro()
    {
        this.CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(false);
        this.CanvasRateMe.SetActive(false);
        this.CanvasAmateur.SetActive(false);
        this.CanvasRocky.SetActive(false);
        this.CanvasPro.SetActive(true);
        this.CanvasMaster.SetActive(false);

        LevelsLoads = true;
        StartCoroutine(Activated());
    }
    
    /// <summary>
    /// Shows CanvasMaster in place of the worlds canvas. ReturnBackMaster reverses it.
    /// </summary>
    void TaskOnClick_Master()
    {
        this.CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(false);
        this.CanvasRateMe.SetActive(false);
        this.CanvasAmateur.SetActive(false);
        this.CanvasRocky.SetActive(false);
        this.CanvasPro.SetActive(false);
        this.CanvasMaster.SetActive(true);

        LevelsLoads = true;
        StartCoroutine(Activated());
    }

    /// <summary>
    /// Shows the credits canvas. ReturnBackCredits brings the worlds canvas back.
    /// </summary>
    void TaskOnClick_Credits()
    {
        this.CanvasWordls.SetActive(false);
        this.CanvasCredits.SetActive(true);
        this.CanvasRateMe.SetActive(false);
        this.CanvasAmateur.SetActive(false);
        this.CanvasRocky.SetActive(false);
        this.CanvasPro.SetActive(false);
        this.CanvasMaster.SetActive(false);

        LevelsLoads = true;
        StartCoroutine(Activated());
    }

    /// <summary>
    /// Public so other components can call it. It does nothing unless both openRateAmateur and
    /// giveMeFive.OpenPopUp are true. When it runs, the rate canvas opens on top of the worlds
    /// canvas, which stays active. Example: on a first launch no key is stored, so the flag is true
    /// and the prompt shows. Pressing RateMeReturn then saves 0, so the prompt never opens again on
    /// later launches.
    /// </summary>
    public void TaskOnClick_RateAmateur()
    {
        if (openRateAmateur == true && giveMeFive.OpenPopUp == true)
        {
            this.CanvasWordls.SetActive(true);
            this.CanvasCredits.SetActive(false);
            this.CanvasRateMe.SetActive(true);
            this.CanvasAmateur.SetActive(false);
            this.CanvasRocky.SetActive(false);
            this.CanvasPro.SetActive(false);
            this.CanvasMaster.SetActive(false);

            LevelsLoads = true;
            StartCoroutine(Activated());

            // This is cleared only in memory. It is saved only when ReturnBackRateMe runs, so
            // leaving before that keeps the stored 1 and the prompt returns on the next launch.
            openRateAmateur = false;
        }
        
    }

    /// <summary>
    /// Same gate and behaviour as the amateur prompt, using openRateRocky.
    /// </summary>
    public void TaskOnClick_RateRocky()
    {
        if (openRateRocky == true && giveMeFive.OpenPopUp == true)
        {
            this.CanvasWordls.SetActive(true);
            this.CanvasCredits.SetActive(false);
            this.CanvasRateMe.SetActive(true);
            this.CanvasAmateur.SetActive(false);
            this.CanvasRocky.SetActive(false);
            this.CanvasPro.SetActive(false);
            this.CanvasMaster.SetActive(false);

            LevelsLoads = true;
            StartCoroutine(Activated());

            openRateRocky = false;
        }
    }

    /// <summary>
    /// Same gate and behaviour as the amateur prompt, using openRatePro.
    /// </summary>
    public void TaskOnClick_RatePro()
    {
        if (openRatePro == true && giveMeFive.OpenPopUp == true)
        {
            this.CanvasWordls.SetActive(true);
            this.CanvasCredits.SetActive(false);
            this.CanvasRateMe.SetActive(true);
            this.CanvasAmateur.SetActive(false);
            this.CanvasRocky.SetActive(false);
            this.CanvasPro.SetActive(false);
            this.CanvasMaster.SetActive(false);

            LevelsLoads = true;
            StartCoroutine(Activated());

            openRatePro = false;
        }
    }

    /// <summary>
    /// Same gate and behaviour as the amateur prompt, using openRateMaster.
    /// </summary>
    public void TaskOnClick_RateMaster()
    {
        if (openRateMaster == true && giveMeFive.OpenPopUp == true)
        {
            this.CanvasWordls.SetActive(true);
            this.CanvasCredits.SetActive(false);
            this.CanvasRateMe.SetActive(true);
            this.CanvasAmateur.SetActive(false);
            this.CanvasRocky.SetActive(false);
            this.CanvasPro.SetActive(false);
            this.CanvasMaster.SetActive(false);

            LevelsLoads = true;
            StartCoroutine(Activated());

            openRateMaster = false;
        }
    }

    /// <summary>
    /// The worlds canvas hides at once and the Animator flag starts the transition. The
    /// personalization canvas itself appears 1 second later.
    /// </summary>
    void TaskOnClick_Personalization()
    {
        this.CanvasWordls.SetActive(false);
        PressPersonalization = true;
        StartCoroutine(WaitToShowPersonalization());
    }

    /// <summary>
    /// The zero-second wait still resumes on a later frame, so LevelsLoads reads true for the rest
    /// of the click's frame.
    /// </summary>
    IEnumerator Activated()
    {
        yield return new WaitForSeconds(0f);
        LevelsLoads = false;
    }

    /// <summary>
    /// Each ReturnBack handler for a level or credits canvas undoes its matching open handler: it
    /// hides that one canvas and shows the worlds canvas again.
    /// </summary>
    void ReturnBackTutorial()
    {
        CanvasTutorial.SetActive(false);
        CanvasWordls.SetActive(true);
    }

    void ReturnBackAmateur()
    {
        CanvasAmateur.SetActive(false);
        CanvasWordls.SetActive(true);
    }

    void ReturnBackRocky()
    {
        CanvasWordls.SetActive(true);
        CanvasRocky.SetActive(false);
    }

    void ReturnBackPro()
    {
        CanvasWordls.SetActive(true);
        CanvasPro.SetActive(false);
    }

    void ReturnBackMaster()
    {
        CanvasWordls.SetActive(true);
        CanvasMaster.SetActive(false);
    }

    void ReturnBackCredits()
    {
        CanvasWordls.SetActive(true);
        CanvasCredits.SetActive(false);
    }

    /// <summary>
    /// Saves all four in-memory flags, not just the one whose prompt opened. Example: if the
    /// Amateur and Rocky prompts both opened this session, this stores 0 for both and 1 for the
    /// other two.
    /// </summary>
    void ReturnBackRateMe()
    {
        CanvasWordls.SetActive(true);
        CanvasRateMe.SetActive(false);

        PlayerPrefs.SetInt("openRateAmateur", openRateAmateur ? 1 : 0); //Save Rate open values
        PlayerPrefs.SetInt("openRateRocky", openRateRocky ? 1 : 0);
        PlayerPrefs.SetInt("openRatePro", openRatePro ? 1 : 0);
        PlayerPrefs.SetInt("openRateMaster", openRateMaster ? 1 : 0);
    }

    /// <summary>
    /// Hides the personalization canvas and the arrows at once. The worlds canvas reappears 1
    /// second later through WaitToShowWorld.
    /// </summary>
    void ReturnBackPersonalization()
    {
        PressPersonalization = false;
        PressContinue = true;

        UnlockSave.save.SetActive(true);

        // Turns all twelve arrow components back on, so every arrow works the next time
        // personalization opens.
        ShowArrowsAgain.GoHelmetArrowR.enabled = true;
        ShowArrowsAgain.GoBodyArrowR.enabled = true;
        ShowArrowsAgain.GoStickArrowR.enabled = true;
        ShowArrowsAgain.GoLegArrowR.enabled = true;
        ShowArrowsAgain.GoBootArrowR.enabled = true;
        ShowArrowsAgain.GoSkiArrowR.enabled = true;

        ShowArrowsAgain.GoHelmetArrowL.enabled = true;
        ShowArrowsAgain.GoBodyArrowL.enabled = true;
        ShowArrowsAgain.GoStickArrowL.enabled = true;
        ShowArrowsAgain.GoLegArrowL.enabled = true;
        ShowArrowsAgain.GoBootArrowL.enabled = true;
        ShowArrowsAgain.GoSkiArrowL.enabled = true;

        CanvasPersonalization.SetActive(false);
        Arrows.SetActive(false);
        
        StartCoroutine(WaitToShowWorld());
        
    }

    /// <summary>
    /// Same exit as ReturnBackPersonalization, except it leaves PressPersonalization and the save
    /// object alone and reloads the colors first.
    /// </summary>
    void ReturnBackPersonalization2()
    {
        PressContinue = true;

        ShowArrowsAgain.GoHelmetArrowR.enabled = true;
        ShowArrowsAgain.GoBodyArrowR.enabled = true;
        ShowArrowsAgain.GoStickArrowR.enabled = true;
        ShowArrowsAgain.GoLegArrowR.enabled = true;
        ShowArrowsAgain.GoBootArrowR.enabled = true;
        ShowArrowsAgain.GoSkiArrowR.enabled = true;

        ShowArrowsAgain.GoHelmetArrowL.enabled = true;
        ShowArrowsAgain.GoBodyArrowL.enabled = true;
        ShowArrowsAgain.GoStickArrowL.enabled = true;
        ShowArrowsAgain.GoLegArrowL.enabled = true;
        ShowArrowsAgain.GoBootArrowL.enabled = true;
        ShowArrowsAgain.GoSkiArrowL.enabled = true;

        // Restores the stored colors before the canvas closes.
        LoadColors.LoadColors();

        CanvasPersonalization.SetActive(false);
        Arrows.SetActive(false);

        StartCoroutine(WaitToShowWorld());
    }

    /// <summary>
    /// The 1 second wait lets the animation started by PressPersonalization play before the canvas
    /// and arrows show. The flag is then cleared so the Animator bool drops.
    /// </summary>
    IEnumerator WaitToShowPersonalization()
    {
        yield return new WaitForSeconds(1f);
        CanvasPersonalization.SetActive(true);
        Arrows.SetActive(true);
        PressPersonalization = false;
    }

    /// <summary>
    /// The worlds canvas comes back after 1 second. WaitToPressContinue then clears PressContinue
    /// on a later frame, so the whole exit takes just over a second.
    /// </summary>
    IEnumerator WaitToShowWorld()
    {
        yield return new WaitForSeconds(1f);
        CanvasWordls.SetActive(true);
        StartCoroutine(WaitToPressContinue());
    }

    IEnumerator WaitToPressContinue()
    {
        yield return new WaitForSeconds(0f);
        PressContinue = false;
    }
}
