/*
 * Sets this object's Renderer material colour to one of 25 fixed opaque colours, chosen by the
 * shared stickColor_ index on a PositionNumberColor. Start applies the colour once and Update
 * applies it again every frame, so a change made by StickArrowL or StickArrowR appears without any
 * notification. The palette is identical to CCSticksAnima's, which colours Anima2D meshes from the
 * same index, and differs from the ski palette only at index 0.
 */
using UnityEngine;
using UnityEngine.UIElements;

public class CCSticks : MonoBehaviour
{

    public Renderer StickColor;
    public PositionNumberColor checkPositionColor;
       
    private void Awake()
    {
        // Replaces the Inspector value with the Renderer on this GameObject; if there is none the
        // field becomes null and the first SetColor call throws.
        StickColor = GetComponent<Renderer>();
    }
      
    public void Start()
    {
        CambioDeColores();
    }

    private void Update()
    {
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Values 0 to 24 each have a case; anything outside that range matches none, and the
        // material keeps its last colour.
        switch (checkPositionColor.stickColor_)
        {
                       
            case 0:
                // Reading Renderer.material gives this renderer its own material instance, so the
                // colour does not spread to other objects sharing the original material; the
                // shader needs a _Color property for the change to be visible.
                StickColor.material.SetColor("_Color", new Color32(228, 59, 88, 255));
                break;
            case 1:
                StickColor.material.SetColor("_Color", new Color32(230, 000, 000, 255));
                break;
            case 2:
                StickColor.material.SetColor("_Color", new Color32(255, 255, 000, 255));
                break;
            case 3:
                StickColor.material.SetColor("_Color", new Color32(000, 255, 000, 255));
                break;
            case 4:
                StickColor.material.SetColor("_Color",new Color32(255, 155, 000, 255));
                break;
            case 5:
                StickColor.material.SetColor("_Color", new Color32(000, 255, 255, 255));
                break;
            case 6:
                StickColor.material.SetColor("_Color", new Color32(000, 150, 255, 255));
                break;
            case 7:
                StickColor.material.SetColor("_Color", new Color32(000, 000, 255, 255));
                break;
            case 8:
                StickColor.material.SetColor("_Color", new Color32(255, 000, 255, 255));
                break;
            case 9:
                StickColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));
                break;
            case 10:
                StickColor.material.SetColor("_Color", new Color32(177, 000, 255, 255));
                break;
            case 11:
                StickColor.material.SetColor("_Color", new Color32(155, 000, 150, 255));
                break;
            case 12:
                StickColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));
                break;
            case 13:
                StickColor.material.SetColor("_Color", new Color32(000, 150, 000, 255));
                break;
            case 14:
                StickColor.material.SetColor("_Color", new Color32(150, 000, 000, 255));
                break;
            case 15:
                StickColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));
                break;
            case 16:
                StickColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));
                break;
            case 17:
                StickColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));
                break;
            case 18:
                StickColor.material.SetColor("_Color", new Color32(255, 189, 000, 255));
                break;
            case 19:
                // Leading zeros are plain decimal in C#, so 090 is 90 and 057 below is 57.
                StickColor.material.SetColor("_Color", new Color32(255, 200, 090, 255));
                break;
            case 20:
                StickColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));
                break;
            case 21:
                StickColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));
                break;
            case 22:
                StickColor.material.SetColor("_Color", new Color32(057, 173, 183, 255));
                break;
            case 23:
                StickColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            case 24:
                // Index 24 is the upper bound that StickArrowR clamps to; widening the palette
                // means adding cases here, in CCSticksAnima, and raising that clamp.
                StickColor.material.SetColor("_Color", new Color32(000, 000, 000, 255));
                break;

        }
    }
}
