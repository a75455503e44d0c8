/*
 * Tints the boots' Anima2D sprite mesh from a colour index held on a shared PositionNumberColor
 * component. Awake caches the sprite mesh instance. CambioDeColores then maps bootColor_ to a
 * fixed RGB value in Start and again every frame in Update. As a result, whatever changes the
 * index elsewhere shows up on the next frame without any notification. Indices 2 to 24 use the
 * same values as the helmet table in CCHelmet.
 */
using UnityEngine;
using Anima2D;

public class CCBootsAnima : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Awake with the SpriteMeshInstance on this same GameObject, so an inspector
    /// assignment here has no effect.
    /// </summary>
    public SpriteMeshInstance BootsColorAnima;
    /// <summary>
    /// Must be assigned in the inspector; it is read every frame, and a missing reference throws in
    /// Start and in Update.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    public void Awake()
    {
        BootsColorAnima = GetComponent<SpriteMeshInstance>();
    }

    void Start()
    {
        CambioDeColores();
    }


    void Update()
    {
        CambioDeColores();
    }

    /// <summary>
    /// Re-applies the colour on every call, even when the index has not changed. An index outside 0
    /// to 24 matches no case, so the boots keep whatever colour was last applied, or the mesh's own
    /// colour if none was. For example, bootColor_ 18 gives (255, 189, 0).
    /// </summary>
    void CambioDeColores()
    {
        #region "Color Spots"
        // Alpha is 255 in every case, so the boots are always fully opaque.
        switch (checkPositionColor.bootColor_)
        {
            case 0:
                BootsColorAnima.color = new Color32(251, 208, 97, 255);    //Original Color
                break;
            case 1: //RED 01
                BootsColorAnima.color = new Color32(230, 0, 0, 255);    
                break;
            case 2: //YELLOW 01   
                BootsColorAnima.color = new Color32(255, 255, 0, 255);
                break;
            case 3: //GREEN 01     
                BootsColorAnima.color = new Color32(0, 255, 0, 255); 
                break;
            case 4: //ORANGE 01    
                BootsColorAnima.color = new Color32(255, 155, 0, 255);        
                break;
            case 5: //CYAN 01     
                BootsColorAnima.color = new Color32(0, 255, 255, 255);
                break;
            case 6: //BLUE 01     
                BootsColorAnima.color = new Color32(0, 150, 255, 255); 
                break;
            case 7: //DEEP BLUE 01
                BootsColorAnima.color = new Color32(0, 0, 255, 255);
                break;
            case 8: //PURPLE 01   
                BootsColorAnima.color = new Color32(255, 0, 255, 255);
                break;
            case 9: //VIOLET 01   
                BootsColorAnima.color = new Color32(255, 170, 255, 255);
                break;
            case 10: //MAGENTA 01  
                BootsColorAnima.color = new Color32(177, 0, 255, 255);
                break;
            case 11: //PLUM 01      
                BootsColorAnima.color = new Color32(155, 0, 150, 255);
                break;
            case 12: //LIME 01    
                BootsColorAnima.color = new Color32(159, 255, 151, 255);
                break;
            case 13: //DARK GREEN 01  
                BootsColorAnima.color = new Color32(0, 150, 0, 255);
                break;
            case 14: //MAROON 01  
                BootsColorAnima.color = new Color32(150, 0, 0, 255);
                break;
            case 15: //BROWN 01   
                BootsColorAnima.color = new Color32(206, 123, 123, 255);
                break;
            case 16: //SAND 01    
                BootsColorAnima.color = new Color32(206, 189, 123, 255);
                break;
            case 17: //OLIVE 01    
                BootsColorAnima.color = new Color32(85, 189, 123, 255);
                break;
            case 18: //GOLD 01    
                BootsColorAnima.color = new Color32(255, 189, 0, 255);
                break;
            case 19: //TAN 01    
                BootsColorAnima.color = new Color32(255, 200, 90, 255);
                break;
            case 20: //BEIGE 01   
                BootsColorAnima.color = new Color32(255, 255, 165, 255);
                break;
            case 21: //LAVANDER 01     
                BootsColorAnima.color = new Color32(173, 170, 255, 255);
                break;
            case 22: //TEAL 01       
                BootsColorAnima.color = new Color32(57, 173, 183, 255);
                break;
            case 23: //WHITE  
                BootsColorAnima.color = new Color32(255, 255, 255, 255);
                break;
            case 24: //BLACK
                BootsColorAnima.color = new Color32(0, 0, 0, 255);
                break;
        }
        #endregion
    }
}
