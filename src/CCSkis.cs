/*
 * Keeps the skis' material color in step with an index held by a PositionNumberColor component.
 * Awake caches the Renderer on the same GameObject. Start and then every Update call
 * CambioDeColores, which reads skiColor_ and uses a switch to map it to one of 25 fixed, fully
 * opaque colors, written to the material's _Color property.
 */
using UnityEngine;

public class CCSkis : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this with the Renderer on this GameObject, so any value assigned in the
    /// Inspector is replaced before Start runs.
    /// </summary>
    public Renderer SkisColor;
    /// <summary>
    /// Must be assigned before Start: CambioDeColores reads skiColor_ from it with no null check,
    /// so a missing reference throws on the first frame.
    /// </summary>
    public PositionNumberColor checkPositionColor;

    void Awake()
    {
        SkisColor = GetComponent<Renderer>();
    }
    // Start is called before the first frame update
    public void Start()
    {
        // Applies the color once before the first frame is drawn, instead of waiting for the first
        // Update.
        CambioDeColores();
    }

    // Update is called once per frame
    void Update()
    {
        // Applying the color again every frame means a change to skiColor_ made by other code
        // shows up on the next frame, without any callback.
        CambioDeColores();
    }
    /// <summary>
    /// Each index from 0 to 24 picks one Color32 with alpha 255. For example, skiColor_ 3 writes
    /// (0, 255, 0) to _Color. Any other value matches no case, so the material keeps whatever color
    /// it had.
    /// </summary>
    private void CambioDeColores()
    {
        switch (checkPositionColor.skiColor_)
        {
            case 0:
                // Index 0 is the first entry, (151, 155, 166).
                SkisColor.material.SetColor("_Color", new Color32(151, 155, 166, 255));

                break;
            case 1:
                SkisColor.material.SetColor("_Color", new Color32(230, 0, 0, 255));

                break;
            case 2:
                SkisColor.material.SetColor("_Color", new Color32(255,255,0,255));

                break;
            case 3:
                SkisColor.material.SetColor("_Color", new Color32(0, 255, 0, 255));

                break;
            case 4:
                SkisColor.material.SetColor("_Color", new Color32(255, 155, 0, 255));

                break;
            case 5:
                SkisColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));

                break;
            case 6:
                SkisColor.material.SetColor("_Color", new Color32(0,150,255,255));

                break;
            case 7:
                SkisColor.material.SetColor("_Color", new Color32(0, 0, 255, 255));

                break;
            case 8:
                SkisColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));

                break;
            case 9:
                SkisColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));

                break;
            case 10:
                SkisColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));

                break;
            case 11:
                SkisColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));

                break;
            case 12:
                SkisColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));

                break;
            case 13:
                SkisColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));

                break;
            case 14:
                SkisColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));

                break;
            case 15:
                SkisColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));

                break;
            case 16:
                SkisColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));

                break;
            case 17:
                SkisColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));

                break;
            case 18:
                SkisColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));

                break;
            case 19:
                SkisColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));

                break;
            case 20:
                SkisColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));

                break;
            case 21:
                SkisColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));

                break;
            case 22:
                SkisColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));

                break;
            case 23:
                SkisColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));

                break;
            case 24:
                // Index 24, the last case, writes (0, 0, 0); the cases run without gaps from 0 up
                // to this one.
                SkisColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));

                break;

        }
    }
}
