/*
 * Each frame, copies the saved flag from a SaveLoadColors and two flags from a CanvasManager into
 * Animator booleans, so the Animator's transitions follow them.
 */
using UnityEngine;

public class AnimationControler : MonoBehaviour {

    public Animator animator;
    public SaveLoadColors checkAnimation;
    public CanvasManager LevelLoads;

    void Start () {
        animator = GetComponent<Animator>();
	}

    void Update(){
         animator.SetBool("SaveColors", checkAnimation.saved);

        animator.SetBool("tutorialOn", LevelLoads.LevelsLoads);
        animator.SetBool("PressContinue", LevelLoads.PressContinue);
    }

}
