/*
 * Shows the pro canvas on Awake and, when its return button is clicked, loads the scene named
 * "Worlds".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasPro : MonoBehaviour
{
    public GameObject CanvasPro_;

    public Button proReturn;

    void Awake()
    {
        CanvasPro_.SetActive(true);
    }

    void Start()
    {
        Button btn = proReturn.GetComponent<Button>();
        btn.onClick.AddListener(ReturnBackWorld);
    }

    void ReturnBackWorld()
    {
        SceneManager.LoadScene("Worlds");
    }
}
