using UnityEngine;

public class CanvasManagerAnimationPlayer : MonoBehaviour
{
    public CanvasManager LevelLoads;
    public bool levelLoads_;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // After both lines, levelLoads_ equals LevelLoads.LevelsLoads every frame.
        levelLoads_ |= LevelLoads.LevelsLoads;
        levelLoads_ &= LevelLoads.LevelsLoads;
    }
}
