/*
 * Tints the leg sprite mesh on this GameObject from legColor_ in a shared PositionNumberColor. It
 * uses the same 25 colors in the same order as the Renderer-based leg script, so both kinds of leg
 * show matching colors for one index. The SpriteMeshInstance is fetched in Awake, and the lookup
 * runs in Start and again each Update, so arrow clicks show a frame later. Indexes outside 0 to 24
 * change nothing.
 */
using UnityEngine;
using Anima2D;

public class CCLegAnima : MonoBehaviour
{
    public SpriteMeshInstance LegColorAnima;
    /// <summary>
    /// Assigned in the Inspector and not looked up in code; the color lookup reads legColor_ from
    /// it every frame.
    /// </summary>
    public PositionNumberColor checkPositionColor;
    public void Awake()
    {
        // Takes the SpriteMeshInstance from this same GameObject and discards any Inspector
        // assignment.
        LegColorAnima = GetComponent<SpriteMeshInstance>();
    }
    public void Start()
    {
        // Gives the legs a color before the first frame. If saved indexes load later in another
        // Start, Update catches up.
        CambioDeColores();
    }
    private void Update()
    {
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Example: a saved legColor_ of 22 reaches case 22 and sets the turquoise (57, 173, 183),
        // and 24, the highest value the leg arrows allow, sets black. Cases 0 and 1 swap red and
        // pink compared with the helmet table, so this table matches the Renderer leg script case
        // for case, not the helmet one.
        switch (checkPositionColor.legColor_)
        {
            //Magenta
            case 0:
                LegColorAnima.color = new Color32(228, 59, 88, 255);
                break;
            //Rojo
            case 1:
                LegColorAnima.color = new Color32(230, 0, 0, 255);
                break;
            //Amarillo
            case 2:
                LegColorAnima.color = new Color32(255, 255, 0, 255);
                break;
            //Verde
            case 3:
                LegColorAnima.color = new Color32(0, 255, 0, 255);
                break;
            //Naranja
            case 4:
                LegColorAnima.color = new Color32(255, 155, 0, 255);
                break;
            //Cyan
            case 5:
                LegColorAnima.color = new Color32(0, 255, 255, 255);
                break;
            //AzulClaro
            case 6:
                LegColorAnima.color = new Color32(0, 150, 255, 255);
                break;
            //Azul
            case 7:
                LegColorAnima.color = new Color32(0, 0, 255, 255);
                break;
            //Magenta
            case 8:
                LegColorAnima.color = new Color32(255, 0, 255, 255);
                break;
            //Magenta Claro
            case 9:
                LegColorAnima.color = new Color32(255, 170, 255, 255);
                break;
            //Morado Medio
            case 10:
                LegColorAnima.color = new Color32(177, 0, 255, 255);
                break;
            //Morado Oscuro
            case 11:
                LegColorAnima.color = new Color32(155, 0, 150, 255);
                break;
            //Verde Claro
            case 12:
                LegColorAnima.color = new Color32(159, 255, 151, 255);
                break;
            //Verde Medio            
            case 13:
                LegColorAnima.color = new Color32(0, 150, 0, 255);
                break;
            //Rojo Oscuro
            case 14:
                LegColorAnima.color = new Color32(150, 0, 0, 255);
                break;
            //Rosa - Rojo Claro
            case 15:
                LegColorAnima.color = new Color32(206, 123, 123, 255);
                break;
            //Rosa Amarillo
            case 16:
                LegColorAnima.color = new Color32(206, 189, 123, 255);
                break;
            //Rosa Verde            
            case 17:
                LegColorAnima.color = new Color32(85, 189, 123, 255);
                break;
            //Amarillo Mostaza            
            case 18:
                LegColorAnima.color = new Color32(255, 189, 0, 255);
                break;
            //Amarillo Suave            
            case 19:
                LegColorAnima.color = new Color32(255, 200, 90, 255);
                break;
            //Amarillo Palido            
            case 20:
                LegColorAnima.color = new Color32(255, 255, 165, 255);
                break;
            //Rosa Lila            
            case 21:
                LegColorAnima.color = new Color32(173, 170, 255, 255);
                break;
            //Azul Turquesa            
            case 22:
                LegColorAnima.color = new Color32(57, 173, 183, 255);
                break;
            //Blanco            
            case 23:
                LegColorAnima.color = new Color32(255, 255, 255, 255);
                break;
            //Negro            
            case 24:
                LegColorAnima.color = new Color32(0, 0, 0, 255);
                break;
        }
    }
}
