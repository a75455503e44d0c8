/*
 * Colors a leg's ordinary Renderer from the leg index in a shared PositionNumberColor. It uses the
 * same 25-entry table as the sprite-mesh leg script, but writes through the material's _Color
 * property instead of a tint. Awake fetches the Renderer, and Start and every Update reapply the
 * lookup, so clicks on the leg arrows show one frame later. The leg arrows keep legColor_ within 0
 * to 24, and an index with no case leaves the material color as it was.
 */
using UnityEngine;


public class CCLeg : MonoBehaviour
{
    public Renderer LegColor;
    /// <summary>
    /// Set in the Inspector; its legColor_ is the value the leg arrow scripts step up and down.
    /// </summary>
    public PositionNumberColor checkPositionColor;
    private void Awake()
    {
        // Overrides any Inspector value with the Renderer on this GameObject.
        LegColor = GetComponent<Renderer>();
    }
    public void Start()
    {
        CambioDeColores();
    }

    private void Update()
    {
        // Calls SetColor every frame even when the index has not changed, which is what lets it
        // follow the arrow clicks.
        CambioDeColores();
    }

    private void CambioDeColores()
    {
        // Example: legColor_ 1 hits case 1 and sets (230, 0, 0), a red, while legColor_ 0 gives
        // the pink (228, 59, 88). This order differs from the helmet table, where 0 is red, so the
        // same saved number can give the helmet and the legs different colors.
        switch (checkPositionColor.legColor_)
        {
            //Magenta
            case 0:
                // Going through material rather than sharedMaterial makes Unity give this renderer
                // its own material instance, so other objects using the same asset keep their
                // color. The shader has to expose _Color for the change to show.
                LegColor.material.SetColor("_Color", new Color32(228, 59, 88, 255));
                break;
            //Rojo
            case 1:
                LegColor.material.SetColor("_Color", new Color32(230, 0, 0, 255));
                break;
            //Amarillo
            case 2:
                LegColor.material.SetColor("_Color", new Color32(255, 255, 0, 255));
                break;
            //Verde
            case 3:
                LegColor.material.SetColor("_Color", new Color32(0, 255, 0, 255));
                break;
            //Naranja
            case 4:
                LegColor.material.SetColor("_Color", new Color32(255, 155, 0, 255));
                break;
            //Cyan
            case 5:
                LegColor.material.SetColor("_Color", new Color32(0, 255, 255, 255));
                break;
            //AzulClaro
            case 6:
                LegColor.material.SetColor("_Color", new Color32(0, 150, 255, 255));
                break;
            //Azul
            case 7:
                LegColor.material.SetColor("_Color", new Color32(0, 0, 255, 255));
                break;
            //Magenta
            case 8:
                LegColor.material.SetColor("_Color", new Color32(255, 0, 255, 255));
                break;
            //Magenta Claro
            case 9:
                LegColor.material.SetColor("_Color", new Color32(255, 170, 255, 255));
                break;
            //Morado Medio
            case 10:
                LegColor.material.SetColor("_Color", new Color32(177, 0, 255, 255));
                break;
            //Morado Oscuro
            case 11:
                LegColor.material.SetColor("_Color", new Color32(155, 0, 150, 255));
                break;
            //Verde Claro
            case 12:
                LegColor.material.SetColor("_Color", new Color32(159, 255, 151, 255));
                break;
            //Verde Medio            
            case 13:
                LegColor.material.SetColor("_Color", new Color32(0, 150, 0, 255));
                break;
            //Rojo Oscuro
            case 14:
                LegColor.material.SetColor("_Color", new Color32(150, 0, 0, 255));
                break;
            //Rosa - Rojo Claro
            case 15:
                LegColor.material.SetColor("_Color", new Color32(206, 123, 123, 255));
                break;
            //Rosa Amarillo
            case 16:
                LegColor.material.SetColor("_Color", new Color32(206, 189, 123, 255));
                break;
            //Rosa Verde            
            case 17:
                LegColor.material.SetColor("_Color", new Color32(85, 189, 123, 255));
                break;
            //Amarillo Mostaza            
            case 18:
                LegColor.material.SetColor("_Color", new Color32(255, 189, 0, 255));
                break;
            //Amarillo Suave            
            case 19:
                LegColor.material.SetColor("_Color", new Color32(255, 200, 90, 255));
                break;
            //Amarillo Palido            
            case 20:
                LegColor.material.SetColor("_Color", new Color32(255, 255, 165, 255));
                break;
            //Rosa Lila            
            case 21:
                LegColor.material.SetColor("_Color", new Color32(173, 170, 255, 255));
                break;
            //Azul Turquesa            
            case 22:
                LegColor.material.SetColor("_Color", new Color32(57, 173, 183, 255));
                break;
            //Blanco            
            case 23:
                LegColor.material.SetColor("_Color", new Color32(255, 255, 255, 255));
                break;
            //Negro            
            case 24:
                LegColor.material.SetColor("_Color", new Color32(0, 0, 0, 255));
                break;
        }
    }
}
