using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Rate-me state. After the rate button is pressed, a saved 1 under "giveMeFive" keeps OpenPopUp
/// false on later launches.
/// </summary>
public class GiveMeFive : MonoBehaviour
{

    


    public CanvasManager canvasRate;
    
    public bool giveMeFive;
    public bool OpenPopUp;


    public string IOS_RATE_URL = "itms-apps://itunes.apple.com/app/idcom.RalriLia.TwintipSki";
    public string ANDROID_RATE_URL = "market://details?id=com.RalriLia.TwintipSki";


    void Start()
    {
        SaveLoadPlayerPrefs();
    }

    /// <summary>
    /// OpenPopUp is always the inverse of giveMeFive, refreshed after every Update.
    /// </summary>
    void LateUpdate()
    {
        if(giveMeFive)
        {
            OpenPopUp = false;
        }

        if(!giveMeFive)
        {
            OpenPopUp = true;
        }
    }

    public void PressedRateButton()
    {
#if UNITY_IOS
        Application.OpenURL(IOS_RATE_URL);
#else
        Application.OpenURL(ANDROID_RATE_URL);
#endif
        giveMeFive = true;
        canvasRate.CanvasRateMe.SetActive(false);
        PlayerPrefs.SetInt("giveMeFive", giveMeFive ? 1 : 0);  
    }


    void SaveLoadPlayerPrefs()
    {
        giveMeFive = PlayerPrefs.GetInt("giveMeFive") != 0;
    }

}
