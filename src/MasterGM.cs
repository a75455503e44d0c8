/*
 * Keeps one of eight level GameObjects active at a time. Start shows Bandolera and hides the other
 * seven. Each EnableLevelN method turns on the Nth field in declaration order and turns off the
 * other seven. Because every method sets all eight objects, the result does not depend on which
 * level was active before. The class does not store which level is current: the active GameObject
 * is the only record.
 */
using UnityEngine;

public class MasterGM : MonoBehaviour
{
    /*levels*/
    public GameObject Bandolera;
    public GameObject Halkony;
    public GameObject Chichimone;
    public GameObject Condor;
    public GameObject Aguimare;
    public GameObject Killy;
    public GameObject Tignes;
    public GameObject Neros;

    /// <summary>
    /// Leaves the same state as EnableLevel1, so the first level is showing before any method is
    /// called.
    /// </summary>
    public void Start()
    {
        Bandolera.SetActive(true);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    /// <summary>
    /// Example: calling this after EnableLevel5 hides Aguimare and shows Bandolera. Calling it
    /// twice in a row changes nothing the second time.
    /// </summary>
    public void EnableLevel1()
    {
        Bandolera.SetActive(true);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    /// <summary>
    /// Level 2 is Halkony, the second field.
    /// </summary>
    public void EnableLevel2()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(true);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    public void EnableLevel3()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(true);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    /// <summary>
    /// Level 4 is Condor. Like the others, it also sets the seven objects that are already off.
    /// </summary>
    public void EnableLevel4()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(true);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    public void EnableLevel5()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(true);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    public void EnableLevel6()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(true);
        Tignes.SetActive(false);
        Neros.SetActive(false);
    }

    public void EnableLevel7()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(true);
        Neros.SetActive(false);
    }

    /// <summary>
    /// The eighth and last method shows Neros. No method goes past eight, so adding a level means
    /// adding a field and setting it in every method, including Start.
    /// </summary>
    public void EnableLevel8()
    {
        Bandolera.SetActive(false);
        Halkony.SetActive(false);
        Chichimone.SetActive(false);
        Condor.SetActive(false);
        Aguimare.SetActive(false);
        Killy.SetActive(false);
        Tignes.SetActive(false);
        Neros.SetActive(true);
    }
}
