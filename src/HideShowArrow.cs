using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// Disables arrow colliders at the ends of each colour range and hides all arrow sprites while a
/// save is showing.
/// </summary>
public class HideShowArrow : MonoBehaviour
{
    //GameObject de las flechas de la derecha (de palette)
    public BoxCollider2D HelmetArrowR;
    public BoxCollider2D BodyArrowR;
    public BoxCollider2D StickArrowR;
    public BoxCollider2D LegArrowR;
    public BoxCollider2D BootArrowR;
    public BoxCollider2D SkiArrowR;

    //GameObject de las flechas de la izquierda (de palette)
    public BoxCollider2D HelmetArrowL;
    public BoxCollider2D BodyArrowL;
    public BoxCollider2D StickArrowL;
    public BoxCollider2D LegArrowL;
    public BoxCollider2D BootArrowL;
    public BoxCollider2D SkiArrowL;

    //Variables para agarrar los GameObjects de las flechas de derecha
    public SpriteRenderer GoHelmetArrowR, GoBodyArrowR, GoStickArrowR, GoLegArrowR, GoBootArrowR, GoSkiArrowR;
    //Variables para agarrar los GameObjects de las flechas de izquierda
    public SpriteRenderer GoHelmetArrowL, GoBodyArrowL, GoStickArrowL, GoLegArrowL, GoBootArrowL, GoSkiArrowL;

    //Variable que guarda el .cs PositionNumberColor
    public PositionNumberColor positionNumberColor;
    //Variable que guarda el .cs SaveLoadColors
    public SaveLoadColors saveLoadColors;

    /// <summary>
    /// Fields are found by scene object name, overwriting Inspector values; renaming an arrow
    /// object makes GetComponent fail at this point.
    /// </summary>
    void Awake()
    {
        //Helmet
        HelmetArrowR = GameObject.Find("Arrow01+").GetComponent<BoxCollider2D>();
        HelmetArrowL = GameObject.Find("Arrow01-").GetComponent<BoxCollider2D>();
        //LEGS                   
        LegArrowR = GameObject.Find("Arrow01+ (4)").GetComponent<BoxCollider2D>();
        LegArrowL = GameObject.Find("Arrow01- (4)").GetComponent<BoxCollider2D>();
        //BODY                   
        BodyArrowR = GameObject.Find("Arrow01+ (1)").GetComponent<BoxCollider2D>();
        BodyArrowL = GameObject.Find("Arrow01- (1)").GetComponent<BoxCollider2D>();
        //STICK 
        StickArrowR = GameObject.Find("Arrow01+ (3)").GetComponent<BoxCollider2D>();
        StickArrowL = GameObject.Find("Arrow01- (3)").GetComponent<BoxCollider2D>();
        //BOOT 
        BootArrowR = GameObject.Find("Arrow01+ (5)").GetComponent<BoxCollider2D>();
        BootArrowL = GameObject.Find("Arrow01- (5)").GetComponent<BoxCollider2D>();

        //SKI 
        SkiArrowR = GameObject.Find("Arrow01+ (6)").GetComponent<BoxCollider2D>();
        SkiArrowL = GameObject.Find("Arrow01- (6)").GetComponent<BoxCollider2D>();

        //Para derecha      
        GoHelmetArrowR = GameObject.Find("Arrow01+").GetComponent<SpriteRenderer>();
        GoHelmetArrowL = GameObject.Find("Arrow01-").GetComponent<SpriteRenderer>();
        //LEGS 
        GoLegArrowR = GameObject.Find("Arrow01+ (4)").GetComponent<SpriteRenderer>();
        GoLegArrowL = GameObject.Find("Arrow01- (4)").GetComponent<SpriteRenderer>();
        //BODY 
        GoBodyArrowR = GameObject.Find("Arrow01+ (1)").GetComponent<SpriteRenderer>();
        GoBodyArrowL = GameObject.Find("Arrow01- (1)").GetComponent<SpriteRenderer>();
        //STICK 
        GoStickArrowR = GameObject.Find("Arrow01+ (3)").GetComponent<SpriteRenderer>();
        GoStickArrowL = GameObject.Find("Arrow01- (3)").GetComponent<SpriteRenderer>();
        //BOOT 
        GoBootArrowR = GameObject.Find("Arrow01+ (5)").GetComponent<SpriteRenderer>();
        GoBootArrowL = GameObject.Find("Arrow01- (5)").GetComponent<SpriteRenderer>();

        //SKI 
        GoSkiArrowR = GameObject.Find("Arrow01+ (6)").GetComponent<SpriteRenderer>();
        GoSkiArrowL = GameObject.Find("Arrow01- (6)").GetComponent<SpriteRenderer>();


    }

    // Update is called once per frame

    void Update()
    {
        //Helmet
        //Esconder flecha izquierda (-) en Helmet
        if (positionNumberColor.helmetColor_ <= 0)
        {
            HelmetArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Helmet
        if (positionNumberColor.helmetColor_ > 0)
        {
            HelmetArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Helmet
        if (positionNumberColor.helmetColor_ >= 24)
        {
            HelmetArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Helmet alv
        if (positionNumberColor.helmetColor_ < 24)
        {
            HelmetArrowR.enabled = true;
        }
        //Legs
        //Esconder flecha izquierda (-) en Legs
        if (positionNumberColor.legColor_ <= 0)
        {
            LegArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Legs
        if (positionNumberColor.legColor_ > 0)
        {
            LegArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Legs
        if (positionNumberColor.legColor_ >= 24)
        {
            LegArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Legs alv
        if (positionNumberColor.legColor_ < 24)
        {
            LegArrowR.enabled = true;
        }
        //Body
        //Esconder flecha izquierda (-) en Body
        if (positionNumberColor.bodyColor_ <= 0)
        {
            BodyArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Body
        if (positionNumberColor.bodyColor_ > 0)
        {
            BodyArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Body
        if (positionNumberColor.bodyColor_ >= 38)
        {
            BodyArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Body alv
        if (positionNumberColor.bodyColor_ < 38)
        {
            BodyArrowR.enabled = true;
        }
        //Stick
        //Esconder flecha izquierda (-) en Stick
        if (positionNumberColor.stickColor_ <= 0)
        {
            StickArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Stick
        if (positionNumberColor.stickColor_ > 0)
        {
            StickArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Stick
        if (positionNumberColor.stickColor_ >= 24)
        {
            StickArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Stick alv
        if (positionNumberColor.stickColor_ < 24)
        {
            StickArrowR.enabled = true;
        }
        //Boot
        //Esconder flecha izquierda (-) en Boot
        if (positionNumberColor.bootColor_ <= 0)
        {
            BootArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Boot
        if (positionNumberColor.bootColor_ > 0)
        {
            BootArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Boot
        if (positionNumberColor.bootColor_ >= 24)
        {
            BootArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Boot alv
        if (positionNumberColor.bootColor_ < 24)
        {
            BootArrowR.enabled = true;
        }
        //Ski
        //Esconder flecha izquierda (-) en Ski
        if (positionNumberColor.skiColor_ <= 0)
        {
            SkiArrowL.enabled = false;
        }
        //Mostrar flecha izquierda (-) en Ski
        if (positionNumberColor.skiColor_ > 0)
        {
            SkiArrowL.enabled = true;
        }
        //Esconder flecha derecha (+) en Ski
        if (positionNumberColor.skiColor_ >= 24)
        {
            SkiArrowR.enabled = false;
        }
        //Mostrar flecha derecha (+) en Ski alv
        if (positionNumberColor.skiColor_ < 24)
        {
            SkiArrowR.enabled = true;
        }
        //ESCONDE TODO SI SE GUARDÓ
        if (saveLoadColors.saved)
        {
            GoHelmetArrowR.enabled = false;
            GoBodyArrowR.enabled = false;
            GoStickArrowR.enabled = false;
            GoLegArrowR.enabled = false;
            GoBootArrowR.enabled = false;
            GoSkiArrowR.enabled = false;
            GoHelmetArrowL.enabled = false;
            GoBodyArrowL.enabled = false;
            GoStickArrowL.enabled = false;
            GoLegArrowL.enabled = false;
            GoBootArrowL.enabled = false;
            GoSkiArrowL.enabled = false;

        }

    }
}
