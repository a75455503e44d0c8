/*
 * Loads a scene in the background while a loading panel shows its progress as a bar and a
 * percentage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {

    
    public GameObject loadingScreen;
    public Slider slider;
    public Text progressText;
    public void LoadLevel(string sceneName)
    {
        StartCoroutine(LoadAsynchronously(sceneName));
    }

    IEnumerator LoadAsynchronously(string sceneName)
    {
        //Le mando a cargar la escena
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        //Activo el panel de carga
        loadingScreen.SetActive(true);

        while(!operation.isDone)
        {
            // Unity reports load progress only up to 0.9 before activation, so dividing by 0.9
            // maps it onto 0..1; for example, 0.45 becomes 0.5 and is shown as "50%".
            float progress = Mathf.Clamp01(operation.progress / .9f);
            //Actualizo el valor de la barra
            slider.value = progress;
            progressText.text = (progress * 100f) + "%";
            yield return null;

            
        }
    }
}
