using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Switches the Save, Continue and Back buttons when the player saves or continues.
/// </summary>
public class HideShowContinueButton : MonoBehaviour
{

    //Variable de .cs que controla los canvas
    CanvasManager canvasManager;
    //GameObeject del botón Continue
    public GameObject Continue;
    //GameObeject del botón Save
    public GameObject Save;
    //GameObject del botón Volver a la escena anterior
    public GameObject ReturnButton;

    //Botón para SAVE
    public Button SaveButton;

    //Botón para CONTINUE
    public Button ContinueButton;

    /// <summary>
    /// Continue starts hidden; it is shown only after Save is clicked.
    /// </summary>
    void Start()
    {   //Cada vez que arranque el canvas de personalization, que se "oculte" el botón Continue
        // Found by name in Start, overwriting Inspector values; these objects must be active at
        // this point because GameObject.Find skips inactive ones.
        Continue = GameObject.Find("CONTINUE");
        Save = GameObject.Find("SAVE");
        ReturnButton = GameObject.Find("BackPersonalization");
        Continue.SetActive(false);
    }

    void Update()
    {
        //Guarda el botón en la variable
        Button btnSaveButton = SaveButton.GetComponent<Button>();
        Button btnContinueButton = ContinueButton.GetComponent<Button>();
        // Removing before adding keeps exactly one listener per button even though this runs every
        // frame.
        btnSaveButton.onClick.RemoveListener(TaskOnClick_SaveButton);
        btnContinueButton.onClick.RemoveListener(TaskOnClick_ContinueButton);
        btnSaveButton.onClick.AddListener(TaskOnClick_SaveButton);
        btnContinueButton.onClick.AddListener(TaskOnClick_ContinueButton);
    }
    void TaskOnClick_SaveButton()
    {
        // After saving, Save and Back are hidden so Continue is the only way forward.
        Continue.SetActive(true);
        Save.SetActive(false);
        ReturnButton.SetActive(false);
    }
    void TaskOnClick_ContinueButton()
    {
        // Save is not reactivated here, so only Back returns after Continue.
        Continue.SetActive(false);
        ReturnButton.SetActive(true);
    }
}
