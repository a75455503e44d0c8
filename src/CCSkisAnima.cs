/*
 * Tints an Anima2D sprite mesh with one of 25 fixed opaque colours, chosen by the shared skiColor_
 * index on a PositionNumberColor. Start applies the colour once and Update applies it again every
 * frame, so a change made by SkisArrowL or SkisArrowR shows up on the next pass without any event
 * or callback. Awake has to fill the mesh reference before either of them runs.
 */
using UnityEngine;
using UnityEngine.UIElements;
using Anima2D;

public class CCSkisAnima : MonoBehaviour
{
    public SpriteMeshInstance SkisColorAnima;
    public PositionNumberColor checkPositionColor;

    public void Awake()
    {
        // Overwrites any Inspector value with the SpriteMeshInstance on this same GameObject; if
        // there is none the field becomes null and each later colour write throws.
        SkisColorAnima = GetComponent<SpriteMeshInstance>();
    }

    public void Start()
    {
        CambioDeColores();
    }

    private void Update()
    {
        // The colour is rewritten every frame even when the index has not changed, which keeps the
        // mesh in step with skiColor_ however it was changed.
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Indices 0 to 24 each map to one Color32 with alpha 255; any other value matches no case,
        // so the mesh keeps the colour it already had. The right-arrow script clamps the index
        // into this same range.
        switch (checkPositionColor.skiColor_)
        {

            case 0:
                // Index 0 is the only ski entry that differs from the stick tables in CCSticks and
                // CCSticksAnima; entries 1 to 24 hold the same values in all three, so a palette
                // edit has to be repeated in each.
                SkisColorAnima.color = new Color32(151, 155, 166, 255);
                break;
            case 1:
                SkisColorAnima.color = new Color32(230, 000, 000, 255);
                break;
            case 2:
                SkisColorAnima.color = new Color32(255, 255, 000, 255);
                break;
            case 3:
                SkisColorAnima.color = new Color32(000, 255, 000, 255);
                // verde
                break;
            case 4:
                SkisColorAnima.color = new Color32(255, 155, 000, 255);
                break;
            case 5:
                SkisColorAnima.color = new Color32(000, 255, 255, 255);
                break;
            case 6:
                SkisColorAnima.color = new Color32(000, 150, 255, 255);
                break;
            case 7:
                SkisColorAnima.color = new Color32(000, 000, 255, 255);
                break;
            case 8:
                SkisColorAnima.color = new Color32(255, 000, 255, 255);
                break;
            case 9:
                SkisColorAnima.color = new Color32(255, 170, 255, 255);
                break;
            case 10:
                SkisColorAnima.color = new Color32(177, 000, 255, 255);
                break;
            case 11:
                SkisColorAnima.color = new Color32(155, 000, 150, 255);
                break;
            case 12:
                SkisColorAnima.color = new Color32(159, 255, 151, 255);
                break;
            case 13:
                SkisColorAnima.color = new Color32(000, 150, 000, 255);
                break;
            case 14:
                SkisColorAnima.color = new Color32(150, 000, 000, 255);
                break;
            case 15:
                SkisColorAnima.color = new Color32(206, 123, 123, 255);
                break;
            case 16:
                SkisColorAnima.color = new Color32(206, 189, 123, 255);
                break;
            case 17:
                SkisColorAnima.color = new Color32(85, 189, 123, 255);
                break;
            case 18:
                SkisColorAnima.color = new Color32(255, 189, 000, 255);
                break;
            case 19:
                // C# has no octal literals, so a leading zero as in 090 or 057 is ordinary
                // decimal: this channel is 90.
                SkisColorAnima.color = new Color32(255, 200, 090, 255);
                break;
            case 20:
                SkisColorAnima.color = new Color32(255, 255, 165, 255);
                break;
            case 21:
                SkisColorAnima.color = new Color32(173, 170, 255, 255);
                break;
            case 22:
                SkisColorAnima.color = new Color32(057, 173, 183, 255);
                break;
            case 23:
                SkisColorAnima.color = new Color32(255, 255, 255, 255);
                break;
            case 24:
                SkisColorAnima.color = new Color32(000, 000, 000, 255);
                break;

        }
    }
}
