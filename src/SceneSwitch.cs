/*
 * When its animator state is entered, finds the scene loader in the scene and starts loading.
 */
using UnityEngine;

public class SceneSwitch : StateMachineBehaviour
{
    public LoadSceneAsync loadScene;
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        loadScene = FindObjectOfType<LoadSceneAsync>();
        loadScene.StartLoading();
    }
}
