/*
 * Tints an Anima2D sprite mesh from the shared stickColor_ index on a PositionNumberColor, using
 * the same 25 opaque colours as CCSticks. The colour is applied once in Start and again in every
 * Update, so changes from the stick arrow scripts show up without any callback. Awake fills the
 * mesh reference first.
 */
using UnityEngine;
using UnityEngine.UIElements;
using Anima2D;
public class CCSticksAnima : MonoBehaviour
{
    public SpriteMeshInstance StickColorAnima;
    public PositionNumberColor checkPositionColor;

    private void Awake()
    {
        // Overwrites the Inspector value with the SpriteMeshInstance on this GameObject; a null
        // result makes every later colour write throw.
        StickColorAnima = GetComponent<SpriteMeshInstance>();
    }

    public void Start()
    {
        CambioDeColores();
    }

    private void Update()
    {
        // Reapplying every frame keeps the mesh matched to stickColor_ whichever script changed
        // it.
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Only 0 to 24 are handled; any other index leaves the current colour untouched.
        switch (checkPositionColor.stickColor_)
        {

            case 0:
                // Index 0 matches CCSticks but not the ski tables, which use a different colour at
                // 0 and the same values from 1 to 24.
                StickColorAnima.color = new Color32(228, 59, 88, 255);
                break;
            case 1:
                StickColorAnima.color = new Color32(230, 000, 000, 255);
                break;
            case 2:
                StickColorAnima.color = new Color32(255, 255, 000, 255);
                break;
            case 3:
                StickColorAnima.color = new Color32(000, 255, 000, 255);
                break;
            case 4:
                StickColorAnima.color = new Color32(255, 155, 000, 255);
                break;
            case 5:
                StickColorAnima.color = new Color32(000, 255, 255, 255);
                break;
            case 6:
                StickColorAnima.color = new Color32(000, 150, 255, 255);
                break;
            case 7:
                StickColorAnima.color = new Color32(000, 000, 255, 255);
                break;
            case 8:
                StickColorAnima.color = new Color32(255, 000, 255, 255);
                break;
            case 9:
                StickColorAnima.color = new Color32(255, 170, 255, 255);
                break;
            case 10:
                StickColorAnima.color = new Color32(177, 000, 255, 255);
                break;
            case 11:
                StickColorAnima.color = new Color32(155, 000, 150, 255);
                break;
            case 12:
                StickColorAnima.color = new Color32(159, 255, 151, 255);
                break;
            case 13:
                StickColorAnima.color = new Color32(000, 150, 000, 255);
                break;
            case 14:
                StickColorAnima.color = new Color32(150, 000, 000, 255);
                break;
            case 15:
                StickColorAnima.color = new Color32(206, 123, 123, 255);
                break;
            case 16:
                StickColorAnima.color = new Color32(206, 189, 123, 255);
                break;
            case 17:
                StickColorAnima.color = new Color32(85, 189, 123, 255);
                break;
            case 18:
                StickColorAnima.color = new Color32(255, 189, 000, 255);
                break;
            case 19:
                StickColorAnima.color = new Color32(255, 200, 090, 255);
                break;
            case 20:
                StickColorAnima.color = new Color32(255, 255, 165, 255);
                break;
            case 21:
                StickColorAnima.color = new Color32(173, 170, 255, 255);
                break;
            case 22:
                StickColorAnima.color = new Color32(057, 173, 183, 255);
                break;
            case 23:
                StickColorAnima.color = new Color32(255, 255, 255, 255);
                break;
            case 24:
                // 24 is the top value StickArrowR allows, so a new entry also needs that clamp
                // raised.
                StickColorAnima.color = new Color32(000, 000, 000, 255);
                break;

        }
    }
}
