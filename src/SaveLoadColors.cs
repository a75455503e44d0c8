using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Writes the current indices to PlayerPrefs and raises saved briefly.
/// </summary>
public class SaveLoadColors : MonoBehaviour
{
    //Variable que guarga el .cs PositionNUmberColor que forma parte del GameManager
    public PositionNumberColor ToSavePositionNumberColor;

    public bool saved;

    //Metodo que guarda el esquema de colores que se seleccione con las flechas
    //Se llama desde el botón de save (Canvas Button Save)
    public void SaveColors()
    {
        //SONIDO DEL SAVE
        GetComponent<AudioSource>().Play();
        //Guardar las variables del PositionNumberColor
        PlayerPrefs.SetInt("HelmetColor", ToSavePositionNumberColor.helmetColor_);

        PlayerPrefs.SetInt("BodyColor", ToSavePositionNumberColor.bodyColor_);

        PlayerPrefs.SetInt("HandsColor", ToSavePositionNumberColor.handColor_);

        PlayerPrefs.SetInt("SticksColors", ToSavePositionNumberColor.stickColor_);

        PlayerPrefs.SetInt("LegsColors", ToSavePositionNumberColor.legColor_);

        PlayerPrefs.SetInt("BootsColors", ToSavePositionNumberColor.bootColor_);

        PlayerPrefs.SetInt("SkisColors", ToSavePositionNumberColor.skiColor_);

        // HideShowArrow reads this flag for about one second.
        saved = true;

        // Each save starts its own timer, so an earlier coroutine can clear the flag less than a
        // second after a later save.
        StartCoroutine(SavedOff());
    }
    IEnumerator SavedOff()
    {
        yield return new WaitForSeconds(1f);
        saved = false;
    }
}
