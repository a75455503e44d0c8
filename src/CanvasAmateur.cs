/*
 * Shows the amateur canvas on Awake and makes its return button load the scene named Worlds, which
 * must be listed in the build's scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasAmateur : MonoBehaviour
{

    public GameObject CanvasAmateur_;
    public Button amateurReturn;

    void Awake()
    {
        CanvasAmateur_.SetActive(true);
    }

    void Start()
    {
        Button btn = amateurReturn.GetComponent<Button>();
        btn.onClick.AddListener(ReturnBackWorld);
    }

    void ReturnBackWorld()
    {
        SceneManager.LoadScene("Worlds");
    }
}
