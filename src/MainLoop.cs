/*
 * A component that only holds the SceneController assigned to it.
 */
using UnityEngine;

public class MainLoop : MonoBehaviour
{
    public SceneController OurSceneController;
}
