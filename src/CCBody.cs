/*
 * Tints the body's renderer every frame from the shared body color index. Awake caches the
 * Renderer on this GameObject, then Start and Update both call CambioDeColores, which maps
 * bodyColor_ through a switch of cases 0 to 38 and writes the chosen opaque Color32 to the
 * material's _Color property. Because the index is polled each frame, any script that changes
 * bodyColor_ sees the new tint on the next Update with no further call.
 */
using UnityEngine;

public class CCBody: MonoBehaviour
{
    /// <summary>
    /// Overwritten in Awake by GetComponent, so the Renderer must sit on this same GameObject; a
    /// value set in the Inspector is not kept.
    /// </summary>
    public Renderer BodyColor;
    /// <summary>
    /// Must be set in the Inspector, as nothing in this class assigns it; only its bodyColor_ is
    /// read.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    void Awake()
    {
        BodyColor = GetComponent<Renderer>();
    }
    
    /// <summary>
    /// Runs once before the first Update so the starting index is shown from the first rendered
    /// frame.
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
    /// An index outside 0 to 38 matches no case and leaves the material with its last color, so
    /// there is no fallback.
    /// </summary>
    void CambioDeColores()
    {
        // Each Color32 takes red, green, blue and alpha bytes; Unity scales them to 0–1 floats, so
        // 165 becomes about 0.647, and alpha 255 keeps every entry opaque.
        switch (checkPositionColor.bodyColor_)
        {
            case 0: BodyColor.material.SetColor("_Color", new Color32(19,57,165,255 ));
                break;
            case 1: BodyColor.material.SetColor("_Color", new Color32(230, 0, 0, 255));
                break;
            case 2: BodyColor.material.SetColor("_Color", new Color32(255, 255, 0, 255));
                break;
            // Green is 225 here, whereas case 29 in this switch uses 255.
            case 3: BodyColor.material.SetColor("_Color", new Color32(0, 225, 0, 255));
                break;
            case 4: BodyColor.material.SetColor("_Color", new Color32(255, 155, 0, 255));
                break;
            case 5: BodyColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));
                break;
            case 6: BodyColor.material.SetColor("_Color", new Color32(0, 150, 255, 255));
                break;
            case 7: BodyColor.material.SetColor("_Color", new Color32(0,0,255, 255));
                break;
            case 8: BodyColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));
                break;
            case 9: BodyColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));
                break;
            case 10: BodyColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));
                break;
            case 11: BodyColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));
                break;
            case 12: BodyColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));
                break;
            case 13: BodyColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));
                break;
            case 14: BodyColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));
                break;
            case 15: BodyColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));
                break;
            case 16: BodyColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));
                break;
            case 17: BodyColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));
                break;
            case 18: BodyColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));
                break;
            case 19: BodyColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));
                break;
            case 20: BodyColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));
                break;
            case 21: BodyColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));
                break;
            case 22: BodyColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));
                break;
            case 23: BodyColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));
                break;
            case 24: BodyColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            // From 25 on, entries mostly repeat earlier ones: 25 equals 23, 26 equals 24, 27
            // equals 1 and 38 equals 22, while 29 matches no earlier entry.
            case 25: BodyColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));
                break;
            case 26: BodyColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            case 27: BodyColor.material.SetColor("_Color", new Color32(230, 0, 0, 255));
                break;
            case 28: BodyColor.material.SetColor("_Color", new Color32(255, 255, 0, 255));
                break;
            case 29: BodyColor.material.SetColor("_Color", new Color32(0, 255, 0, 255));
                break;
            case 30: BodyColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));
                break;
            case 31: BodyColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));
                break;
            case 32: BodyColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));
                break;
            case 33: BodyColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));
                break;
            case 34: BodyColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));
                break;
            case 35: BodyColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));
                break;
            case 36: BodyColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));
                break;
            case 37: BodyColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));
                break;
            case 38: BodyColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));
                break;


        }
        
    }
}
