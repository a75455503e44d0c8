/*
 * Shows the tutorial panel on wake and makes the return button load the "Worlds" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class CanvasTutorial : MonoBehaviour {

    public GameObject CanvasTutorial_;

    public Button tutorialReturn;

    private void Awake()
    {
        CanvasTutorial_.SetActive(true);
    }

    private void Start()
    {
        Button btn = tutorialReturn.GetComponent<Button>();
        // Each Start call adds another listener, so the click handler runs once per registration.
        btn.onClick.AddListener(ReturnBackWorld);
    }

    private void ReturnBackWorld()
    {
        SceneManager.LoadScene("Worlds");
    }
}
