/*
 * Tints the boots' renderer every frame from the shared boot color index. Awake caches the
 * Renderer on this GameObject, then Start and Update call CambioDeColores, which switches on
 * bootColor_ and writes an opaque Color32 to the material's _Color property. The cases run 0 to
 * 24, the same range BootsArrowR clamps the index to, so arrow-driven values stay within these
 * cases.
 */
using UnityEngine;


public class CCBoots: MonoBehaviour
{
    /// <summary>
    /// Overwritten in Awake, so the Renderer must be on this same GameObject.
    /// </summary>
    public Renderer BootsColor;
    public PositionNumberColor checkPositionColor;

    void Awake()
    {
        BootsColor = GetComponent<Renderer>();
    }

    /// <summary>
    /// Shows the starting index before the first Update.
    /// </summary>
    public void Start()
    {

        CambioDeColores();
    }

    void Update()
    {
        CambioDeColores();
    }

    /// <summary>
    /// Case 0 differs from the body's case 0, and cases 23 and 24 are the reverse of the body's:
    /// white then black here.
    /// </summary>
    void CambioDeColores()
    {
        // An index above 24 or below 0 matches nothing and leaves the last color in place.
        switch (checkPositionColor.bootColor_)
        {
            case 0: BootsColor.material.SetColor("_Color", new Color32(251, 208, 97, 255));
                break;
            case 1: BootsColor.material.SetColor("_Color", new Color32(230, 0, 0, 255));
                break;
            case 2: BootsColor.material.SetColor("_Color", new Color32(255, 255, 0, 255));
                break;
            // Green is 255 here, unlike the body's case 3, which uses 225.
            case 3: BootsColor.material.SetColor("_Color", new Color32(0, 255, 0, 255));
                break;
            case 4: BootsColor.material.SetColor("_Color", new Color32(255, 155, 0, 255));
                break;
            case 5: BootsColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));
                break;
            case 6: BootsColor.material.SetColor("_Color", new Color32(0, 150, 255, 255));
                break;
            case 7: BootsColor.material.SetColor("_Color", new Color32(0, 0, 255, 255));
                break;
            case 8: BootsColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));
                break;
            case 9: BootsColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));
                break;
            case 10: BootsColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));
                break;
            case 11: BootsColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));
                break;
            case 12: BootsColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));
                break;
            case 13: BootsColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));
                break;
            case 14: BootsColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));
                break;
            case 15: BootsColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));
                break;
            case 16: BootsColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));
                break;
            case 17: BootsColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));
                break;
            case 18: BootsColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));
                break;
            case 19: BootsColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));
                break;
            case 20: BootsColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));
                break;
            case 21: BootsColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));
                break;
            case 22: BootsColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));
                break;
            case 23: BootsColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            // This is the top of the range; a click on the right arrow at this index is undone by
            // BootsArrowR's clamp in the same frame.
            case 24: BootsColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));
                break;

        }

    }
}
