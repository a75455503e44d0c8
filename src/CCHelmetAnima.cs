/*
 * Tints the helmet sprite mesh on this GameObject with one of 25 fixed colors, chosen by the
 * helmet index held in a shared PositionNumberColor. Awake grabs the SpriteMeshInstance. Start and
 * every Update then run the same lookup, so a change the arrow scripts make to the index shows on
 * the next frame without any notification. Indexes outside 0 to 24 match no case and leave the
 * last color in place.
 */
using UnityEngine;
using Anima2D;


public class CCHelmetAnima : MonoBehaviour
{
    public SpriteMeshInstance HelmetColor_Anima2D;
    /// <summary>
    /// Set in the Inspector, since Awake does not look it up; every color lookup reads helmetColor_
    /// from it.
    /// </summary>
    public PositionNumberColor checkPositionColor;
    public void Awake()
    {
        // Replaces any Inspector value with the SpriteMeshInstance on this same GameObject, so the
        // script only tints the object it sits on.
        HelmetColor_Anima2D = GetComponent<SpriteMeshInstance>();
    }
    public void Start()
    {
        // Applies the index as it stands at this point. If PositionNumberColor's Start has not yet
        // loaded the saved values, the first Update corrects the color.
        CambioDeColores();
    }

    private void Update()
    {
        // Repeating the lookup each frame keeps the tint in step with arrow clicks, because
        // nothing signals when the index changes.
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Example: helmetColor_ 3 lands in case 3 and sets opaque green (0, 255, 0); every case
        // keeps alpha at 255. Index 0 is red here, while both leg scripts put the pink (228, 59,
        // 88) at 0 and red at 1.
        switch (checkPositionColor.helmetColor_)
        {
            //Rojo
            case 0:
                HelmetColor_Anima2D.color = new Color32(230, 29, 29, 255);
                break;
            //Magenta
            case 1:
                HelmetColor_Anima2D.color = new Color32(228, 59, 88, 255);
                break;
            //Amarillo
            case 2:
                HelmetColor_Anima2D.color = new Color32(255, 255, 0, 255);
                break;
            //Verde
            case 3:
                HelmetColor_Anima2D.color = new Color32(0, 255, 0, 255);
                break;
            //Naranja
            case 4:
                HelmetColor_Anima2D.color = new Color32(255, 155, 0, 255);
                break;
            //Cyan
            case 5:
                HelmetColor_Anima2D.color = new Color32(0, 255, 255, 255);
                break;
            //AzulClaro
            case 6:
                HelmetColor_Anima2D.color = new Color32(0, 150, 255, 255);
                break;
            //Azul
            case 7:
                HelmetColor_Anima2D.color = new Color32(0, 0, 255, 255);
                break;
            //Magenta
            case 8:
                HelmetColor_Anima2D.color = new Color32(255, 0, 255, 255);
                break;
            //Magenta Claro
            case 9:
                HelmetColor_Anima2D.color = new Color32(255, 170, 255, 255);
                break;
            //Morado Medio
            case 10:
                HelmetColor_Anima2D.color = new Color32(177, 0, 255, 255);
                break;
            //Morado Oscuro
            case 11:
                HelmetColor_Anima2D.color = new Color32(155, 0, 150, 255);
                break;
            //Verde Claro
            case 12:
                HelmetColor_Anima2D.color = new Color32(159, 255, 151, 255);
                break;
            //Verde Medio            
            case 13:
                HelmetColor_Anima2D.color = new Color32(0, 150, 0, 255);
                break;
            //Rojo Oscuro
            case 14:
                HelmetColor_Anima2D.color = new Color32(150, 0, 0, 255);
                break;
            //Rosa - Rojo Claro
            case 15:
                HelmetColor_Anima2D.color = new Color32(206, 123, 123, 255);
                break;
            //Rosa Amarillo
            case 16:
                HelmetColor_Anima2D.color = new Color32(206, 189, 123, 255);
                break;
            //Rosa Verde            
            case 17:
                HelmetColor_Anima2D.color = new Color32(85, 189, 123, 255);
                break;
            //Amarillo Mostaza            
            case 18:
                HelmetColor_Anima2D.color = new Color32(255, 189, 0, 255);
                break;
            //Amarillo Suave            
            case 19:
                HelmetColor_Anima2D.color = new Color32(255, 200, 90, 255);
                break;
            //Amarillo Palido            
            case 20:
                HelmetColor_Anima2D.color = new Color32(255, 255, 165, 255);
                break;
            //Rosa Lila            
            case 21:
                HelmetColor_Anima2D.color = new Color32(173, 170, 255, 255);
                break;
            //Azul Turquesa            
            case 22:
                HelmetColor_Anima2D.color = new Color32(57, 173, 183, 255);
                break;
            //Blanco            
            case 23:
                HelmetColor_Anima2D.color = new Color32(255, 255, 255, 255);
                break;
            //Negro            
            case 24:
                HelmetColor_Anima2D.color = new Color32(0, 0, 0, 255);
                break;
        }
    }
}
