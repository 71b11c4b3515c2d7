/*
 * When StartLoading is called, it starts loading the scene named in its serialized field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneAsync : MonoBehaviour
{
    [SerializeField]
    private string sceneName;

    public void StartLoading()
    {
        SceneManager.LoadSceneAsync(sceneName);
    }
}
