/*
 * Tints the hand's Anima2D sprite mesh using the same handColor_ index and the same 39-entry
 * colour table as CCHand. It sets SpriteMeshInstance.color directly instead of a material
 * property. Awake caches the sprite mesh instance on this GameObject. CambioDeColores then runs in
 * Start and in every Update, so clicks on the hand arrows show up on the next frame. Keeping the
 * two tables identical entry for entry keeps the Renderer and Anima2D hands the same colour for
 * any index.
 */
using UnityEngine;
using Anima2D;

public class CCHandAnima : MonoBehaviour
{
    /// <summary>
    /// Set in Awake from this GameObject, replacing any inspector value; it is null if there is no
    /// SpriteMeshInstance, which makes every colour write throw.
    /// </summary>
    public SpriteMeshInstance HandsColor_Anima2D;
    /// <summary>
    /// Must reference the same PositionNumberColor the hand arrows change, or this sprite will not
    /// follow their clicks.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    public void Awake()
    {
        HandsColor_Anima2D = GetComponent<SpriteMeshInstance>();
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
    /// Assigns the colour every frame, even when the index is unchanged. Indices outside 0 to 38
    /// fall through the switch and leave the last colour in place. For example, handColor_ 13 gives
    /// (0, 100, 0), and one click on the left arrow takes it to 12, which gives (129, 255, 151).
    /// </summary>
    void CambioDeColores()
    {
        #region "Color Spots"
        // Every colour here has alpha 255, so the sprite is always fully opaque.
        switch (checkPositionColor.handColor_)
        {
            case 0:
                // Slot 0 is the hand's default colour and the lower limit enforced by both arrow
                // scripts.
                HandsColor_Anima2D.color = new Color32(75, 137, 220, 255);     //Original Color        
                break;
            case 1: //RED 01
                HandsColor_Anima2D.color = new Color32(170, 0, 0, 255);            
                break;
            case 2: //YELLOW 01     
                HandsColor_Anima2D.color = new Color32(225, 255, 0, 255);                
                break;
            case 3: //GREEN 01    
                HandsColor_Anima2D.color = new Color32(0, 205, 0, 255);
                break;
            case 4: //ORANGE 01    
                HandsColor_Anima2D.color = new Color32(225, 155, 0, 255);
                break;
            case 5: //CYAN 01     
                HandsColor_Anima2D.color = new Color32(0, 205, 235, 255);
                break;
            case 6: //BLUE 01
                HandsColor_Anima2D.color = new Color32(0, 150, 205, 255);     
                break;
            case 7: //DEEP BLUE 01
                HandsColor_Anima2D.color = new Color32(0, 0, 235, 255);  
                break;
            case 8: //PURPLE 01    
                HandsColor_Anima2D.color = new Color32(225, 0, 255, 255);     
                break;
            case 9: //VIOLET 01     
                HandsColor_Anima2D.color = new Color32(225, 170, 255, 255);   
                break;
            case 10: //MAGENTA 01                    
                HandsColor_Anima2D.color = new Color32(147, 0, 255, 255);    
                break;
            case 11:   //PLUM 01       
                HandsColor_Anima2D.color = new Color32(125, 0, 150, 255);  
                break;
            case 12: //LIME 01     
                HandsColor_Anima2D.color = new Color32(129, 255, 151, 255);
                break;
            case 13: //DARK GREEN 01    
                HandsColor_Anima2D.color = new Color32(0, 100, 0, 255);     
                break;
            case 14: //MAROON 01     
                HandsColor_Anima2D.color = new Color32(100, 0, 0, 255);        
                break;
            case 15: //BROWN 01      
                HandsColor_Anima2D.color = new Color32(176, 123, 123, 255);      
                break;
            case 16: //SAND 01     
                HandsColor_Anima2D.color = new Color32(176, 189, 123, 255);     
                break;
            case 17: //OLIVE 01      
                HandsColor_Anima2D.color = new Color32(55, 189, 123, 255);
                break;
            case 18: //GOLD 01     
                HandsColor_Anima2D.color = new Color32(205, 189, 0, 255);    
                break;
            case 19: //TAN 01     
                HandsColor_Anima2D.color = new Color32(205, 200, 90, 255);      
                break;
            case 20: //BEIGE 01      
                HandsColor_Anima2D.color = new Color32(205, 255, 165, 255); 
                break;
            case 21: //LAVANDER 01     
                HandsColor_Anima2D.color = new Color32(143, 170, 255, 255);  
                break;
            case 22: //TEAL 01       
                HandsColor_Anima2D.color = new Color32(27, 173, 183, 255);   
                break;
            case 23: //WHITE
                HandsColor_Anima2D.color = new Color32(255, 255, 255, 255);   
                break;
            case 24: //BLACK 
                // Same value as case 24 in CCHand; both tables must change together if this slot
                // is edited.
                HandsColor_Anima2D.color = new Color32(75, 118, 163, 255);    
                break;
            case 25: //SUIT STANDARD
                // Index 25 is the first suit slot; HandArrowR caps the index at 38, the last case
                // below.
                HandsColor_Anima2D.color = new Color32(255, 255, 255, 255);
                break;
            case 26: //SUIT RED 01
                HandsColor_Anima2D.color = new Color32(150, 0, 0, 255);
                break;
            case 27: // SUIT YELLOW    
                HandsColor_Anima2D.color = new Color32(255, 255, 0, 255); 
                break;
            case 28: // SUIT GREEN     
                HandsColor_Anima2D.color = new Color32(0, 255, 0, 255); 
                break;
            case 29: // SUIT ORANGE    
                HandsColor_Anima2D.color = new Color32(255, 155, 0, 255);      
                break;
            case 30: // SUIT BLUE       
                HandsColor_Anima2D.color = new Color32(0, 155, 255, 255);     
                break;
            case 31: //SUIT VIOLET      
                HandsColor_Anima2D.color = new Color32(255, 170, 255, 255);     
                break;
            case 32: // SUIT PLUM      
                HandsColor_Anima2D.color = new Color32(155, 0, 150, 255);             
                break;
            case 33: // DARK GREEN    
                HandsColor_Anima2D.color = new Color32(0, 150, 0, 255);   
                break;
            case 34: // SUIT BROWN      
                HandsColor_Anima2D.color = new Color32(206, 123, 123, 255);     
                break;
            case 35: // SUIT OLIVE     
                HandsColor_Anima2D.color = new Color32(85, 189, 123, 255);    
                break;
            case 36: // SUIT GOLD      
                HandsColor_Anima2D.color = new Color32(255, 189, 0, 255);      
                break;
            case 37: // SUIT TAN      
                HandsColor_Anima2D.color = new Color32(255, 200, 90, 255);      
                break;
            case 38: //SUIT BEIGE
                // This last case matches the upper clamp in HandArrowR, so adding a case 39 here
                // also needs that clamp raised.
                HandsColor_Anima2D.color = new Color32(255, 255, 165, 255);
                break;
        }
        #endregion
    }
}
