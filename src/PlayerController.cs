/*
 * Drives a 2D bike rider from a touch button or the D key, device tilt and trigger contacts, and
 * turns them into Rigidbody2D forces, Animator parameters, trick notifications and camera zoom.
 * Update reads input and contact flags each frame and raises one-shot requests (movement, jump,
 * goingDown, isRotation); FixedUpdate consumes them through Movement and clears them. LateUpdate
 * then settles which 360 spin sprite set or camera view is shown, runs the crash handling, mirrors
 * the transform scale to the nose direction and chains flip follow-ups. Trigger callbacks set
 * contact flags and retune force, forceUp and gravity, while coroutines delay sprite toggles and
 * flip scoring. Points flow through the static ScoreManager.scoreCount and NotificationCenter
 * posts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Orthographic size that ZoomOut grows the camera toward; camSizeLimitAir is the larger cap
    /// used by LoseTimeAir while airborne.
    /// </summary>
    private float camSizeLimit = 14F;
    private float camSizeLimitAir = 18F;
    /// <summary>
    /// Offset fed to Mathf.Lerp, so each zoom step moves the size by increment * timeLerp *
    /// deltaTime: 3 * 1 * 0.0167 ≈ 0.05 per frame at 60 fps, so growing from 6 to 14 takes about
    /// 160 frames.
    /// </summary>
    private float increment = 3;
    private float camSize;
    private float timeLerp = 1f;
    private float timeLerpValue;
    /// <summary>
    /// Latched true by LoseTimeAir once the airborne zoom passes camSizeLimitAir. It blocks further
    /// air zoom until a landing brings the size back below 13.
    /// </summary>
    private bool maxCamSize;
    /// <summary>
    /// Set by the StartLevel and EndLevel triggers; while set, Update calls ZoomOut or ZoomIn every
    /// frame, and those methods clear the flag once past their limit.
    /// </summary>
    public bool shouldZoomIn;
    public bool shouldZoomOut;
    //Boton player (force)
    public float force;
    /// <summary>
    /// One-shot request: Update sets it while the push input is held on the ground, and Movement
    /// applies the force and clears it on the next physics step.
    /// </summary>
    public bool movement;
    //Boton Jump (salto)
    public float forceUp;
    /// <summary>
    /// Set on push release from the ground or a box top; Movement turns it into one upward impulse
    /// and clears it.
    /// </summary>
    bool jump;
    public float forceDown;
    /// <summary>
    /// Set while push is held in the air; Movement applies forceDown once and clears it.
    /// </summary>
    bool goingDown;
    //Giroscopio
    public float rotation;
    public float rotationIdle;
    /// <summary>
    /// Re-armed every Update frame while airborne outside box and helicopter contact, and cleared
    /// at the end of each Movement, so tilt rotation only happens in steps that follow such a
    /// frame.
    /// </summary>
    public bool isRotation;
    /// <summary>
    /// Set by AccelerometerRotation from the sign of the tilt; inside the dead zone both keep their
    /// previous values.
    /// </summary>
    bool leftRotation;
    bool rightRotation;
    //Rigiudbody2D player i animator
    public Rigidbody2D rb2d;
    public Animator anim;
    /// <summary>
    /// Only read in this class. It gates pushing, jumping, spin tallies and the landing zoom.
    /// </summary>
    public bool grounded;
    //Colliders
    public bool receptionNose;
    public bool receptionTail;
    public bool crushed;
    public bool crushedLevelContact;
    //Orientacion del player
    public bool noseDirection;
    public bool preNoseDirection;
    /// <summary>
    /// Set alongside noseDirection by the end-position methods; true only when the tail orientation
    /// is restored.
    /// </summary>
    public bool _alRebes;
    public bool backCamera;
    public bool frontCamera;
    public Position360 position360;
    public Position360Box position360Box;
    /// <summary>
    /// True only while the Animator is in the Jump state or flip is held, and the rider is not on a
    /// box, in a camera view or touching the helicopter.
    /// </summary>
    public bool JumpOnTricksOn;
    /// <summary>
    /// True while touching a box, tube or machine top outside the camera views; it also drives
    /// joystickTricks.upperBox.
    /// </summary>
    public bool JumpOffTricksBoxOnNoFrontBack;
    /// <summary>
    /// Mirrors box, tube or machine-top contact regardless of view. Jump, scoring and landing logic
    /// treat it like grounded.
    /// </summary>
    public bool JumpOffTricksBoxOnYesFrontBack;
    public bool contactBox;
    public bool contactTube;
    public bool contactMachineUp;
    //Player Intro
    public bool playerIntro;
    /// <summary>
    /// True while inside the Start trigger, which keeps Movement from resetting the force of 7 back
    /// to 4.5.
    /// </summary>
    bool startForce7;
    public bool completeLevel;
    //Scripts botones jugador
    public ElementoInteractivo forceButton;
    public ElementoInteractivo2 flip;
    public ElementoInteractivo3 spin;
    //Sprites
    public GameObject spin360;
    public bool spin360On;
    public GameObject body;
    public GameObject frontCam;
    public GameObject backCam;
    public GameObject spin360Box;
    public bool spin360OnBox;
    //Joystick Tricks
    public TricksManager joystickTricks;
    public GameOverManager _gameOver_;
    //Text Tricks
    public GameObject tricks;
    public GameObject comandsPlayer;
    public GameObject iconesNegres;
    public GameObject finishLevel;
    public GameObject infoLevelCompleted;
    public GameObject CheckGroundedOnOff;
    public GameObject force_down;
    //Particle System Player
    public ParticleSystem psIdle;
    //Spin points
    public int contadorGrados;
    public int contadorGradosBox;
    public int count;
    public int countBox;
    //Machine Contact Nieves
    public bool playerContactMaqNievesSuperior;
    public bool playerContactMaqNievesFrontal;
    public bool playerContactMaqNievesTrasero;
    public bool playerContactMaqNievesCentral;
    //Helicopter
    public bool helicopterTouch;
    /// <summary>
    /// Set by the HelicopterTouch trigger and not cleared in this class; while true, Update pins
    /// force to 1 every frame.
    /// </summary>
    bool helicopterLevel;
    public bool startAnimation;
    public bool startAnimation2;
    /// <summary>
    /// Set while LoseTimeAir is widening the camera in a long airborne stretch, cleared on landing,
    /// and forwarded to the Animator.
    /// </summary>
    public bool bigJumpOn;
    /// <summary>
    /// Set by WaitForBackFlip and consumed in LateUpdate to start the DoubleBackFlip follow-up;
    /// frontflipOn does the same for front flips.
    /// </summary>
    bool backflipOn;
    bool frontflipOn;
    /// <summary>
    /// Keeps a second WaitForBackFlip from starting while one is pending; frontflipWaiting does the
    /// same for front flips.
    /// </summary>
    bool backflipWaiting;
    bool frontflipWaiting;
    /// <summary>
    /// Horizontal speed above which Movement drops the push force to 1.
    /// </summary>
    float maxSpeed = 40f;
    //Score at the last touch of the ground or a box, where one jump's trick points start
    float trickStartScore;

    /// <summary>
    /// GameObject.Find only returns active objects, so each sprite set and camera view has to be
    /// looked up while still active, before it is hidden here or in Start.
    /// </summary>
    void Awake()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        spin360 = GameObject.Find("Sprites_360");
        spin360.SetActive(false);
        frontCam = GameObject.Find("FrontCamera");
        frontCam.SetActive(true);
        backCam = GameObject.Find("BackCamera");
        backCam.SetActive(true);
        spin360Box = GameObject.Find("Sprites360Box");
        spin360Box.SetActive(false);
    }

    void Start()
    {
        tricks = GameObject.Find("Tricks");
        comandsPlayer = GameObject.Find("ComandsPlayer");
        comandsPlayer.SetActive(false);
        iconesNegres = GameObject.Find("IconesNegres_trans");
        finishLevel = GameObject.Find("FinishLevel");
        finishLevel.SetActive(false);
        force_down = GameObject.Find("force_down");
        force_down.SetActive(false);
        preNoseDirection = true;
        // Both camera views were switched on in Awake and are hidden now, after Awake has run on
        // every object.
        backCam.SetActive(false);
        frontCam.SetActive(false);
        contadorGrados = 0;
        // count starts at -1, so the landing check (count > 0) posts nothing until it has risen
        // past 0.
        count = -1;
        contadorGradosBox = 0;
        countBox = 0;
    }

    void Update()
    {
        // GetLocalScale writes exactly 1 or -1, so these exact comparisons match; any other x
        // scale leaves noseDirection unchanged.
        if (transform.localScale.x == 1)
        {
            noseDirection = true;
        }
        else if (transform.localScale.x == -1)
        {
            noseDirection = false;
        }

        // Opens the air-trick window only for a plain jump or flip, not when leaving a box top, in
        // a camera view or under the helicopter.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Jump") || flip.flip)
        {
            if (!JumpOffTricksBoxOnYesFrontBack && !frontCamera && !backCamera && !helicopterTouch)
            {
                JumpOnTricksOn = true;
                JumpOffTricksBoxOnNoFrontBack = false;
            }
            else
            {
                JumpOnTricksOn = false;
            }
        }
        else
        {
            JumpOnTricksOn = false;
        }

        if (contactBox || contactTube || contactMachineUp)
        {
            if (!frontCamera && !backCamera)
            {
                JumpOffTricksBoxOnNoFrontBack = true;
            }
            else
            {
                JumpOffTricksBoxOnNoFrontBack = false;
            }
        }
        else
        {
            JumpOffTricksBoxOnNoFrontBack = false;
        }
        // The |= then &= pair leaves this flag equal to the contact condition: a contact makes it
        // true and the &= keeps it, and no contact clears it through the &=.
        JumpOffTricksBoxOnYesFrontBack |= contactBox || contactTube || contactMachineUp;
        JumpOffTricksBoxOnYesFrontBack &= contactBox || contactTube || contactMachineUp;
        // A 360 spin over a tube drops the tube contact, so the spin branches below treat the
        // rider as airborne.
        contactTube &= !spin360On;

        //Touch boton (desde el script de control)
        if (forceButton.press || Input.GetKey(KeyCode.D))
        {
            if (grounded)
            {
                anim.SetTrigger("Push");
                movement = true;
            }
        }
        // Release of the push input is the jump. It works from the ground or a box top and hides
        // the force_down marker.
        if (forceButton.up || Input.GetKeyUp(KeyCode.D))
        {
            if (grounded || JumpOffTricksBoxOnYesFrontBack)
            {
                jump = true;
                force_down.SetActive(false);
            }
        }
        // The same held input in the air becomes a downward push instead of a forward one.
        if (forceButton.press || Input.GetKey(KeyCode.D))
        {
            if (!grounded && !JumpOffTricksBoxOnYesFrontBack)
            {
                goingDown = true;
            }
        }

        //Si el player esta en el aire
        if (!grounded && !JumpOffTricksBoxOnYesFrontBack && !helicopterTouch)
        {
            isRotation = true;
            force_down.SetActive(false);
            NotificationCenter.DefaultCenter().PostNotification(this, "PointsPerTricks", ScoreManager.scoreCount - trickStartScore);
        }
        else if (grounded || JumpOffTricksBoxOnYesFrontBack)
        {
            anim.ResetTrigger("LeftRotation");
            anim.ResetTrigger("RightRotation");
            trickStartScore = ScoreManager.scoreCount;
        }

        // An accepted trick that lands in ReceptionNormal gives a small forward push. Facing nose,
        // it shows force_down and starts WaitToNormalForce, which clears trickAccepted after 0.1
        // s.
        if (joystickTricks.trickAccepted)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).IsName("ReceptionNormal"))
            {
                rb2d.AddForce(Vector2.right * 6, ForceMode2D.Force);
                if (noseDirection)
                {
                    force_down.SetActive(true);
                    StartCoroutine(WaitToNormalForce());
                }
            }
        }

        if (shouldZoomIn)
        {
            ZoomIn();
        }
        else if (shouldZoomOut)
        {
            ZoomOut();
        }

        camSize = Camera.main.orthographicSize;
        timeLerpValue = timeLerp * Time.deltaTime;

        //Cuando la velocidad en x es mayor a 0 el parametro speed es 1
        anim.SetFloat("speed", Mathf.Abs(rb2d.velocity.x));
        anim.SetBool("Grounded", grounded);
        anim.SetBool("ReceptionNose", receptionNose);
        anim.SetBool("ReceptionTail", receptionTail);
        anim.SetBool("bigJumpOn", bigJumpOn);
        anim.SetBool("Crushed", crushed);
        anim.SetBool("NoseDirection", noseDirection);
        anim.SetBool("Flip", flip.flip);

        //Boolean 360 Spin jugador
        if (!grounded && !JumpOffTricksBoxOnYesFrontBack && spin.spin)
        {
            spin360.SetActive(true);
            spin360Box.SetActive(false);
            spin360On = true;
            spin360OnBox = false;
            StartCoroutine(WaitToOffBody());
        }
        //Boolean 360 Spin box
        if (contactMachineUp || contactBox)
        {
            if (spin.spin)
            {
                spin360.SetActive(false);
                spin360Box.SetActive(true);
                spin360On = false;
                spin360OnBox = true;
                StartCoroutine(WaitToOffBody());
            }
        }
        //Boolean 360 Spin Tube
        if (contactTube && spin.spin)
        {
            spin360.SetActive(true);
            CheckGroundedOnOff.SetActive(true);
            spin360Box.SetActive(false);
            spin360On = true;
            spin360OnBox = false;
            StartCoroutine(WaitToOffBackFrontPosition());
        }

        //Boolean false del trigger grounded si toco el tubo, quedarse quieto.
        //En el aire los colliders no detectan el trigger y hace bug el player no se mueve. 
        if (contactTube)
        {
            CheckGroundedOnOff.SetActive(false);
        }
        else
        {
            CheckGroundedOnOff.SetActive(true);
        }

        // Releasing the spin button ends both spin modes; the position objects are then hidden
        // every frame until a new spin starts.
        spin360On &= spin.spin;
        spin360OnBox &= spin.spin;

        if (!spin360On)
        {
            Rotation360Positions();
        }
        if (!spin360OnBox)
        {
            Rotation360BoxPosition();
        }

        //Animaciones de los tricks de Joystick Tricks
        anim.SetBool("Tail", joystickTricks.tail);
        anim.SetBool("Nose", joystickTricks.nose);
        anim.SetBool("Safety", joystickTricks.safety);
        anim.SetBool("Superman", joystickTricks.superman);
        anim.SetBool("Japan", joystickTricks.japan);
        anim.SetBool("TruckDriver", joystickTricks.truckDriver);
        anim.SetBool("DoubleTail", joystickTricks.doubleTail);
        anim.SetBool("Eagle", joystickTricks.eagle);
        anim.SetBool("BoxUp", joystickTricks.BoxUp);
        anim.SetBool("BoxDown", joystickTricks.BoxDown);
        anim.SetBool("BoxForward", joystickTricks.BoxForward);
        anim.SetBool("BoxBack", joystickTricks.BoxBack);
        anim.SetBool("HelicopterTouch", helicopterTouch);

        //ScoreManager para que no aumente cuando el bike este crushed
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Crushed"))
        {
            joystickTricks.scoreIncreasing = false;
        }

        //PSSmoke Idle 
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
        {
            if (!psIdle.isPlaying)
            {
                psIdle.Play();
            }
        }
        else
        {
            if (psIdle.isPlaying)
                psIdle.Stop();
        }

        //Boolean para que el player pare si no ha colisionado (solo si se esta haciendo un trick)
        if (joystickTricks.doingTrick && JumpOffTricksBoxOnNoFrontBack && joystickTricks.doingTrick && crushedLevelContact)
        {
            rb2d.velocity = new Vector2(0, 0);
        }

        //Boolean para que cuando este en la rampa haga bloop arriba
        if (JumpOffTricksBoxOnNoFrontBack && !contactTube) //Soluciona el tube contact en la quarter pipe.
        {
            joystickTricks.upperBox = true;
            force_down.SetActive(false);
        }
        // Leaving the box contact window clears upperBox, which the block above set while on a box
        // or ramp.
        if (!JumpOffTricksBoxOnNoFrontBack)
        {
            joystickTricks.upperBox = false;
        }
        anim.SetBool("UpperBox", joystickTricks.upperBox);

        //BOOLEAN PLAYER con contador grado en spin, segun los contactos
        if (!grounded && !JumpOffTricksBoxOnYesFrontBack && spin.spin)
        {
            contadorGrados = 90 * count;
            joystickTricks.trick2.text = "SPIN " + contadorGrados.ToString() + " º";
        }
        if (contactMachineUp || contactBox)
        {
            if (spin.spin)
            {
                contadorGradosBox = 90 * countBox;
                joystickTricks.trick2.text = "SPIN BOX " + contadorGradosBox.ToString() + " º";
            }
        }
        // Any ground contact blanks the spin label.
        if (grounded)
        {
            joystickTricks.trick2.text = string.Empty;
        }

        //BOOLEAN PLAYER con contador grado en spin, segun los contactos
        if (grounded || JumpOffTricksBoxOnYesFrontBack || crushed)
        {
            if (count > 0)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "Spin");
                count = 0;
            }
            contadorGrados = 0;
        }
        // The box spin closes on ground, crash or leaving the box; touching only a machine top
        // does not keep it open.
        if (grounded || crushed || !contactBox)
        {
            if (countBox > 0)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "SpinBox");
                countBox = 0;
            }
            contadorGradosBox = 0;
        }

        //BooleanZoomOut grounded general
        if (!grounded)
        {
            if (!contactBox && !contactTube && !contactMachineUp)
            {
                if (!helicopterTouch)
                {
                    StartCoroutine("LoseTimeAir");
                }
            }
        }
        // On landing the camera shrinks back toward 13. Below 13 the air-zoom latch is released,
        // and at exactly 13 neither branch changes anything.
        if (grounded || JumpOffTricksBoxOnYesFrontBack)
        {
            bigJumpOn = false;
            if (Camera.main.orthographicSize > 13)
            {
                bigJumpOn = false;
                Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, Camera.main.orthographicSize + -increment, timeLerp * Time.deltaTime);
            }
            else if (Camera.main.orthographicSize < 13)
            {
                maxCamSize = false;
            }
        }

        //BooleanHelicopterLevel (Player colisiona con el helicoptero)
        if (helicopterLevel)
        {
            force = 1;
        }
    }

    /// <summary>
    /// Physics work runs at the fixed rate and consumes the request flags that Update raised.
    /// </summary>
    void FixedUpdate()
    {
        Movement();
        AccelerometerRotation();
    }

    /// <summary>
    /// The end-position methods may rewrite noseDirection, so GetLocalScale runs after them to
    /// apply the final facing in the same frame.
    /// </summary>
    void LateUpdate()
    {
        Anim360EndPositions();
        Anim360BoxEndPositions();
        // While spin is held, the camera views are hidden a frame later each frame, so a spin
        // never shows them.
        if (spin.spin)
        {
            StartCoroutine(WaitToOffBackFrontPosition());
        }

        if (crushed)
        {
            Crushed();
        }

        GetLocalScale();

        // backflipOn is set by WaitForBackFlip 1.5 s after the flip. It starts one DoubleBackFlip
        // that posts 1.5 s later.
        if (backflipOn)
        {
            StartCoroutine(DoubleBackFlip());
            backflipOn = false;
        }
        if (frontflipOn)
        {
            StartCoroutine(DoubleFrontFlip());
            frontflipOn = false;
        }
        if(grounded)
        {
            backflipOn = false;
            frontflipOn = false;
        }
    }

    //Metodo boton desactivado
    void Crushed()
    {
        // Runs on every LateUpdate while crushed, so the "Crushed" post and a ZoomIn step repeat
        // each frame. ButtonsOff also clears spin and flip input.
        if (crushed)
        {
            ButtonsOff();
            contactTube = false;
            contactBox = false;
            contactMachineUp = false;
            isRotation = false;
            receptionNose = false;
            receptionTail = false;
            spin360.SetActive(false);
            spin360Box.SetActive(false);
            backCam.SetActive(false);
            frontCam.SetActive(false);
            body.SetActive(true);
            force_down.SetActive(false);
            joystickTricks.trick1.text = "CRUSHED!";
            NotificationCenter.DefaultCenter().PostNotification(this, "Crushed");
            ZoomIn();
        }
    }

    //Volver a la posicion inicial de noseDirection y no preNoseDirection para poder cambiar de posiciones
    //360 Spin (player y box) i al final volver a noseDirection
    void Anim360EndPositions()
    {
        // After a spin ends in the air, away from boxes and camera views, this restores the body
        // and marks the nose slot. In this class preNoseDirection is only set, to true, in Start.
        // The four blocks are mutually exclusive, so at most one runs per frame.
        if (preNoseDirection && !spin.spin && !grounded && !backCamera && !frontCamera && !contactBox)
        {
            noseDirection = true;
            _alRebes = false;
            body.SetActive(true);
            spin360.SetActive(false);
            spin360Box.SetActive(false);
            backCam.SetActive(false);
            frontCam.SetActive(false);
            position360.oneNose = true;
            position360.twoBackCam = false;
            position360.threeTail = false;
            position360.fourFrontCam = false;
        }
        // Tail case: facing is flipped and position360 marks the tail slot.
        if (!preNoseDirection && !spin.spin && !grounded && !backCamera && !frontCamera && !contactBox)
        {
            noseDirection = false;
            _alRebes = true;
            body.SetActive(true);
            spin360.SetActive(false);
            spin360Box.SetActive(false);
            backCam.SetActive(false);
            frontCam.SetActive(false);
            position360.oneNose = false;
            position360.twoBackCam = false;
            position360.threeTail = true;
            position360.fourFrontCam = false;
        }
        // Back camera view: the body is hidden and the backCam sprite shown in its place, facing
        // nose.
        if (!preNoseDirection && !spin.spin && !grounded && backCamera && !frontCamera && !contactBox)
        {
            noseDirection = true;
            _alRebes = false;
            body.SetActive(false);
            spin360.SetActive(false);
            spin360Box.SetActive(false);
            backCam.SetActive(true);
            frontCam.SetActive(false);
            position360.oneNose = false;
            position360.twoBackCam = true;
            position360.threeTail = false;
            position360.fourFrontCam = false;
        }
        // Front camera view: same as the back view, but with the frontCam sprite.
        if (!preNoseDirection && !spin.spin && !grounded && !backCamera && frontCamera && !contactBox)
        {
            noseDirection = true;
            _alRebes = false;
            body.SetActive(false);
            spin360.SetActive(false);
            spin360Box.SetActive(false);
            backCam.SetActive(false);
            frontCam.SetActive(true);
            position360.oneNose = false;
            position360.twoBackCam = false;
            position360.threeTail = false;
            position360.fourFrontCam = true;
        }
    }

    void Anim360BoxEndPositions()
    {
        // Box counterpart of Anim360EndPositions. It has no grounded check, and both a box and a
        // machine top qualify.
        if (preNoseDirection && !spin.spin && !backCamera && !frontCamera)
        {
            if (contactBox || contactMachineUp)
            {
                noseDirection = true;
                _alRebes = false;
                body.SetActive(true);
                spin360.SetActive(false);
                spin360Box.SetActive(false);
                backCam.SetActive(false);
                frontCam.SetActive(false);
                position360Box.oneNoseBox = true;
                position360Box.twoBackCamBox = false;
                position360Box.threeTailBox = false;
                position360Box.fourFrontCamBox = false;
            }
        }
        if (!preNoseDirection && !spin.spin && !backCamera && !frontCamera)
        {
            if (contactBox || contactMachineUp)
            {
                noseDirection = false;
                _alRebes = true;
                body.SetActive(true);
                spin360.SetActive(false);
                spin360Box.SetActive(false);
                backCam.SetActive(false);
                frontCam.SetActive(false);
                position360Box.oneNoseBox = false;
                position360Box.twoBackCamBox = false;
                position360Box.threeTailBox = true;
                position360Box.fourFrontCamBox = false;
            }
        }
        if (!preNoseDirection && !spin.spin && backCamera && !frontCamera)
        {
            if (contactBox || contactMachineUp)
            {
                noseDirection = true;
                _alRebes = false;
                body.SetActive(false);
                spin360.SetActive(false);
                spin360Box.SetActive(false);
                backCam.SetActive(true);
                frontCam.SetActive(false);
                position360Box.oneNoseBox = false;
                position360Box.twoBackCamBox = true;
                position360Box.threeTailBox = false;
                position360Box.fourFrontCamBox = false;
            }
        }
        if (!preNoseDirection && !spin.spin && !backCamera && frontCamera)
        {
            if (contactBox || contactMachineUp)
            {
                noseDirection = true;
                _alRebes = false;
                body.SetActive(false);
                spin360.SetActive(false);
                spin360Box.SetActive(false);
                backCam.SetActive(false);
                frontCam.SetActive(true);
                position360Box.oneNoseBox = false;
                position360Box.twoBackCamBox = false;
                position360Box.threeTailBox = false;
                position360Box.fourFrontCamBox = true;
            }
        }
    }

    //Poner en false todos los objetos de Rotaciones 360 player
    void Rotation360Positions()
    {
        // Hides all twelve player spin position objects; Update calls this every frame while no
        // player spin is active.
        position360.Position0.SetActive(false);
        position360.Position1.SetActive(false);
        position360.Position2.SetActive(false);
        position360.Position3.SetActive(false);
        position360.Position4.SetActive(false);
        position360.Position5.SetActive(false);
        position360.Position6.SetActive(false);
        position360.Position7.SetActive(false);
        position360.Position8.SetActive(false);
        position360.Position9.SetActive(false);
        position360.Position10.SetActive(false);
        position360.Position11.SetActive(false);
    }

    //Poner en false todos los objetos de Rotaciones 360 Box
    void Rotation360BoxPosition()
    {
        // Hides all eleven box spin position objects whenever no box spin is active.
        position360Box.Position0Box.SetActive(false);
        position360Box.Position1Box.SetActive(false);
        position360Box.Position11Box.SetActive(false);
        position360Box.Position2Box.SetActive(false);
        position360Box.Position22Box.SetActive(false);
        position360Box.Position3Box.SetActive(false);
        position360Box.Position4Box.SetActive(false);
        position360Box.Position44Box.SetActive(false);
        position360Box.Position5Box.SetActive(false);
        position360Box.Position6Box.SetActive(false);
        position360Box.Position66Box.SetActive(false);
    }

    //Nose Direction: girar el player y todo el resto de objetos si este cambia de direccion
    void GetLocalScale()
    {
        // Mirrors the rider and every separately parented sprite set together, so spins and camera
        // views face the same way as the body.
        if (noseDirection)
        {
            transform.localScale = new Vector3(1, 1, 1);
            spin360.transform.localScale = new Vector3(1, 1, 1);
            spin360Box.transform.localScale = new Vector3(1, 1, 1);
            frontCam.transform.localScale = new Vector3(1, 1, 1);
            backCam.transform.localScale = new Vector3(1, 1, 1);
            force_down.transform.localScale = new Vector3(1, 1, 1);
        }
        if (!noseDirection)
        {
            transform.localScale = new Vector3(-1, 1, 1);
            spin360.transform.localScale = new Vector3(-1, 1, 1);
            spin360Box.transform.localScale = new Vector3(-1, 1, 1);
            frontCam.transform.localScale = new Vector3(-1, 1, 1);
            backCam.transform.localScale = new Vector3(-1, 1, 1);
            force_down.transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    //Movimiento acceleracion velocidad, force salto, rotacion segun grados del inputAcceleration.x que va de -1 a 1
    void Movement()
    {
        if (movement)
        {
            // Continuous force for one physics step; the push only lasts while Update keeps
            // raising movement.
            rb2d.AddForce(Vector2.right * force, ForceMode2D.Force);

            // Above maxSpeed the push drops to 1. Below it, force is set to 4.5 unless the start
            // zone, intro or helicopter level holds it. At exactly maxSpeed neither branch changes
            // force.
            if (rb2d.velocity.x > maxSpeed)
            {
                print("VELOCITY MAXSPEED BAIXO FORCE A 1F");
                force = 1;
            }
            if (rb2d.velocity.x < maxSpeed && startForce7 == false && playerIntro == false && helicopterLevel == false)
            {
                print("VELOCITY NO MAXSPEED FORCE 4F");
                force = 4.5f;
            }
            
            // Clears the request; it is raised again on the next Update frame if the input is
            // still held.
            movement = false;
            anim.ResetTrigger("Push");
        }
        if (jump)
        {
            // Clearing forceButton.up stops the next Update from reading the same release as
            // another jump.
            rb2d.AddForce(Vector2.up * forceUp, ForceMode2D.Impulse);
            forceButton.up = false;
            jump = false;
        }
        if (goingDown)
        {
            rb2d.AddForce(Vector2.down * forceDown, ForceMode2D.Force);
            force_down.SetActive(false);
            goingDown = false;
        }
        // Base tilt steering: -acceleration.x * rotationIdle degrees per physics step, so a 0.5
        // tilt with rotationIdle 2 turns -1°. Outside this the else clears isRotation.
        if (isRotation && playerIntro == false)
        {
            transform.Rotate(0, 0, -Input.acceleration.x * rotationIdle);
        }
        else
        {
            isRotation = false;
        }
        // During a trick, tilt adds a stronger turn, sets the rotation trigger and scores 250 per
        // second. Time.deltaTime in FixedUpdate is the fixed step, so 0.02 s adds 5 points.
        if (isRotation && playerIntro == false)
        {
            if (joystickTricks.doingTrick == true || spin.spin || flip.flip)
            {
                if (leftRotation)
                {
                    transform.Rotate(0, 0, -Input.acceleration.x * rotation);
                    anim.SetTrigger("LeftRotation");
                    ScoreManager.scoreCount += 250 * Time.deltaTime;
                    if (flip.flip && !crushed && !backflipWaiting)
                    {
                        // While the flip button and tilt are held, one WaitForBackFlip runs at a
                        // time, so each 1.5 s of flipping posts one BackFlip.
                        backflipWaiting = true;
                        StartCoroutine(WaitForBackFlip());
                    }
                }
            }
        }
        // Mirror of the left branch for right tilt, which counts toward a front flip.
        if (isRotation && playerIntro == false)
        {
            if (joystickTricks.doingTrick || spin.spin || flip.flip)
            {
                if (rightRotation)
                {
                    transform.Rotate(0, 0, -Input.acceleration.x * rotation);
                    anim.SetTrigger("RightRotation");
                    ScoreManager.scoreCount += 250 * Time.deltaTime;
                    if (flip.flip && !crushed && !frontflipWaiting)
                    {
                        frontflipWaiting = true;
                        StartCoroutine(WaitForFrontFlip());
                    }
                }
            }
        }
        // Every physics step ends with rotation disarmed, so it needs Update to re-arm it.
        isRotation = false;
    }

    //Esto es el inclinometro del juego
    public void AccelerometerRotation()
    {
        // Tilt within ±0.00001 counts as level and leaves the previous direction flags in place.
        float rota = Input.acceleration.x;
        if (rota < -0.00001)
        {
            leftRotation = true;
            rightRotation = false;
        }
        else if (rota > 0.00001)
        {
            leftRotation = false;
            rightRotation = true;
        }
        else
        {
            transform.Rotate(0, 0, 0);
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "StartLevel")
        {
            shouldZoomOut = true;
        }
        else if (col.gameObject.tag == "EndLevel" && !_gameOver_.gameOver)
        {
            shouldZoomIn = true;
            shouldZoomOut = false;
            if (!crushed)
            {
                completeLevel = true;
                print("Fin del nivel");
                NotificationCenter.DefaultCenter().PostNotification(this, "EndLevel");
                ButtonsOff();
                anim.SetTrigger("Win");
                tricks.SetActive(false);
                comandsPlayer.SetActive(false);
                iconesNegres.SetActive(false);
                // Keeps 75% of the velocity, so the bike rolls to a stop behind the finish screen.
                rb2d.velocity *= 0.75f;
                finishLevel.SetActive(true);
                force_down.SetActive(false);
            }
        }

        // Tracks level contact only while the crash animation plays; Update uses it to stop a
        // crashing trick.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Crushed"))
        {
            if (col.gameObject.tag == "LevelContact")
            {
                crushedLevelContact = true;
                print("Crushed level contact true");
            }
        }

        // Jump pads lower the jump impulse to 1 or 3; leaving them restores 4.
        if (col.gameObject.tag == "Jump")
        {
            forceUp = 1;
        }
        if (col.gameObject.tag == "Jump2")
        {
            forceUp = 3;
        }
        // The Start zone sets a push of 7 and holds it through startForce7.
        if (col.gameObject.tag == "Start")
        {
            startForce7 = true;
            force = 7;
        }
        if (col.gameObject.tag == "IntroStart")
        {
           force = 9.2f;
        }
        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            print("toco la maquina");
            force_down.SetActive(false);
            playerContactMaqNievesSuperior = true;
        }
        // Each snow machine side contact sets crushed, which LateUpdate turns into Crushed
        // handling.
        if (col.gameObject.tag == "TocoMaquinaNieve")
        {
            force_down.SetActive(false);
            crushed = true;
        }
        if (col.gameObject.tag == "TocoMaquinaNieveFrontal")
        {
            force_down.SetActive(false);
            playerContactMaqNievesFrontal = true;
            crushed = true;
            print("CRUSHED BY MACHINE");
        }
        if (col.gameObject.tag == "TocoMaquinaNieveTrasero")
        {
            force_down.SetActive(false);
            playerContactMaqNievesTrasero = true;
            crushed = true;
        }
        if (col.gameObject.tag == "TocoMaquinaNieveCentral")
        {
            force_down.SetActive(false);
            playerContactMaqNievesCentral = true;
            crushed = true;
        }
        // Heavier gravity and a negative push. Movement applies -10 on the next push, then resets
        // force to 4.5 if speed is below maxSpeed and no start, intro or helicopter flag holds it.
        if (col.gameObject.tag == "MoreMassJumpToBig")
        {
            rb2d.gravityScale = 2.75f;
            force = -10;
        }
        if(col.gameObject.tag == "NoMoreMass")
        {
            force = 4;
        }
        if (col.gameObject.tag == "HelicopterTouch")
        {
            helicopterTouch = true;
            helicopterLevel = true;
        }
    }
    public void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Jump")
        {
            forceUp = 4;
        }
        if (col.gameObject.tag == "Jump2")
        {
            forceUp = 4;
        }
        // Leaving the Start zone restores the default push, jump and downward forces.
        if (col.gameObject.tag == "Start")
        {
            startForce7 = false;
            force = 4.5f;
            forceUp = 4;
            forceDown = 9;
        }
        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            playerContactMaqNievesSuperior = false;
        }
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Crushed"))
        {
            if (col.gameObject.tag == "LevelContact")
            {
                crushedLevelContact = false;
            }
        }
        if (col.gameObject.tag == "Tube")
        {
            contactTube = false;
        }
        if (col.gameObject.tag == "MoreMassJumpToBig")
        {
            // Exiting the heavy zone sets gravity to 1.15 and the push to 4.
            rb2d.gravityScale = 1.15f;
            force = 4;
        }
        if (col.gameObject.tag == "HelicopterBigJumpAnim")
        {
            startAnimation = true;
        }
        if (col.gameObject.tag == "HelicopterBigJumpAnim2")
        {
            startAnimation2 = true;
        }
        // Clears helicopterTouch only when the exited collider is tagged HelicopterTouch;
        // helicopterLevel stays set.
        helicopterTouch &= col.gameObject.tag != "HelicopterTouch";
    }

    //Metodo boton desactivado
    public void ButtonsOff()
    {
        // Disabling the button component and clearing its press and up flags keeps Update from
        // pushing or jumping again.
        forceButton.enabled = false;
        forceButton.up = false;
        forceButton.press = false;
        flip.flip = false;
        spin.spin = false;
    }

    IEnumerator WaitToOffBody()
    {
        // The tiny wait resumes on a later frame, so the body hides after the spin sprites have
        // been shown.
        yield return new WaitForSeconds(0.0001f);
        body.SetActive(false);
    }

    IEnumerator WaitToOffBackFrontPosition()
    {
        yield return new WaitForSeconds(0.0001f);
        backCam.SetActive(false);
        frontCam.SetActive(false);
    }

    IEnumerator WaitToOffSpinText()
    {
        yield return new WaitForSeconds(2);
        joystickTricks.trick2.text = string.Empty;
    }

    IEnumerator WaitForBackFlip()
    {
        // After 1.5 s of flipping this posts BackFlip, re-arms Movement and raises backflipOn, so
        // LateUpdate starts DoubleBackFlip.
        yield return new WaitForSeconds(1.5f);
        backflipWaiting = false;
        NotificationCenter.DefaultCenter().PostNotification(this, "BackFlip");
        joystickTricks.trick1.text = "BACKFLIP";
        backflipOn = true;
        print("ESTIC FENT UN BACKFLIP");
    }

    IEnumerator DoubleBackFlip()
    {
        // Posts 1.5 s after WaitForBackFlip finished, which is 3 s after the flip began.
        yield return new WaitForSeconds(1.5f);
        NotificationCenter.DefaultCenter().PostNotification(this, "DoubleBackFlip");
    }

    IEnumerator WaitForFrontFlip()
    {
        // Front flip counterpart of WaitForBackFlip.
        yield return new WaitForSeconds(1.5f);
        frontflipWaiting = false;
        NotificationCenter.DefaultCenter().PostNotification(this, "FrontFlip");
        joystickTricks.trick1.text = "FRONTFLIP";
        frontflipOn = true;
        print("ESTIC FENT UN FRONTFLIP");
    }

    IEnumerator DoubleFrontFlip()
    {
        // Posts 3 s after the front flip began.
        yield return new WaitForSeconds(1.5f);
        NotificationCenter.DefaultCenter().PostNotification(this, "DoubleFrontFlip");
    }

    IEnumerator WaitToNormalForce()
    {
        // After 0.1 s gives one more push and clears trickAccepted, which ends the Update branch
        // that started this.
        yield return new WaitForSeconds(0.1f);
        rb2d.AddForce(Vector2.right * force, ForceMode2D.Force);
        joystickTricks.trickAccepted = false;
        StartCoroutine(WaitForShowOffSpeed());
    }

    IEnumerator WaitForShowOffSpeed()
    {
        // Hides the force_down marker 2 s after the post-trick push.
        yield return new WaitForSeconds(2);
        force_down.SetActive(false);
    }

    void ZoomOut()
    {
        // Grows toward 14 in steps of about 0.05. The flag clears only once strictly above 14, and
        // at exactly 14 neither branch runs and the flag stays set.
        if (Camera.main.orthographicSize < camSizeLimit)
        {
            Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, Camera.main.orthographicSize + increment, timeLerp * Time.deltaTime);
        }
        else if (Camera.main.orthographicSize > camSizeLimit)
        {
            shouldZoomOut = false;
        }
        // Posted on every call, so listeners receive it each frame while the zoom out is flagged.
        NotificationCenter.DefaultCenter().PostNotification(this, "VelocityStartToMove");
    }
    public void ZoomIn()
    {
        // Shrinks toward 6 with the same step size; shouldZoomIn clears only once below 6.
        if (Camera.main.orthographicSize > 6)
        {
            Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, Camera.main.orthographicSize + -increment, timeLerp * Time.deltaTime);
        }
        else if (Camera.main.orthographicSize < 6)
        {
            shouldZoomIn = false;
        }
    }

    IEnumerator LoseTimeAir() //ZoomOut por tiempo = bonificacion de velocidad.
    {
        yield return new WaitForSeconds(1);
        // Re-checks the airborne conditions after the one-second wait, so a landing in between
        // cancels this step.
        if (!grounded)
        {
            if (!contactBox && !contactTube && !contactMachineUp && !helicopterTouch)
            {
                if (shouldZoomIn == false)
                {
                    // Widens toward 18 and marks a big jump. Once above 18, maxCamSize latches
                    // until a landing brings the size back below 13.
                    if (maxCamSize == false && Camera.main.orthographicSize < camSizeLimitAir && !crushed)
                    {
                        Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, Camera.main.orthographicSize + increment, timeLerp * Time.deltaTime);
                        bigJumpOn = true;
                    }
                    else if (Camera.main.orthographicSize > camSizeLimitAir)
                    {
                        maxCamSize = true;
                        bigJumpOn = false;
                    }
                    print("Augment DE LA CAMERA A 18 ORT");
                }
            }
        }
    }
}
