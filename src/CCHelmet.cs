/*
 * Tints the helmet's SpriteRenderer through its material's _Color property, choosing one of 25
 * fixed colours by the helmetColor_ index on a shared PositionNumberColor. Awake caches the
 * SpriteRenderer on this GameObject, and CambioDeColores runs in Start and in every Update, so a
 * changed index appears on the next frame. Cases 2 to 24 hold the same values as the boots table
 * in CCBootsAnima; cases 0 and 1 differ.
 */
using UnityEngine;
using Anima2D;

public class CCHelmet : MonoBehaviour
{
    /// <summary>
    /// Replaced in Awake with this GameObject's SpriteRenderer; if there is none, the field is null
    /// and the colour writes throw.
    /// </summary>
    public SpriteRenderer HelmetColor;
    /// <summary>
    /// Must be assigned in the inspector; helmetColor_ is read from it every frame.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    void Awake()
    {
        HelmetColor = GetComponent<SpriteRenderer>();
       
    }

    public void Start() {
        CambioDeColores();
    }


    void Update()
    {
        CambioDeColores();
    }

    /// <summary>
    /// Goes through material, which gives this renderer its own material instance, so other sprites
    /// sharing the asset keep their colour; the shader must have a _Color property. Indices outside
    /// 0 to 24 match no case and keep the current tint. For example, helmetColor_ 7 gives (0, 0,
    /// 255).
    /// </summary>
    void CambioDeColores()
    {
        #region "Color Spots"
        // Alpha is 255 throughout, so the helmet is always fully opaque; no case here reaches the
        // suit slots that the hand tables have.
        switch (checkPositionColor.helmetColor_)
        {
            case 0:
                // Slots 0 and 1 are the only helmet values that differ from the boots table.
                HelmetColor.material.SetColor("_Color", new Color32(230, 29, 29, 255));   //Original Color                
                break;
            case 1: //RED 01
                HelmetColor.material.SetColor("_Color", new Color32(228, 59, 88, 255));    
                break;
            case 2: //YELLOW 01               
                HelmetColor.material.SetColor("_Color", new Color32(255, 255, 0, 255)); 
                break;
            case 3: //GREEN 01     
                HelmetColor.material.SetColor("_Color", new Color32(0, 255, 0, 255)); 
                break;
            case 4: //ORANGE 01    
                HelmetColor.material.SetColor("_Color", new Color32(255, 155, 0, 255)); 
                break;
            case 5: //CYAN 01      
                HelmetColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));  
                break;
            case 6: //BLUE 01    
                HelmetColor.material.SetColor("_Color", new Color32(0, 150, 255, 255));   
                break;
            case 7: //DEEP BLUE 01  
                HelmetColor.material.SetColor("_Color", new Color32(0, 0, 255, 255));  
                break;
            case 8: //PURPLE 01    
                HelmetColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));  
                break;
            case 9: //VIOLET 01     
                HelmetColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));    
                break;
            case 10: //MAGENTA 01                 
                HelmetColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));   
                break;
            case 11: //PLUM 01       
                HelmetColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));  
                break;
            case 12: //LIME 01      
                HelmetColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));  
                break;
            case 13: //DARK GREEN 01  
                HelmetColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));   
                break;
            case 14: //MAROON 01      
                HelmetColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));      
                break;
            case 15: //BROWN 01      
                HelmetColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));  
                break;
            case 16: //SAND 01           
                HelmetColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));   
                break;
            case 17: //OLIVE 01       
                HelmetColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));  
                break;
            case 18: //GOLD 01      
                HelmetColor.material.SetColor("_Color", new Color32(255, 189, 0, 255)); 
                break;
            case 19: //TAN 01       
                HelmetColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));    
                break;
            case 20: //BEIGE 01       
                HelmetColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));  
                break;
            case 21: //LAVANDER 01     
                HelmetColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));  
                break;
            case 22: //TEAL 01      
                HelmetColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));    
                break;
            case 23: //WHITE
                HelmetColor.material.SetColor("_Color", new Color32(255,255, 255, 255));
                break;
            case 24: //BLACK
                HelmetColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));
                break;
         }
        #endregion
    }
}
