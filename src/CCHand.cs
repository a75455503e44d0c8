/*
 * Tints the hand's renderer through its material's _Color property, choosing one of 39 fixed
 * colours by the handColor_ index on a shared PositionNumberColor. Awake caches the Renderer on
 * the same GameObject, and CambioDeColores runs once in Start and then every frame in Update, so
 * index changes made by the arrow scripts appear on the next frame. HandArrowR clamps handColor_
 * to 0 to 38, exactly the cases handled here. CCHandAnima reads the same index with the same table
 * for the Anima2D version of the hand, so an edit to one table should be mirrored in the other.
 */
using UnityEngine;
using Anima2D;

public class CCHand : MonoBehaviour
{
    /// <summary>
    /// Replaced in Awake by GetComponent, so the Renderer must sit on this GameObject; if it is
    /// absent the field is null and every colour change throws.
    /// </summary>
    public Renderer HandColor;
    /// <summary>
    /// Shared with the arrow scripts and CCHandAnima; must be assigned in the inspector.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    void Awake()
    {
        HandColor = GetComponent<Renderer>();
    }

    public void Start()
    {
        CambioDeColores();
    }


    void Update()
    {
        CambioDeColores();
    }

    /// <summary>
    /// Writes through Renderer.material rather than sharedMaterial, which gives this renderer its
    /// own material instance, so the tint does not reach other objects using the same material
    /// asset. The shader must expose a _Color property for SetColor to have a visible effect.
    /// Values outside 0 to 38 match no case and leave the current colour untouched.
    /// </summary>
    void CambioDeColores()
    {
        #region "Color Spots"
        // Alpha is 255 in every case, so the hand is always fully opaque.
        switch (checkPositionColor.handColor_)
        {
            case 0:
                // Slots 0 to 24 hold the hand's own palette; slots 25 to 38 hold the suit entries.
                HandColor.material.SetColor("_Color", new Color32(75, 137, 220, 255));     //Original Color        
                break;
            case 1: //RED 01
                HandColor.material.SetColor("_Color", new Color32(170, 0, 0, 255));            
                break;
            case 2: //YELLOW 01     
                HandColor.material.SetColor("_Color", new Color32(225, 255, 0, 255));                
                break;
            case 3: //GREEN 01    
                HandColor.material.SetColor("_Color", new Color32(0, 205, 0, 255));
                break;
            case 4: //ORANGE 01    
                HandColor.material.SetColor("_Color", new Color32(225, 155, 0, 255));
                break;
            case 5: //CYAN 01     
                HandColor.material.SetColor("_Color", new Color32(0, 205, 235, 255));
                break;
            case 6: //BLUE 01
                HandColor.material.SetColor("_Color", new Color32(0, 150, 205, 255));     
                break;
            case 7: //DEEP BLUE 01
                HandColor.material.SetColor("_Color", new Color32(0, 0, 235, 255));  
                break;
            case 8: //PURPLE 01    
                HandColor.material.SetColor("_Color", new Color32(225, 0, 255, 255));     
                break;
            case 9: //VIOLET 01     
                HandColor.material.SetColor("_Color", new Color32(225, 170, 255, 255));   
                break;
            case 10: //MAGENTA 01                    
                HandColor.material.SetColor("_Color", new Color32(147, 0, 255, 255));    
                break;
            case 11:   //PLUM 01       
                HandColor.material.SetColor("_Color", new Color32(125, 0, 150, 255));  
                break;
            case 12: //LIME 01     
                HandColor.material.SetColor("_Color", new Color32(129, 255, 151, 255));
                break;
            case 13: //DARK GREEN 01    
                HandColor.material.SetColor("_Color", new Color32(0, 100, 0, 255));     
                break;
            case 14: //MAROON 01     
                HandColor.material.SetColor("_Color", new Color32(100, 0, 0, 255));        
                break;
            case 15: //BROWN 01      
                HandColor.material.SetColor("_Color", new Color32(176, 123, 123, 255));      
                break;
            case 16: //SAND 01     
                HandColor.material.SetColor("_Color", new Color32(176, 189, 123, 255));     
                break;
            case 17: //OLIVE 01      
                HandColor.material.SetColor("_Color", new Color32(55, 189, 123, 255));
                break;
            case 18: //GOLD 01     
                HandColor.material.SetColor("_Color", new Color32(205, 189, 0, 255));    
                break;
            case 19: //TAN 01     
                HandColor.material.SetColor("_Color", new Color32(205, 200, 90, 255));      
                break;
            case 20: //BEIGE 01      
                HandColor.material.SetColor("_Color", new Color32(205, 255, 165, 255)); 
                break;
            case 21: //LAVANDER 01     
                HandColor.material.SetColor("_Color", new Color32(143, 170, 255, 255));  
                break;
            case 22: //TEAL 01       
                HandColor.material.SetColor("_Color", new Color32(27, 173, 183, 255));   
                break;
            case 23: //WHITE
                HandColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));   
                break;
            case 24: //BLACK 
                // The label on 24 does not match the colour set here; go by the numbers, not the
                // label, when editing slots.
                HandColor.material.SetColor("_Color", new Color32(75, 118, 163, 255));    
                break;
            // A right-arrow click from 24 moves to 25, switching the hand to plain white (255,
            // 255, 255).
            case 25: //SUIT STANDARD
                // From here on, most suit entries repeat values from the helmet table: 28 (0, 255,
                // 0) equals helmet case 3, 33 (0, 150, 0) equals helmet case 13, and 38 (255, 255,
                // 165) equals helmet case 20.
                HandColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            case 26: //SUIT RED 01
                HandColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));
                break;
            case 27: // SUIT YELLOW    
                HandColor.material.SetColor("_Color", new Color32(255, 255, 0, 255)); 
                break;
            case 28: // SUIT GREEN     
                HandColor.material.SetColor("_Color", new Color32(0, 255, 0, 255)); 
                break;
            case 29: // SUIT ORANGE    
                HandColor.material.SetColor("_Color", new Color32(255, 155, 0, 255));      
                break;
            case 30: // SUIT BLUE       
                HandColor.material.SetColor("_Color", new Color32(0, 155, 255, 255));     
                break;
            case 31: //SUIT VIOLET      
                HandColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));     
                break;
            case 32: // SUIT PLUM      
                HandColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));             
                break;
            case 33: // DARK GREEN    
                HandColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));   
                break;
            case 34: // SUIT BROWN      
                HandColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));     
                break;
            case 35: // SUIT OLIVE     
                HandColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));    
                break;
            case 36: // SUIT GOLD      
                HandColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));      
                break;
            case 37: // SUIT TAN      
                HandColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));      
                break;
            case 38: //SUIT BEIGE
                HandColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));
                break;
        }
        #endregion
    }
}
