/*
 * Each frame, copies the SaveLoadColors saved flag into the Animator's SaveColors boolean.
 */
using UnityEngine;

public class AnimationControlerNoSelection : MonoBehaviour {

    public Animator animator;
    public SaveLoadColors checkAnimation;

    void Start () {
        animator = GetComponent<Animator>();
	}

    void Update(){
         animator.SetBool("SaveColors", checkAnimation.saved);
    }

}
