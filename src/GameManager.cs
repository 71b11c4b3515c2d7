/*
 * Each Awake stores itself statically, so the last-awakened instance wins.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public bool IsPaused { get; set; }

    void Awake()
    {
        instance = this;
    }
}
