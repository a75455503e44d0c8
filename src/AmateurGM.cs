/*
 * Switches among eight level objects so that only one of them is active at a time. Start shows the
 * first one, and each public EnableLevelN method turns on the Nth field in declaration order and
 * turns off the other seven. No state is kept besides the objects' own active flags, so the
 * methods can be called in any order and repeating a call changes nothing. All eight fields must
 * be assigned, because every method touches each of them.
 */
using UnityEngine;

public class AmateurGM : MonoBehaviour
{
    /// <summary>
    /// The level objects in order one to eight. Adding a level means adding a field and adding a
    /// line for it in Start and in every EnableLevel method; otherwise the new object keeps
    /// whatever active state it already had.
    /// </summary>
    public GameObject FirstTrack;
    public GameObject HiBoxes;
    public GameObject Safe_it;
    public GameObject Mop;
    public GameObject Japanese;
    public GameObject Flying;
    public GameObject StayTuned;
    public GameObject MyFirstCar;

    public void Start()
    {
        // Same settings as EnableLevel1, so the scene opens on the first level whatever active
        // state the objects were saved with.
        FirstTrack.SetActive(true);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel1()
    {
        FirstTrack.SetActive(true);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel2()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(true);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel3()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(true);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel4()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(true);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel5()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(true);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel6()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(true);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(false);
    }

    public void EnableLevel7()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(true);
        MyFirstCar.SetActive(false);
    }

    /// <summary>
    /// Last level. For example, EnableLevel3 followed by EnableLevel8 turns Safe_it off, so only
    /// MyFirstCar shows.
    /// </summary>
    public void EnableLevel8()
    {
        FirstTrack.SetActive(false);
        HiBoxes.SetActive(false);
        Safe_it.SetActive(false);
        Mop.SetActive(false);
        Japanese.SetActive(false);
        Flying.SetActive(false);
        StayTuned.SetActive(false);
        MyFirstCar.SetActive(true);
    }
}
