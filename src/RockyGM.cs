/*
 * Shows one of eight level GameObjects and hides the other seven. Start begins with BisMark. Each
 * public EnableLevelN turns on the Nth declared field and turns all others off. Each method writes
 * every field, so switching works from any current level, and repeating a call changes nothing.
 * Which level is active lives only in the GameObjects' active state.
 */
using UnityEngine;

public class RockyGM : MonoBehaviour
{
    /*levels*/
    public GameObject BisMark;
    public GameObject Pradera;
    public GameObject Tobokogo;
    public GameObject Balsas;
    public GameObject Marciverick;
    public GameObject Twist;
    public GameObject Orri;
    public GameObject MyFirstCar;

    /// <summary>
    /// Sets the same state as EnableLevel1, with BisMark showing and the rest hidden.
    /// </summary>
    public void Start()
    {
        BisMark.SetActive(true);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
}
    
    /// <summary>
    /// Example: after EnableLevel3 showed Tobokogo, this hides it and brings back BisMark.
    /// </summary>
    public void EnableLevel1()
    {
        BisMark.SetActive(true);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel2()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(true);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel3()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(true);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    /// <summary>
    /// Fourth field, Balsas.
    /// </summary>
    public void EnableLevel4()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(true);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel5()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(true);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    /// <summary>
    /// Sixth field, Twist.
    /// </summary>
    public void EnableLevel6()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(true);
        Orri.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel7()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(true);
        MyFirstCar.SetActive(false);
    }

    /// <summary>
    /// The eighth method shows MyFirstCar. To add another level, add a field and a SetActive line
    /// in each method and in Start, so that only one object stays active.
    /// </summary>
    public void EnableLevel8()
    {
        BisMark.SetActive(false);
        Pradera.SetActive(false);
        Tobokogo.SetActive(false);
        Balsas.SetActive(false);
        Marciverick.SetActive(false);
        Twist.SetActive(false);
        Orri.SetActive(false);
        MyFirstCar.SetActive(true);
    }
}
