/*
 * Holds one color index per body part. The arrow scripts change these indexes and the color
 * scripts read them each frame, and Start fills them all from PlayerPrefs.
 */
using UnityEngine;

public class PositionNumberColor : MonoBehaviour
{
    //Variable que guarga el numero del color,independientemene de cuál sea este.
    public int helmetColor_;
    public int bodyColor_;
    public int handColor_;
    public int stickColor_;
    public int legColor_;
    public int bootColor_;
    public int skiColor_;

    /// <summary>
    /// Any values set in the Inspector are overwritten here by the saved ones.
    /// </summary>
    public void Start()
    {
        LoadColors();
        if (helmetColor_ == 0)
        {
            helmetColor_ = 0;
        }

        if (bodyColor_ == 0)
        {
            bodyColor_ = 0;
        }

        if (handColor_ == 0)
        {
            handColor_ = 0;
        }

        if (stickColor_ == 0)
        {
            stickColor_ = 0;
        }

        if (legColor_ == 0)
        {
            legColor_ = 0;
        }

        if (bootColor_ == 0)
        {
            bootColor_ = 0;
        }

        if (skiColor_ == 0)
        {
            skiColor_ = 0;
        }
    }
    public void LoadColors()
    {
        // Key names must exactly match the ones SaveLoadColors.SaveColors writes, plural forms
        // included. A key that was never saved reads back as 0, the first color.
        helmetColor_ = PlayerPrefs.GetInt("HelmetColor");
        bodyColor_ = PlayerPrefs.GetInt("BodyColor");
        handColor_ = PlayerPrefs.GetInt("HandsColor");
        stickColor_ = PlayerPrefs.GetInt("SticksColors");
        legColor_ = PlayerPrefs.GetInt("LegsColors");
        bootColor_ = PlayerPrefs.GetInt("BootsColors");
        skiColor_ = PlayerPrefs.GetInt("SkisColors");
    }
}
