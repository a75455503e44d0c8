/*
 * Applies the same body color switch to an Anima2D sprite mesh instead of a material. Awake caches
 * the SpriteMeshInstance on this GameObject, and Start plus every Update call CambioDeColores,
 * which switches on bodyColor_ over cases 0 to 38 and assigns the result to the instance's color
 * property. Its entries match CCBody case for case, so both classes give the same tint for one
 * index only while the two switches are edited together.
 */
using UnityEngine;
using Anima2D;

public class CCBodyAnima: MonoBehaviour
{

    /// <summary>
    /// Replaced in Awake by GetComponent, so the SpriteMeshInstance must be on this GameObject
    /// rather than wired from elsewhere.
    /// </summary>
    public SpriteMeshInstance BodyColor_Anima2D;
    /// <summary>
    /// Shared index holder set in the Inspector; several components, including CCBody, can read the
    /// same instance.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    public void Awake()
    {
        BodyColor_Anima2D = GetComponent<SpriteMeshInstance>();
    }
    
    /// <summary>
    /// Sets the initial tint before the first frame; without it the mesh would keep its authored
    /// color until Update runs.
    /// </summary>
    public void Start()
    {
        CambioDeColores();
    }


    /// <summary>
    /// Reassigns color every frame even when the index is unchanged, which is what lets index
    /// changes appear without any callback.
    /// </summary>
    void Update()
    {
        CambioDeColores();        
    }


    /// <summary>
    /// Out-of-range indices match no case, so the sprite mesh keeps the color it was last given.
    /// </summary>
    void CambioDeColores()
    {
        // Color32 converts to Color implicitly on assignment, with each byte divided by 255, so 57
        // becomes about 0.224.
        switch (checkPositionColor.bodyColor_)
        {
            case 0: BodyColor_Anima2D.color = new Color32(19, 57, 165, 255);
                break;
            case 1: BodyColor_Anima2D.color = new Color32(230, 0, 0, 255);
                break;
            case 2: BodyColor_Anima2D.color = new Color32(255, 255, 0, 255);
                break;
            // Green is 225, not the 255 of case 29, so 3 and 29 look different.
            case 3: BodyColor_Anima2D.color = new Color32(0, 225, 0, 255);
                break;
            case 4: BodyColor_Anima2D.color = new Color32(255, 155, 0, 255);
                break;
            case 5: BodyColor_Anima2D.color = new Color32(0, 255, 255, 255);
                break;
            case 6: BodyColor_Anima2D.color = new Color32(0, 150, 255, 255);
                break;
            case 7: BodyColor_Anima2D.color = new Color32(0, 0, 255, 255);
                break;
            case 8: BodyColor_Anima2D.color = new Color32(255, 0, 255, 255);
                break;
            case 9: BodyColor_Anima2D.color = new Color32(255, 170, 255, 255);
                break;
            case 10: BodyColor_Anima2D.color = new Color32(177, 0, 255, 255);
                break;
            case 11: BodyColor_Anima2D.color = new Color32(155, 0, 150, 255);
                break;
            case 12: BodyColor_Anima2D.color = new Color32(159, 255, 151, 255);
                break;
            case 13: BodyColor_Anima2D.color = new Color32(0, 150, 0, 255);
                break;
            case 14: BodyColor_Anima2D.color = new Color32(150, 0, 0, 255);
                break;
            case 15: BodyColor_Anima2D.color = new Color32(206, 123, 123, 255);
                break;
            case 16: BodyColor_Anima2D.color = new Color32(206, 189, 123, 255);
                break;
            case 17: BodyColor_Anima2D.color = new Color32(85, 189, 123, 255);
                break;
            case 18: BodyColor_Anima2D.color = new Color32(255, 189, 0, 255);
                break;
            case 19: BodyColor_Anima2D.color = new Color32(255, 200, 90, 255);
                break;
            case 20: BodyColor_Anima2D.color = new Color32(255, 255, 165, 255);
                break;
            case 21: BodyColor_Anima2D.color = new Color32(173, 170, 255, 255);
                break;
            case 22: BodyColor_Anima2D.color = new Color32(57, 173, 183, 255);
                break;
            case 23: BodyColor_Anima2D.color = new Color32(0, 0, 0, 255);
                break;
            case 24: BodyColor_Anima2D.color = new Color32(255, 255, 255, 255);
                break;
            // Cases 25 and 26 repeat 23 and 24; later cases mostly repeat lower indices too.
            case 25: BodyColor_Anima2D.color = new Color32(0, 0, 0, 255);
                break;
            case 26: BodyColor_Anima2D.color = new Color32(255, 255, 255, 255);
                break;
            case 27: BodyColor_Anima2D.color = new Color32(230, 0, 0, 255);
                break;
            case 28: BodyColor_Anima2D.color = new Color32(255, 255, 0, 255);
                break;
            case 29: BodyColor_Anima2D.color = new Color32(0, 255, 0, 255);
                break;
            case 30: BodyColor_Anima2D.color = new Color32(0, 255, 255, 255);
                break;
            case 31: BodyColor_Anima2D.color = new Color32(255, 0, 255, 255);
                break;
            case 32: BodyColor_Anima2D.color = new Color32(177, 0, 255, 255);
                break;
            case 33: BodyColor_Anima2D.color = new Color32(159, 255, 151, 255);
                break;
            case 34: BodyColor_Anima2D.color = new Color32(150, 0, 0, 255);
                break;
            case 35: BodyColor_Anima2D.color = new Color32(206, 189, 123, 255);
                break;
            case 36: BodyColor_Anima2D.color = new Color32(85, 189, 123, 255);
                break;
            case 37: BodyColor_Anima2D.color = new Color32(255, 189, 0, 255);
                break;
            case 38: BodyColor_Anima2D.color = new Color32(57, 173, 183, 255);
                break;
        }
        
    }
}
