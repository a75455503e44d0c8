/*
 * Loads the saved star total, enables level buttons and hides badge objects as the total passes
 * fixed thresholds, and each frame sums the static per-level star counts, saving the sum when it
 * is at least the stored total. Awake loads the total before Update first runs; UnlockAll and
 * DeleteAll change only the in-memory total, which the next Update applies. In debug builds,
 * releasing the Space button clears all saved preferences.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneUnlocked : MonoBehaviour
{
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;

    public GameObject amateur;
    public GameObject rocky;
    public GameObject pro;
    public GameObject master;

    /// <summary>
    /// Highest star total seen, loaded from and saved to the SaveStarsLvls preference; every unlock
    /// check reads it.
    /// </summary>
    private float totalStarsLvls;
    /// <summary>
    /// Sum of the current per-level star counts, recomputed each frame by CounterStars.
    /// </summary>
    private float starsLvls;

    public Text scoreText;


    private void Awake()
    {
        totalStarsLvls = PlayerPrefs.GetFloat("SaveStarsLvls");
        scoreText.text = PlayerPrefs.GetFloat("SaveStarsLvls").ToString();
    }


    void Update()
    {
        level1.gameObject.GetComponent<Button>().interactable = true;
        // Thresholds 5, 25, 50, 90 and 120 unlock levels 2 to 6; interactable is recomputed every
        // frame, so lowering the total relocks buttons, while hidden badges are never shown again
        // here.
        if (totalStarsLvls >= 5)
        {
            level2.gameObject.GetComponent<Button>().interactable = true;
            amateur.SetActive(false);
        }
        else
        {
            level2.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 25)
        {
            level3.gameObject.GetComponent<Button>().interactable = true;
            rocky.SetActive(false);
        }
        else
        {
            level3.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 50)
        {
            level4.gameObject.GetComponent<Button>().interactable = true;
            pro.SetActive(false);
        }
        else
        {
            level4.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 90)
        {
            level5.gameObject.GetComponent<Button>().interactable = true;
            master.SetActive(false);
        }
        else
        {
            level5.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 120)
        {
            level6.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            level6.gameObject.GetComponent<Button>().interactable = false;
        }

        CounterStars();
        if (Debug.isDebugBuild && Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
    }

    private void CounterStars()
    {
        starsLvls = Lvl01Goals.totalStarsPerLevel + Lvl02Goals.totalStarsPerLevel + Lvl03Goals.totalStarsPerLevel + Lvl04Goals.totalStarsPerLevel + 
            Lvl05Goals.totalStarsPerLevel + Lvl06Goals.totalStarsPerLevel + Lvl07Goals.totalStarsPerLevel + Lvl08Goals.totalStarsPerLevel + Lvl09Goals.totalStarsPerLevel + 
            Lvl10Goals.totalStarsPerLevel + Lvl11Goals.totalStarsPerLevel + Lvl12Goals.totalStarsPerLevel + Lvl13Goals.totalStarsPerLevel + Lvl14Goals.totalStarsPerLevel + 
            Lvl15Goals.totalStarsPerLevel + Lvl16Goals.totalStarsPerLevel + Lvl17Goals.totalStarsPerLevel + Lvl18Goals.totalStarsPerLevel + Lvl19Goals.totalStarsPerLevel + 
            Lvl20Goals.totalStarsPerLevel + Lvl21Goals.totalStarsPerLevel + Lvl22Goals.totalStarsPerLevel + Lvl23Goals.totalStarsPerLevel + Lvl24Goals.totalStarsPerLevel + 
            Lvl25Goals.totalStarsPerLevel + Lvl26Goals.totalStarsPerLevel + Lvl27Goals.totalStarsPerLevel + Lvl28Goals.totalStarsPerLevel + Lvl29Goals.totalStarsPerLevel + 
            Lvl30Goals.totalStarsPerLevel + Lvl31Goals.totalStarsPerLevel + Lvl32Goals.totalStarsPerLevel + Lvl33Goals.totalStarsPerLevel + Lvl34Goals.totalStarsPerLevel +
            Lvl35Goals.totalStarsPerLevel + Lvl36Goals.totalStarsPerLevel + Lvl37Goals.totalStarsPerLevel;

        // The >= check keeps the total from dropping: with a sum of 30 and a stored 40 nothing
        // changes, while 40 or more is written and shown.
        if (starsLvls >= totalStarsLvls)
        {
            totalStarsLvls = starsLvls;
            PlayerPrefs.SetFloat("SaveStarsLvls", totalStarsLvls);
            scoreText.text = totalStarsLvls.ToString();
        }
    }

    public void UnlockAll()
    {
        // 120 meets every threshold, so the next Update enables all level buttons; CounterStars
        // replaces it if the per-level sum is 120 or more.
        totalStarsLvls = 120;
    }

    public void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
        // Resets the in-memory total too, since Update would otherwise keep unlocking from the old
        // value; CounterStars then raises it to the current per-level sum and saves that.
        totalStarsLvls = 0;
    }
}
