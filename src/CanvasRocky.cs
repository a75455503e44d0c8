/*
 * Shows the rocky canvas on Awake, and its return button reloads the scene named "Worlds" by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasRocky : MonoBehaviour
{
    public GameObject CanvasRocky_;

    public Button rockyReturn;

    void Awake()
    {
        CanvasRocky_.SetActive(true);
    }

    void Start()
    {
        Button btn = rockyReturn.GetComponent<Button>();
        btn.onClick.AddListener(ReturnBackWorld);
    }

    void ReturnBackWorld()
    {
        SceneManager.LoadScene("Worlds");
    }
}
