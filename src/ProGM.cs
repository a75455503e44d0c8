/*
 * Switches among eight level GameObjects so that one is active at a time. Start opens on Vulcano.
 * EnableLevel1 to EnableLevel8 each activate the field at that position in declaration order and
 * deactivate the rest. Since every call writes all eight objects, calls can come in any order and
 * repeats are harmless. The current level is not stored anywhere except in which GameObject is
 * active.
 */
using UnityEngine;

public class ProGM : MonoBehaviour
{
    /*levels*/
    public GameObject Vulcano;
    public GameObject BigEros;
    public GameObject Gorddy;
    public GameObject Rakus;
    public GameObject Apolo;
    public GameObject Vrano;
    public GameObject Synaia;
    public GameObject Jotes;

    /// <summary>
    /// Produces the same result as EnableLevel1, so Vulcano is the default until another method
    /// runs.
    /// </summary>
    public void Start()
    {
        Vulcano.SetActive(true);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    /// <summary>
    /// Example: after EnableLevel6 has shown Vrano, this call hides Vrano and shows Vulcano.
    /// </summary>
    public void EnableLevel1()
    {
        Vulcano.SetActive(true);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    public void EnableLevel2()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(true);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    /// <summary>
    /// Third position, Gorddy.
    /// </summary>
    public void EnableLevel3()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(true);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    public void EnableLevel4()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(true);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    public void EnableLevel5()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(true);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    /// <summary>
    /// Sixth position, Vrano.
    /// </summary>
    public void EnableLevel6()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(true);
        Synaia.SetActive(false);
        Jotes.SetActive(false);
    }

    public void EnableLevel7()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(true);
        Jotes.SetActive(false);
    }

    /// <summary>
    /// The eighth method shows Jotes. A ninth level would need a new field plus a SetActive line in
    /// every method and in Start.
    /// </summary>
    public void EnableLevel8()
    {
        Vulcano.SetActive(false);
        BigEros.SetActive(false);
        Gorddy.SetActive(false);
        Rakus.SetActive(false);
        Apolo.SetActive(false);
        Vrano.SetActive(false);
        Synaia.SetActive(false);
        Jotes.SetActive(true);
    }
}
